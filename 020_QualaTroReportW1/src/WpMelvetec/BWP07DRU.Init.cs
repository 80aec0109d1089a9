/*
 * Builds a report layout by registering rows of column entries under short string keys, each entry
 * with a width, font, alignment, flag and colors. It then attaches row formatting, borders and
 * separator settings to some of those keys. There are two families of keys: x00 to x04 have three
 * entries each in CourierNew10, and p00 to p04 plus the upper-case P00 and P03 have eight entries
 * each in Arial. Every argument is a literal, so the layout does not depend on report data. The
 * string keys are the only link between the Rtf registrations and the later formatting calls.
 */
using System.Drawing;

using QualaTro.Algor;
using F = QualaTro.Algor.Fonts;


namespace QualaTro.Report.W1.WpMelvetec
{
    public partial class BWP07DRU : ReportBase
    {
        /// <summary>
        /// Keys are plain strings, so the compiler cannot check that a key passed to FormatRow or a
        /// border call matches one registered with Rtf. Note that p00 and P00, and p03 and P03,
        /// differ only in letter case.
        /// </summary>
        public override void Init() {
            // Each x row has three entries with width prefixes 37, 5 and 43, which sum to 85. The
            // x rows differ only in alignment: x00 is all left, x01 all centered, x02
            // right/center/left, x03 right/center/right and x04 right/left/left.
            Rtf("x00","37X",F.CourierNew10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
            Rtf("x00", "5X", F.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", F.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x01", "37X", F.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", F.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", F.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x02", "37X", F.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", F.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", F.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03", "37X", F.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", F.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", F.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x key registered with false in the fifth argument. Its fonts, widths
            // and colors match the other x rows.
            Rtf("x04", "37X", F.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", F.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", F.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // The p00 widths are 4, 18, 38, 4, 4, 8, 31, 31, summing to 138. The first and sixth
            // entries are Left and the other six use Alignment.None.
            Rtf("p00", "4X", F.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "18X", F.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "38X", F.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", F.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", F.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", F.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "31X", F.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "31X", F.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P00 repeats p00 argument for argument but is a separate key, so any change to one
            // row's entries must be copied to the other if the two rows are to stay alike.
            Rtf("P00", "4X", F.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "18X", F.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "38X", F.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "4X", F.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "4X", F.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "8X", F.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "31X", F.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "31X", F.Arial8, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The p01 widths are 3, 9, 25, 9, 9, 3, 5, 5, summing to 68, and every entry is
            // centered. p02 uses the same values, and p04 differs only in passing false.
            Rtf("p01", "3X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "25X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 copies p01 exactly. The two rows later differ only in the first FormatRow
            // argument: 2 for p01 and 1 for p02.
            Rtf("p02", "3X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "25X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", F.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 uses the smaller Arial7. Its third, seventh and eighth widths end in Y rather
            // than X. Only the fifth entry is centered. The widths 3, 9, 34, 9, 9, 3, 31, 31 sum
            // to 129.
            Rtf("p03", "3X", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "34Y", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", F.Arial7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "31Y", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "31Y", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P03 matches p03 except for its third entry, which uses "34X" where p03 has "34Y".
            Rtf("P03", "3X", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "9X", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "34X", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "9X", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "9X", F.Arial7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "3X", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "31Y", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "31Y", F.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 has the same widths and alignments as p01 and p02 but passes false, like x04 in
            // the x family. Both false-flagged keys also get SeparatorBeforeFirstColumn below.
            Rtf("p04", "3X", F.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", F.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "25X", F.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", F.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "9X", F.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", F.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "5X", F.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "5X", F.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Unlike every other call in Init, these three calls take no row key, only literal
            // numbers or a flag.
            MarginesInit(0, 3, 5, 2);
            Orientacja(true);
            Skala(1, 100);

            // SeparatorBeforeFirstColumn is called only for x04 and p04, both with false. These
            // are the same two keys whose entries were registered with false above.
            SeparatorBeforeFirstColumn("x04", false);

            // x01 to x04 get FormatRow, but x00 gets no formatting or border call. x01 is the only
            // x row with a TopBorder. x01 and x04 share the BottomBorder arguments 0, 3, 1, 2, 0.
            FormatRow("x01", 4, 0, 5, 4, 2, F.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical FormatRow arguments and no borders. Compared with x01 (4,
            // 0, 5, 4, 2) and x04 (1, 0, 5, 0, 2), only the first, fourth and fifth numbers vary
            // across the x rows.
            FormatRow("x02", 0, 0, 5, 0, 0, F.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, F.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, F.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            
            // The p rows pass CourierNew12 and Black to FormatRow, although their entries were
            // registered in Arial8 or Arial7. The font here is a separate argument from the
            // per-entry fonts. p00 and P00 get no FormatRow or border call. p01 and p02 share the
            // top border values 0, 8, 2, 3 and the bottom values 0, 8, 2, 3, 0.
            FormatRow("p01", 2, 0, 6, 3, 3, F.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 8, 2, 3, KnownColor.Black);
            BottomBorder("p01", 0, 8, 2, 3, 0, KnownColor.Black);
            FormatRow("p02", 1, 0, 6, 3, 3, F.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 8, 2, 3, KnownColor.Black);
            BottomBorder("p02", 0, 8, 2, 3, 0, KnownColor.Black);

            // p03 and P03 share the top border 0, 8, 0, 5 and the bottom border 0, 8, 0, 5, 0.
            // Their FormatRow calls differ only in the first argument: 1 for p03 and 0 for P03.
            FormatRow("p03", 1, 0, 6, 5, 5, F.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 8, 0, 5, KnownColor.Black);
            BottomBorder("p03", 0, 8, 0, 5, 0, KnownColor.Black);
            FormatRow("P03", 0, 0, 6, 5, 5, F.CourierNew12, KnownColor.Black);
            TopBorder("P03", 0, 8, 0, 5, KnownColor.Black);
            BottomBorder("P03", 0, 8, 0, 5, 0, KnownColor.Black);

            // p04 has the same FormatRow values as P03 (0, 0, 6, 5, 5). Its borders match p03's
            // except for the second argument, which is 0 here instead of 8.
            SeparatorBeforeFirstColumn("p04", false);
            FormatRow("p04", 0, 0, 6, 5, 5, F.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 0, 0, 5, KnownColor.Black);
            BottomBorder("p04", 0, 0, 0, 5, 0, KnownColor.Black);

        }
    }
}//EOF
