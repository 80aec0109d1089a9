/*
 * Sets up the styles of the MGG01 report inside one override of Init. The Format region calls Rtf
 * repeatedly under string keys, one call per entry: x00 to x04 each get three entries, p00 to p08
 * each get thirteen, and p12 and p13 get one apiece. After that region, Orientacja,
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder are called with the same keys,
 * adding further settings to the keys just registered. Nothing here reads data; the method only
 * issues configuration calls in a fixed order.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.MgG01
{
    public partial class MGG01 : ReportBase
    {

        /// <summary>
        /// Init overrides ReportBase's method and takes no input. Every setting it makes is a
        /// literal, so changing the report's look means editing the calls below. Each key's Rtf
        /// calls appear as one consecutive group, and within a group the entries follow the order
        /// of the p00 or x00 widths.
        /// </summary>
        public override void Init()
        {

            #region Format

            // The keys x00 to x04 all share the same three width tokens, 37X, 5X and 43X, whose
            // numbers add up to 85. They also share the same font and colours and differ only in
            // alignment and in the boolean argument. Here all three entries of x00 are
            // left-aligned with the flag set to true.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x01 repeats x00 with every entry centred. It is also the only x key that later
            // receives both a TopBorder and a BottomBorder call.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 aligns its outer entries toward the narrow 5X middle entry. The 37X entry is
            // right-aligned, the middle is centred and the 43X entry is left-aligned.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x03 differs from x02 only in its last entry, which is right-aligned instead of
            // left-aligned.
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x key whose boolean argument is false for all three entries. It is
            // also the only x key passed to SeparatorBeforeFirstColumn after this region.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);


            // p00 sets the thirteen-entry layout that p01 to p08 follow: widths 4X, 14X, 4X, 11X,
            // 10X, then 11X five times, 12X twice and a final 11X, whose numbers add up to 133. It
            // alone uses Arial8 and red colours; the other p keys use black. When editing a
            // column, change the same position in every p key so that widths and formats stay
            // lined up.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p01 and p02 are identical entry for entry: the p00 widths in Arial9, all centred,
            // with the flag true. The only thing that tells them apart is the later FormatRow
            // call, which passes 1 for p01 and 2 for p02.
            Rtf("p01", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 keeps its first three entries centred with the flag set. Its ten wider entries
            // switch to Alignment.None with the flag false, apart from the seventh and thirteenth
            // entries.
            Rtf("p03", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This seventh entry is the only one in p03 that is bold and right-aligned. Its width
            // token is 12X where p00 has 11X at the same position, so p03's width numbers add up
            // to 134 instead of 133.
            Rtf("p03", "12X", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last entry is the only one of p03's ten wider entries with the flag set to true.
            Rtf("p03", "11X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 carries a numeric format string instead of a width token in entries four to
            // thirteen. Its first two entries are the only ones with the flag false; the third is
            // centred with the flag true.
            Rtf("p04", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "14X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The format string holds three sections separated by semicolons: the second starts
            // with a minus sign and the third is the literal 0.00. This matches the layout that
            // .NET custom numeric formats use for positive, negative and zero values. The same
            // string is repeated for the ten wider entries of p04, p05, p07 and p08, so any change
            // to it must be made in all forty places.
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05 is identical to p04 in every argument. The two keys differ only in the later
            // FormatRow call, which passes 1 for p05 and 0 for p04.
            Rtf("p05", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "14X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p06 copies p03, including the 12X width in the seventh entry. It differs in making
            // the first entry bold and left-aligned with the flag false, and the third entry bold.
            Rtf("p06", "4X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "4X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "11X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "10X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "11X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "12X", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "11X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "11X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "11X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "12X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "12X", Fonts.Arial9, Alignment.None, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "11X", Fonts.Arial9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p07 is the bold form of p04, with the same alignments, flags and format strings and
            // Arial9Bold on all thirteen entries.
            Rtf("p07", "4X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "14X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "4X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p08 matches p07 argument for argument. As with p04 and p05, only the first FormatRow
            // integer tells them apart: 0 for p07 and 1 for p08.
            Rtf("p08", "4X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "14X", Fonts.Arial9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "4X", Fonts.Arial9Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p12 and p13 are single-entry keys with a 29X width, left alignment, the flag false
            // and CadetBlue colours. They receive no FormatRow or border calls below.
            Rtf("p12", "29X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p13", "29X", Fonts.Arial9, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            #endregion
            // Orientacja is called once with true, and it is the only call in this method that
            // takes no key.
            Orientacja(true);
            // x04 gets SeparatorBeforeFirstColumn with false, and so do p12 and p13 further down;
            // no other key is passed to it.
            SeparatorBeforeFirstColumn("x04", false);

            // FormatRow takes a key, five integers, a font and a colour. For x01 the integers are
            // 4, 0, 5, 4, 2. The third integer is 5 for every x key and 0 for every p key.
            // CourierNew10 here is the same font the x entries were registered with.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The second and third arguments, 0 and 3, match the three entries registered for each
            // x key, just as the p keys below pass 0 and 13 for their thirteen entries.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // x01's BottomBorder arguments are repeated exactly for x04, so the two rows share one
            // bottom-border setting.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);


            // x02 and x03 get identical FormatRow calls whose integers are 0 except the third, and
            // neither key gets a border call.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04's FormatRow differs from x02's only in the first integer, 1, and the last, 2.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);


            // Together with x04, p12 and p13 are the only keys passed to
            // SeparatorBeforeFirstColumn, each with false.
            SeparatorBeforeFirstColumn("p12", false);
            SeparatorBeforeFirstColumn("p13", false);

            // The p rows pass CourierNew12 to FormatRow although their entries were registered
            // with Arial fonts; the colour matches their entries' black. Between p01 and p02, only
            // the first integer changes, 1 and 2.
            FormatRow("p01", 1, 0, 0, 0, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 2, 0, 0, 0, 4, Fonts.CourierNew12, KnownColor.Black);
            // The borders of p01 and p02 pass 4 as the fourth argument to both TopBorder and
            // BottomBorder, whereas p03 to p08 pass 5 to TopBorder and 3 to BottomBorder.
            TopBorder("p01", 0, 13, 0, 4, KnownColor.Black);
            BottomBorder("p01", 0, 13, 0, 4, 0, KnownColor.Black);
            TopBorder("p02", 0, 13, 0, 4, KnownColor.Black);
            BottomBorder("p02", 0, 13, 0, 4, 0, KnownColor.Black);

            // Each key from p03 to p08 gets one FormatRow call plus a TopBorder and a
            // BottomBorder, with border arguments identical across all six. The last two FormatRow
            // integers are 4 and 4 for all six keys.
            FormatRow("p03", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 13, 0, 5, KnownColor.Black);
            BottomBorder("p03", 0, 13, 0, 3, 0, KnownColor.Black);
            FormatRow("p04", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 13, 0, 5, KnownColor.Black);
            BottomBorder("p04", 0, 13, 0, 3, 0, KnownColor.Black);

            // p05 and p08 are the only keys from p03 onward whose first FormatRow integer is 1;
            // p03, p04, p06 and p07 pass 0.
            FormatRow("p05", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p05", 0, 13, 0, 5, KnownColor.Black);
            BottomBorder("p05", 0, 13, 0, 3, 0, KnownColor.Black);
            FormatRow("p06", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p06", 0, 13, 0, 5, KnownColor.Black);
            BottomBorder("p06", 0, 13, 0, 3, 0, KnownColor.Black);

            // p07 repeats p04's FormatRow and border arguments, mirroring how its entries repeat
            // p04's in bold.
            FormatRow("p07", 0, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p07", 0, 13, 0, 5, KnownColor.Black);
            BottomBorder("p07", 0, 13, 0, 3, 0, KnownColor.Black);
            FormatRow("p08", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p08", 0, 13, 0, 5, KnownColor.Black);
            BottomBorder("p08", 0, 13, 0, 3, 0, KnownColor.Black);

        }
    }
}
