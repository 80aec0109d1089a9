/*
 * Sets up the cell styles and row layout of one report through a fixed series of calls to the
 * methods Init reaches, and keeps no state of its own. The first phase calls Rtf once per cell
 * entry under a string key: three entries for each of x00 to x04, and ten for each of the twelve p
 * keys. The second phase calls Rozmiar and Skala, then SeparatorBeforeFirstColumn, FormatRow,
 * TopBorder and BottomBorder. These later calls refer back to the same keys by string. The key
 * text is the only link between the two phases, so renaming a key in one phase but not the other
 * leaves them out of step.
 */
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.B1.BudzetObiekt1
{
    public partial class BUDZETOBIEKT4 : ReportBase
    {
        /// <summary>
        /// Runs straight through with no branches or loops, so every call happens on each
        /// invocation and in the order written. Every Rtf entry is registered before the first call
        /// that sizes, formats or borders a row.
        /// </summary>
        public override void Init()
        {

            // Every Rtf call in this method passes two equal KnownColor values followed by White.
            // Rtf takes no position argument, so within one key only the order of calls tells two
            // entries apart. Inserting or dropping a call shifts every later entry of that key.
            // The x keys each take three entries, all in CourierNew10 and DarkSlateGray. x00
            // centres all three.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 repeats the strings of x00 and changes only the alignment to Left for all three
            // entries.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // From x02 on, the third entry uses "39Z" instead of "43X". The alignments become
            // Right, Left, Center here, and Right, Left, Right for x03.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "39Z", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "39Z", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose entries all pass false for the boolean argument. Its
            // alignments are Right, Center, Center.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "39Z", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // The p keys take ten entries each. p00 uses Arial9, Black and Center for every entry
            // and passes true throughout. Its fourth entry is "29X" and its sixth to ninth entries
            // are "9X" and three "11X".
            Rtf("p00", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "29X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p21 keeps the first five strings of p00 but uses "6X", "11X", "12X" and "8X" for
            // entries six to nine, in Arial10Bold. It passes false for its first, second and fifth
            // entries.
            Rtf("p21", "3X", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Arial10Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "29X", Fonts.Arial10Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial10Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial10Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial10Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial10Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial10Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p22 follows the strings of p21 except that its first entry is "6X" instead of "3X".
            // Its first, second and last entries use Arial8 and the rest use Arial10, all in
            // DarkOliveGreen, with true throughout.
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p22", "5X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p22", "29X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);

            // p01 switches the fourth entry to "29Y". Entries six to nine carry numeric patterns
            // in Arial9Bold aligned Right. The first two entries pass false and the rest pass
            // true.
            Rtf("p01", "3X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial10Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "29Y", Fonts.Arial10Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial10Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The pattern strings differ only in their decimals: three places in the sixth entry
            // and two in the seventh to ninth. The same pairing recurs in every p key that carries
            // numeric patterns.
            Rtf("p01", "###  ###  ##0.000", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial10Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 receives exactly the same ten Rtf entries as p01. The two keys differ only in
            // their FormatRow and border calls further down.
            Rtf("p02", "3X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial10Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "29Y", Fonts.Arial10Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial10Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###  ###  ##0.000", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial10Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p11 keeps the p01 strings for entries one to eight, in DarkViolet. Its first five
            // entries use Arial9 rather than Arial10Bold, and the first two are aligned Right.
            Rtf("p11", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkViolet, KnownColor.DarkViolet, KnownColor.White);
            Rtf("p11", "2X", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkViolet, KnownColor.DarkViolet, KnownColor.White);
            Rtf("p11", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkViolet, KnownColor.DarkViolet, KnownColor.White);
            Rtf("p11", "29Y", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkViolet, KnownColor.DarkViolet, KnownColor.White);
            Rtf("p11", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkViolet, KnownColor.DarkViolet, KnownColor.White);
            Rtf("p11", "###  ###  ##0.000", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkViolet, KnownColor.DarkViolet, KnownColor.White);
            Rtf("p11", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkViolet, KnownColor.DarkViolet, KnownColor.White);
            Rtf("p11", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkViolet, KnownColor.DarkViolet, KnownColor.White);
            // In p11 and p14 the ninth entry is "Ayyyy-MM-dd", centred, where p01 has a
            // two-decimal numeric pattern.
            Rtf("p11", "Ayyyy-MM-dd", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.DarkViolet, KnownColor.DarkViolet, KnownColor.White);
            Rtf("p11", "2X", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkViolet, KnownColor.DarkViolet, KnownColor.White);

            // p12 mixes colours within a row. Its first five entries are Purple, while numeric
            // entries six, seven and nine and the last "2X" entry are Black.
            Rtf("p12", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
            Rtf("p12", "2X", Fonts.Arial9, Alignment.Right, false, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
            Rtf("p12", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
            Rtf("p12", "29Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
            Rtf("p12", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
            Rtf("p12", "###  ###  ##0.000", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eighth entry is the only numeric entry of p12 in plain Arial9 and Purple, so it
            // is set apart from its Black bold neighbours.
            Rtf("p12", "###  ###  ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Purple, KnownColor.Purple, KnownColor.White);
            Rtf("p12", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "2X", Fonts.Arial10Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p14 repeats every string, font, alignment and flag of p11 and differs only in using
            // DarkOliveGreen.
            Rtf("p14", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p14", "2X", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p14", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p14", "29Y", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p14", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p14", "###  ###  ##0.000", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p14", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p14", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p14", "Ayyyy-MM-dd", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);
            Rtf("p14", "2X", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkOliveGreen, KnownColor.DarkOliveGreen, KnownColor.White);

            // p15 follows p11 in DarkGreen but uses plain Arial9 for its numeric entries as well.
            Rtf("p15", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p15", "2X", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p15", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p15", "29Y", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p15", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p15", "###  ###  ##0.000", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p15", "###  ###  ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p15", "###  ###  ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            // p15 has "11X" as its ninth entry where p11 and p14 have the date-like string.
            Rtf("p15", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p15", "2X", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);

            // p31 repeats the ten entries of p01 unchanged except for the colour, DarkSlateBlue.
            Rtf("p31", "3X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p31", "2X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p31", "5X", Fonts.Arial10Bold, Alignment.Center, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p31", "29Y", Fonts.Arial10Bold, Alignment.Center, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p31", "3X", Fonts.Arial10Bold, Alignment.Center, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p31", "###  ###  ##0.000", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p31", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p31", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p31", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p31", "2X", Fonts.Arial10Bold, Alignment.Right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);

            // p32 matches p31 entry for entry, just as p02 matches p01.
            Rtf("p32", "3X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p32", "2X", Fonts.Arial10Bold, Alignment.Center, false, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p32", "5X", Fonts.Arial10Bold, Alignment.Center, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p32", "29Y", Fonts.Arial10Bold, Alignment.Center, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p32", "3X", Fonts.Arial10Bold, Alignment.Center, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p32", "###  ###  ##0.000", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p32", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p32", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p32", "###  ###  ##0.00", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);
            Rtf("p32", "2X", Fonts.Arial10Bold, Alignment.Right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);

            // p33 has the layout of p01 but uses plain Arial9 for every entry and passes false for
            // all ten.
            Rtf("p33", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p33", "2X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p33", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p33", "29Y", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p33", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p33", "###  ###  ##0.000", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p33", "###  ###  ##0.00", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p33", "###  ###  ##0.00", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p33", "###  ###  ##0.00", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p33", "2X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // Rozmiar and Skala run only after all Rtf entries are in place and before any row
            // formatting.
            Rozmiar(0, 0);
            Skala(100, 100);
            // Each group of row calls opens with SeparatorBeforeFirstColumn naming the last key
            // registered for that group: x04 here and p33 below.
            SeparatorBeforeFirstColumn("x04", false);
            // All four x FormatRow calls pass 5 as the third number and CourierNew10 with
            // DarkSlateGray, matching the Rtf font and colour of the x keys. Among the x keys,
            // only x01 passes non-zero first, fourth and fifth numbers together (4, 4, 2).
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The second number, 3, equals the count of Rtf entries each x key received, just as
            // 10 does for the p keys. If a key gains or loses entries, these calls no longer match
            // that count.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical FormatRow calls with zeros apart from the 5, and no border
            // calls.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 differs from x02 and x03 by passing 1 and 2 in place of the first and last
            // zeros. It also gets a bottom border with the same numbers as x01.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // No FormatRow or border call names p00 or p33, and none names x00 in the x group.
            SeparatorBeforeFirstColumn("p33", false);
            // Every p FormatRow call passes CourierNew12 and Black, while the Rtf entries of those
            // keys use Arial fonts and several colours.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p02 is the first key where FormatRow's last two numbers (3, 4) reappear as the third
            // and fourth numbers of both its border calls. p32 repeats the same pattern.
            FormatRow("p02", 1, 0, 0, 3, 4, Fonts.CourierNew12, KnownColor.Black);
            // p11, p12, p14 and p15 get all-zero FormatRow calls. p12 and p14 receive the same
            // formatting as p11 even though their Rtf entries differ.
            FormatRow("p11", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p12", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p14", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p15", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p31", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p32", 1, 0, 0, 3, 4, Fonts.CourierNew12, KnownColor.Black);
            // Every BottomBorder call in this method passes 0 as its extra fifth number. p21 and
            // p22 use the same numbers, 2 and 2, on both edges.
            TopBorder("p21", 0, 10, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 10, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 10, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 10, 2, 2, 0, KnownColor.Black);
            // For p01, as for p11 to p15 and p31, the bottom call passes a third number one higher
            // than the top call: 0 above, 1 below.
            TopBorder("p01", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 10, 1, 2, 0, KnownColor.Black);
            // p02 and p32 use 3 and 4 on both the top and the bottom call.
            TopBorder("p02", 0, 10, 3, 4, KnownColor.Black);
            BottomBorder("p02", 0, 10, 3, 4, 0, KnownColor.Black);
            // The p11 to p15 border pairs are identical: zeros on top, and 1 as the third number
            // below.
            TopBorder("p11", 0, 10, 0, 0, KnownColor.Black);
            BottomBorder("p11", 0, 10, 1, 0, 0, KnownColor.Black);
            TopBorder("p12", 0, 10, 0, 0, KnownColor.Black);
            BottomBorder("p12", 0, 10, 1, 0, 0, KnownColor.Black);
            TopBorder("p14", 0, 10, 0, 0, KnownColor.Black);
            BottomBorder("p14", 0, 10, 1, 0, 0, KnownColor.Black);
            TopBorder("p15", 0, 10, 0, 0, KnownColor.Black);
            BottomBorder("p15", 0, 10, 1, 0, 0, KnownColor.Black);
            // p31 and p32 repeat the border numbers of p01 and p02 exactly, so changing one pair
            // without the other makes the two blocks diverge.
            TopBorder("p31", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p31", 0, 10, 1, 2, 0, KnownColor.Black);
            TopBorder("p32", 0, 10, 3, 4, KnownColor.Black);
            BottomBorder("p32", 0, 10, 3, 4, 0, KnownColor.Black);
        }
    }
}
