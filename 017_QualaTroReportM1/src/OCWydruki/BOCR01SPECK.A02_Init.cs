/*
 * Sets up the report's row styles in Init and draws a dotted line in A02. Init registers seven
 * style names through seven consecutive Rtf calls each, giving each call a font, alignment, flag
 * and three colors. It then makes page-level calls and applies separator, row-format and border
 * settings to five of those names. p00 and P00 are registered but get none of those later settings
 * here.
 */
using System.Drawing;
using Microsoft.Win32;

using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public partial class BOCR01SPECK : ReportBase
    {
        public void A02()
        {
            // y is raised before Draw so the line gets the new value; starting from y = 100, the
            // first call passes 120 and a second passes 140, while every other Draw argument stays
            // fixed.
            y += 20;
            Draw("STR", ".............................................", "Verdana", 9, 0, 0, 0, 0, 200, y, 0, 1);
        }

        /// <summary>
        /// Style registration comes first, then page settings, then per-style settings; every name
        /// passed to SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder is one
        /// registered by the Rtf calls in this method.
        /// </summary>
        public override void Init()
        {
            // p21 and p22 match in every Rtf argument: right-aligned Tahoma9 in black, with true
            // as the fifth argument only on the seventh call. They differ later only in FormatRow
            // and TopBorder values, so style edits here should be mirrored in both.
            Rtf("p21", "5X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "40X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "5X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "40X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // SEPARATOR BEFORE IN FIRST COLUMN
            Rtf("p00", "5X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // Only the fourth p00 entry is right-aligned and the other six are centered; all seven
            // use red for the first two colors and pass true as the fifth argument, unlike the
            // black styles.
            Rtf("p00", "40X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // P00 repeats p00 entry for entry and differs only in the case of its name, so a
            // change to one should be mirrored in the other.
            Rtf("P00", "5X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "40X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Tahoma9, Alignment.RIGHT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Tahoma9, Alignment.CENTER, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // SEPARATOR BEFORE IN


            // SEPARATOR BEFORE OUT
            Rtf("p01", "5X", Fonts.Tahoma9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "40Y", Fonts.Tahoma9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // 40Y!!!
            Rtf("p01", "10X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fourth entry of p01 and P01 uses the ## ### ##0. pattern with left-aligned
            // CourierNew9, unlike the Tahoma9 entries around it.
            Rtf("p01", "## ### ##0.", Fonts.CourierNew9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P01 differs from p01 in its second entry, which uses 40X, and in entries five to
            // seven, which use the ## ### ##0. pattern where p01 has 12X and 10X.
            Rtf("P01", "5X", Fonts.Tahoma9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "40X", Fonts.Tahoma9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "10X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "## ### ##0.", Fonts.CourierNew9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "## ### ##0.", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "## ### ##0.", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "## ### ##0.", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // SEPARATOR BEFORE OUT

            // SEPARATOR BEFORE TOTAL
            Rtf("p02", "5X", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "40X", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 holds the only bold fonts in this method, Tahoma9Bold here and CourierNew9Bold
            // in its fifth entry; its first entry is also the only left-aligned 5X entry.
            Rtf("p02", "10X", Fonts.Tahoma9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.CourierNew9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.Tahoma9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // SEPARATOR BEFORE TOTAL

            Rozmiar(0, 0);
            // MarginesInit gets 2 for all four arguments and Skala gets 100 for both, and both
            // come after Rozmiar and before any per-style call.
            MarginesInit(2, 2, 2, 2);
            Skala(100, 100);
            // Only p01, P01 and p02 are passed here, each with false; p21, p22, p00 and P00 are
            // left out.
            SeparatorBeforeFirstColumn("p01", false);
            SeparatorBeforeFirstColumn("P01", false);
            SeparatorBeforeFirstColumn("p02", false);
            // Only the second argument varies: 2 for p21 and p02, 1 for p22 and p01, and 0 for
            // P01. The remaining arguments, including CourierNew12 and black, are the same for all
            // five styles.
            FormatRow("p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);

            // Every border call passes 1 and 3 as its third and fourth arguments; the first two
            // vary by style, with p01 and P01 using 0 and 0 on both top and bottom.
            TopBorder("p21", 0, 7, 1, 3, KnownColor.Black);
            BottomBorder("p21", 0, 7, 1, 3, 0, KnownColor.Black);
            // p22 differs from p21 only in its top border, passing 10 where p21 passes 7, while
            // their bottom borders are identical.
            TopBorder("p22", 0, 10, 1, 3, KnownColor.Black);
            BottomBorder("p22", 0, 7, 1, 3, 0, KnownColor.Black);
            TopBorder("p01", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("p01", 0, 0, 1, 3, 0, KnownColor.Black);
            TopBorder("P01", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("P01", 0, 0, 1, 3, 0, KnownColor.Black);
            // p02's top border is the only call with a nonzero first argument (2), and its bottom
            // border is the only one passing 5 as the second argument.
            TopBorder("p02", 2, 7, 1, 3, KnownColor.Black);
            BottomBorder("p02", 0, 5, 1, 3, 0, KnownColor.Black);
        }
    }
}
