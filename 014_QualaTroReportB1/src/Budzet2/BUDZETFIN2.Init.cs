/*
 * Sets up the BUDZETFIN2 layout by calling helpers inherited from ReportBase and keeps no state of
 * its own. Rtf is called many times per string key, and each call appends one column entry to that
 * key's row type in call order. After all the column entries, Rozmiar and Skala are called, then
 * FormatRow, TopBorder and BottomBorder apply row-wide settings to the same keys. There are three
 * families of keys: "x" rows with three entries in Courier New 10, "p" rows with nine entries in
 * Arial, and "n" rows with a single "111Y" entry.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.B1.Budzet2
{
    public partial class BUDZETFIN2 : ReportBase
    {
        /// <summary>
        /// Runs only calls on the base class, with no branches or loops, so the layout is fixed and
        /// the same on every run. The row keys are plain string literals and are not checked here.
        /// Renaming a key therefore means editing every Rtf, FormatRow and border call that uses
        /// it.
        /// </summary>
        override public void Init()
        {
            // Rows x00 to x04 each get the same three descriptors, "37X", "5X" and "43X", in that
            // order. They also share Courier New 10 and the DarkSlateGray, DarkSlateGray, White
            // colour arguments. Only the alignment and the boolean flag differ from row to row.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.CenterAligment, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.CenterAligment, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.CenterAligment, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 right-aligns all three of its entries. That differs from x00, whose three
            // entries all use CenterAligment.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 mix alignments per column. Their middle "5X" entry is CenterRight in
            // both rows, but the outer entries differ: x02 ends with CenterAligment and x03 with
            // CenterCenter.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.CenterCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.CenterAligment, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.CenterCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.CenterRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.CenterCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only "x" row that passes false as the flag on all three entries. Every
            // other "x" row passes true.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.CenterCenter, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.CenterAligment, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.CenterAligment, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Every "p" row follows the same nine-entry sequence: "5X", three "2X", "44Y", then
            // four value columns. Here, and in p22 and p00, those last four are "13X", "13X",
            // "13X" and "12X". Keeping this order identical across the p rows keeps their columns
            // in step.
            Rtf("p21", "5X", Fonts.Arial9, Alignment.CenterAligment, false);
            Rtf("p21", "2X", Fonts.Arial9, Alignment.CenterRight, false);
            Rtf("p21", "2X", Fonts.Arial9, Alignment.CenterRight, false);
            Rtf("p21", "2X", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("p21", "44Y", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("p21", "13X", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("p21", "13X", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("p21", "13X", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("p21", "12X", Fonts.Arial9, Alignment.CenterRight, true);

            // p22 has the same descriptors and font as p21. The difference is that p22
            // right-aligns its first entry and passes true on all nine entries, whereas p21 passes
            // false on its first three.
            Rtf("p22", "5X", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("p22", "2X", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("p22", "2X", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("p22", "2X", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("p22", "44Y", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("p22", "13X", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("p22", "13X", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("p22", "13X", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("p22", "12X", Fonts.Arial9, Alignment.CenterRight, true);

            // p00 repeats the p22 sequence with Arial8 instead of Arial9.
            Rtf("p00", "5X", Fonts.Arial8, Alignment.CenterRight, true);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.CenterRight, true);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.CenterRight, true);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.CenterRight, true);
            Rtf("p00", "44Y", Fonts.Arial8, Alignment.CenterRight, true);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.CenterRight, true);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.CenterRight, true);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.CenterRight, true);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.CenterRight, true);

            // p01 centers its five leading entries with CenterAligment. It passes false on the
            // first three and true from the fourth entry on.
            Rtf("p01", "5X", Fonts.Arial9, Alignment.CenterAligment, false);
            Rtf("p01", "2X", Fonts.Arial9, Alignment.CenterAligment, false);
            Rtf("p01", "2X", Fonts.Arial9, Alignment.CenterAligment, false);
            Rtf("p01", "2X", Fonts.Arial9, Alignment.CenterAligment, true);
            Rtf("p01", "44Y", Fonts.Arial9, Alignment.CenterAligment, true);
            // From p01 onward, the four value columns pass the pattern "#### ### ##0.00" instead
            // of a width-like descriptor. In that pattern, ten integer digit placeholders are
            // split by literal spaces into groups of four, three and three, and end in a required
            // zero. The pattern then has exactly two decimal places.
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.CenterCenter, true);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.CenterCenter, true);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.CenterCenter, true);
            Rtf("p01", "#### ### ##0.00", Fonts.Arial9, Alignment.CenterCenter, true);

            // p02 uses Arial9Bold with DarkBlue, DarkBlue and White as its colour arguments. Its
            // flag is false on every entry except the last value column.
            Rtf("p02", "5X", Fonts.Arial9Bold, Alignment.CenterAligment, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial9Bold, Alignment.CenterAligment, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial9Bold, Alignment.CenterAligment, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial9Bold, Alignment.CenterAligment, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "44Y", Fonts.Arial9Bold, Alignment.CenterAligment, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
            Rtf("p02", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

            // p03 has the same structure and flag pattern as p02, with Maroon in place of
            // DarkBlue.
            Rtf("p03", "5X", Fonts.Arial9Bold, Alignment.CenterAligment, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p03", "2X", Fonts.Arial9Bold, Alignment.CenterAligment, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p03", "2X", Fonts.Arial9Bold, Alignment.CenterAligment, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p03", "2X", Fonts.Arial9Bold, Alignment.CenterAligment, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p03", "44Y", Fonts.Arial9Bold, Alignment.CenterAligment, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
            Rtf("p03", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);

            // p04 and p05 are identical: Arial9Bold with no colour arguments. Their first four
            // entries pass false, and the "44Y" entry and the four value columns pass true.
            Rtf("p04", "5X", Fonts.Arial9Bold, Alignment.CenterAligment, false);
            Rtf("p04", "2X", Fonts.Arial9Bold, Alignment.CenterAligment, false);
            Rtf("p04", "2X", Fonts.Arial9Bold, Alignment.CenterAligment, false);
            Rtf("p04", "2X", Fonts.Arial9Bold, Alignment.CenterAligment, false);
            Rtf("p04", "44Y", Fonts.Arial9Bold, Alignment.CenterAligment, true);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, true);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, true);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, true);
            Rtf("p04", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, true);

            Rtf("p05", "5X", Fonts.Arial9Bold, Alignment.CenterAligment, false);
            Rtf("p05", "2X", Fonts.Arial9Bold, Alignment.CenterAligment, false);
            Rtf("p05", "2X", Fonts.Arial9Bold, Alignment.CenterAligment, false);
            Rtf("p05", "2X", Fonts.Arial9Bold, Alignment.CenterAligment, false);
            Rtf("p05", "44Y", Fonts.Arial9Bold, Alignment.CenterAligment, true);
            Rtf("p05", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, true);
            Rtf("p05", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, true);
            Rtf("p05", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, true);
            Rtf("p05", "#### ### ##0.00", Fonts.Arial9Bold, Alignment.CenterCenter, true);

            // The three "n" rows each define one "111Y" entry and differ only in font: Arial9,
            // Arial11Bold and Arial8.
            Rtf("n00", "111Y", Fonts.Arial9, Alignment.CenterRight, true);
            Rtf("n01", "111Y", Fonts.Arial11Bold, Alignment.CenterRight, true);
            // n02 is the only "n" row that passes colour arguments: Gray, Gray and White.
            Rtf("n02", "111Y", Fonts.Arial8, Alignment.CenterRight, true, KnownColor.Gray, KnownColor.Gray, KnownColor.White);

            // Rozmiar and Skala are called once, after every Rtf definition and before any
            // row-level formatting.
            Rozmiar(0, 0);
            Skala(1, 93);

            // SeparatorBeforeFirstColumn is called only for x04, with false.
            SeparatorBeforeFirstColumn("x04", false);
            // x01 is the only FormatRow call here with nonzero values in both the first and fourth
            // numeric positions of the "x" rows (4 and 4). x02 and x03 pass all zeros apart from
            // the third value, 5. Every "x" row call passes Courier New 10 and DarkSlateGray,
            // matching their Rtf entries.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The "p" rows pass Courier New 12 to FormatRow, even though their Rtf entries use
            // Arial fonts. Their second and third numeric arguments are always 0.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12);
            // p02 has the largest first and fourth values among the "p" rows (4 and 7). p02 to p05
            // share 5 as the fifth value, while p21, p22 and p01 use 2.
            FormatRow("p02", 4, 0, 0, 7, 5, Fonts.CourierNew12);
            FormatRow("p03", 2, 0, 0, 3, 5, Fonts.CourierNew12);
            FormatRow("p04", 1, 0, 0, 5, 5, Fonts.CourierNew12);
            FormatRow("p05", 1, 0, 0, 5, 5, Fonts.CourierNew12);
            // Among the "p" rows, only p01 passes zeros in the second and third positions of
            // TopBorder. All the others pass 9 there, as does every "p" row BottomBorder.
            TopBorder("p01", 0, 0, 0, 2);
            BottomBorder("p01", 0, 9, 1, 2, 0);
            TopBorder("p02", 0, 9, 1, 6);
            BottomBorder("p02", 0, 9, 1, 4, 0);
            TopBorder("p03", 0, 9, 1, 4);
            BottomBorder("p03", 0, 9, 1, 4, 0);
            TopBorder("p04", 0, 9, 1, 5);
            BottomBorder("p04", 0, 9, 1, 5, 0);
            // p05 passes 2 in the third argument of both border calls, where p02 to p04 pass 1.
            // p21 and p22 below also pass 2.
            TopBorder("p05", 0, 9, 2, 5);
            BottomBorder("p05", 0, 9, 2, 5, 0);

            // p21 and p22 get identical top and bottom border calls. All four use 2 for the third
            // and fourth arguments.
            TopBorder("p21", 0, 9, 2, 2);
            BottomBorder("p21", 0, 9, 2, 2, 0);
            TopBorder("p22", 0, 9, 2, 2);
            BottomBorder("p22", 0, 9, 2, 2, 0);

            // n01 and n02 receive matching border calls. TopBorder takes 0, 0, 0, 2 and
            // BottomBorder takes 0, 1, 1, 2, 0, the same shape as the p01 calls except for the
            // second BottomBorder argument.
            TopBorder("n01", 0, 0, 0, 2);
            BottomBorder("n01", 0, 1, 1, 2, 0);
            TopBorder("n02", 0, 0, 0, 2);
            BottomBorder("n02", 0, 1, 1, 2, 0);
        }

    }
}
