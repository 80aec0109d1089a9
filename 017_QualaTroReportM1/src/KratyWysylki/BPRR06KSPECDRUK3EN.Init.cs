/*
 * Init registers the report's row layouts through the inherited ReportBase members, using only
 * literal arguments. Seven row keys (p21, p22, p00, p01, p02, P00, P01) each get exactly five Rtf
 * calls with a format pattern, font, alignment, a boolean and three colours. After those, Rozmiar
 * and Skala run once, and then separator, FormatRow and border settings are applied to only some
 * of the keys. Lower-case and upper-case keys such as p00 and P00 are separate literals, each with
 * its own entries.
 */
namespace QualaTro.Report.M1.KratyWysylki
{
    using System.Dynamic;
    using QualaTro.Algor;
    using System.Drawing;

    public partial class BPRR06KSPECDRUK3EN : ReportBase
    {
        /// <summary>
        /// All behaviour comes from the ReportBase calls below, so changing the layout means
        /// editing these literals while keeping each key's spelling exactly as written.
        /// </summary>
        public override void Init()
        {
            // p21 and p22 pass identical argument lists, and only the fifth entry of each passes
            // true for the boolean. Later in this method the two keys differ only in FormatRow's
            // second argument: 2 for p21 and 1 for p22.
            Rtf("p21", "3X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "47X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p22", "3X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "47X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 passes true in all five entries and left-aligns the first two. The remaining
            // header-style keys centre every entry.
            Rtf("p00", "3X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "47X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // p01 uses a Y-suffixed second pattern where the header keys use X. Its last three
            // entries share the "# ### ##0.00" pattern in Tahoma9, right-aligned.
            Rtf("p01", "3X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "47Y", Fonts.Tahoma10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 repeats p01's last three patterns but in Tahoma9Bold, right-aligns all five
            // entries, and uses "42X" as its second pattern.
            Rtf("p02", "3X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "42X", Fonts.Tahoma10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ##0.00", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P00 differs from p00 only in the key's case and in its second to fifth patterns
            // (48X, 11X, 13X, 13X).
            Rtf("P00", "3X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "48X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "11X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "13X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "13X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P01's last two patterns, "# ### ## ", end with a space and have no ".00" part,
            // unlike the third entry and unlike p01.
            Rtf("P01", "3X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "49Y", Fonts.Tahoma10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "# ### ##0.00", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "# ### ## ", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "# ### ## ", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);



            Rozmiar(0, 0);
            Skala(100, 100);
            // SeparatorBeforeFirstColumn is called with false only for p01, p02 and P01. p21, p22,
            // p00 and P00 get no such call in this method.
            SeparatorBeforeFirstColumn("p01", false);

            SeparatorBeforeFirstColumn("p02", false);

            SeparatorBeforeFirstColumn("P01", false);





            // In FormatRow only the second argument varies: 2 for p21 and p02, 1 for p22, and 0
            // for p01 and P01.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // Every TopBorder and BottomBorder call passes 5, 1, 2 after its first argument.
            // BottomBorder also takes an extra 0 before the colour.
            TopBorder("p21", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("p21", 0, 5, 1, 2, 0, KnownColor.Black);

            TopBorder("p22", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("p22", 0, 5, 1, 2, 0, KnownColor.Black);

            TopBorder("p01", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("p01", 0, 5, 1, 2, 0, KnownColor.Black);

            // P01 gets the same row format and borders as p01. P00 and p00 receive no FormatRow or
            // border call here.
            FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P01", 0, 5, 1, 2, KnownColor.Black);
            BottomBorder("P01", 0, 5, 1, 2, 0, KnownColor.Black);

            // p02's top border is the only border call whose first argument is 2 instead of 0.
            TopBorder("p02", 2, 5, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 5, 1, 2, 0, KnownColor.Black);








        }

    }
}
