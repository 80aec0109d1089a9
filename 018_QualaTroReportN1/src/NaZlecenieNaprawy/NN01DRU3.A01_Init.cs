/*
 * Sets up and uses the row layouts of one report, a partial NN01DRU3 class derived from
 * ReportBase. Init passes column settings for each row key to Rtf, calls Rozmiar, then adds
 * separators, row formats and borders for some keys. A01 passes the t01 key to DruY, so that
 * string must match the one Init configures.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.N1.NaZlecenieNaprawy {
    public partial class NN01DRU3 : ReportBase
    {
        /// <summary>
        /// Passes the t01 key, a one-space string and element 17 of TGr to DruY; Init gives t01 two
        /// left-aligned entries (4Y and 91Y), a separator and a FormatRow call.
        /// </summary>
        public void A01()
        {
            DruY("t01", " ", TGr[17]);
        }
        public override void Init()
        {
            // Each Rtf call passes a row key, a size string, a font, an alignment and a flag; p00
            // gets two right-aligned Arial9 entries, 8X and 91X, both with the flag set.
            Rtf("p00", "8X", Fonts.Arial9, Alignment.Right, true);
            Rtf("p00", "91X", Fonts.Arial9, Alignment.Right, true);


            Rtf("p01", "8X", Fonts.Arial9Bold, Alignment.Left, false);
            Rtf("p01", "91X", Fonts.Arial9, Alignment.Left, false);
            Rtf("p02", "20X", Fonts.Arial9, Alignment.Left, true);
            Rtf("p02", "91Y", Fonts.Arial9, Alignment.Right, true);




            Rtf("t00", "4Y", Fonts.Arial9, Alignment.Left, false);
            Rtf("t00", "91Y", Fonts.Arial9, Alignment.Left, true);

            Rtf("t01", "4Y", Fonts.Arial9, Alignment.Left, false);
            Rtf("t01", "91Y", Fonts.Arial9, Alignment.Left, false);


            Rtf("s00", "1X", Fonts.Arial9, Alignment.Right, false);
            Rtf("s00", "13X", Fonts.Arial9, Alignment.Left, false);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false);
            Rtf("s00", "18X", Fonts.Arial9, Alignment.Left, false);

            // 1X appears twice under s00, first right-aligned and here left-aligned, so one size
            // string can be passed more than once for a key.
            Rtf("s00", "15X", Fonts.Arial9, Alignment.Left, false);
            Rtf("s00", "1X", Fonts.Arial9, Alignment.Left, false);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false);


            // s01 differs from s00 at its third entry (17Y, bold), its fifth (13X, bold) and its
            // last (35Y in Arial8Bold).
            Rtf("s01", "1X", Fonts.Arial9, Alignment.Right, false);
            Rtf("s01", "13X", Fonts.Arial9, Alignment.Left, false);
            Rtf("s01", "17Y", Fonts.Arial9Bold, Alignment.Left, false);
            Rtf("s01", "18X", Fonts.Arial9, Alignment.Left, false);
            Rtf("s01", "13X", Fonts.Arial9Bold, Alignment.Left, false);
            Rtf("s01", "1X", Fonts.Arial9, Alignment.Left, false);
            Rtf("s01", "35Y", Fonts.Arial8Bold, Alignment.Left, false);


            // r00 and r01 get identical entries, a 4X column and three 33X columns, all
            // right-aligned Arial8; only r01 gets a FormatRow call below.
            Rtf ( "r00", "4X", Fonts.Arial8, Alignment.Right, false ) ;
            Rtf ( "r00", "33X", Fonts.Arial8, Alignment.Right, false ) ;
            Rtf ( "r00", "33X", Fonts.Arial8, Alignment.Right, false );
            Rtf ( "r00", "33X", Fonts.Arial8, Alignment.Right, false );

            Rtf ( "r01", "4X", Fonts.Arial8, Alignment.Right, false );
            Rtf ( "r01", "33X", Fonts.Arial8, Alignment.Right, false );
            Rtf ( "r01", "33X", Fonts.Arial8, Alignment.Right, false );
            Rtf ( "r01", "33X", Fonts.Arial8, Alignment.Right, false );


            // k00 sets the flag on all three entries, while k01 and k02 set it only on 64X and
            // left-align 27X.
            Rtf("k00", "4X", Fonts.Arial9, Alignment.Right, true);
            Rtf("k00", "27X", Fonts.Arial9, Alignment.Right, true);
            Rtf("k00", "64X", Fonts.Arial9, Alignment.Left, true);

            Rtf("k01", "4X", Fonts.Arial9, Alignment.Right, false);
            Rtf("k01", "27X", Fonts.Arial9, Alignment.Left, false);
            Rtf("k01", "64X", Fonts.Arial9, Alignment.Left, true);

            Rtf("k02", "4X", Fonts.Arial9, Alignment.Right, false);
            Rtf("k02", "27X", Fonts.Arial9, Alignment.Left, false);
            Rtf("k02", "64X", Fonts.Arial9, Alignment.Left, true);

            Rozmiar(0, 0);

            // p01 is the only key given an explicit false here; the other keys use the
            // one-argument form.
            SeparatorBeforeFirstColumn("p01", false) ;
            // All FormatRow calls use CourierNew12 and black; the first number is 0 for p01, 1 for
            // p02, t01 and k02, and 2 for s01, r01 and k01.
            FormatRow ( "p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black) ;
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 0, 0, 2, 0, KnownColor.Black);

            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Each BottomBorder call repeats its TopBorder arguments and adds a trailing 0; the
            // second number is 0 for p01, 2 for p02 and 3 for k01 and k02.
            TopBorder("p02", 0, 2, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 2, 0, 2, 0, KnownColor.Black);




            SeparatorBeforeFirstColumn("t01" ) ;
            FormatRow("t01", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);

            SeparatorBeforeFirstColumn("s00") ;
            SeparatorBeforeFirstColumn("s01");
            FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);


            SeparatorBeforeFirstColumn("r00");
            SeparatorBeforeFirstColumn("r01");
            FormatRow("r01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);

            FormatRow("k01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("k01", 0, 3, 0, 2, KnownColor.Black);
            BottomBorder("k01", 0, 3, 0, 2, 0, KnownColor.Black);

            FormatRow("k02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("k02", 0, 3, 0, 2, KnownColor.Black);
            BottomBorder("k02", 0, 3, 0, 2, 0, KnownColor.Black);
        }
    }
}
