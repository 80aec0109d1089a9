/*
 * Configures the LISTYPACZEK report's layout in its Init override by calling inherited ReportBase
 * helpers with fixed arguments, grouped under seven string keys, p00 through p06. Each key first
 * gets seven Rtf calls, each passing a code string, a font, an alignment, a flag and three
 * KnownColor values. Keys p01 to p06 then get SeparatorBeforeFirstColumn with false, followed by a
 * FormatRow, TopBorder and BottomBorder triple; p00 gets none of these. Nothing is read or
 * computed: every argument is a literal or a static member of Fonts, Alignment or KnownColor.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    #region LISTYPACZEK --------------------------------------------------------------

    public partial class LISTYPACZEK : ReportBase
    {
        #region Init --------------------------------------------------------

        /// <summary>
        /// Overrides Init inherited from ReportBase; it only makes calls and returns nothing. Every
        /// call names its key with a string literal, so a mistyped or renamed key compiles without
        /// error and has to be corrected by hand in each of its calls here.
        /// </summary>
        public override void Init()
        {
            // Key p00 is the only key whose Rtf calls pass true for the flag and Red for the first
            // two colors; all other keys pass false with Black. Its code strings also differ: the
            // fourth and sixth calls use 22X and 11X, where p01 uses 23X and 13X.
            Rtf("p00", "6X", Fonts.Verdana12, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "2X", Fonts.Verdana12, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "2X", Fonts.Verdana12, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "22X", Fonts.Verdana12, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Verdana12, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Verdana12, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Verdana12, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // In p01 the font and alignment vary per call. Calls one, two, four, six and seven use
            // Verdana12Bold, and the third call is right aligned while the first two are centered.
            // The fifth call is centered with 7X in every key.
            Rtf("p01", "6X", Fonts.Verdana12Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Verdana12Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "23X", Fonts.Verdana12Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Verdana12, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Verdana12Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Verdana12Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 and p03 differ from p04 in the fourth call, which uses Verdana9BoldUnderline.
            // p03 also passes 24X there and left aligns its second call, the only Left alignment
            // in this method.
            Rtf("p02", "6X", Fonts.Verdana12Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "23X", Fonts.Verdana9BoldUnderline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Verdana12, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p03", "6X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Verdana12, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "24X", Fonts.Verdana9BoldUnderline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Verdana12, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 and p05 differ in four places: the first font (Verdana10 in p04), the sixth and
            // seventh code strings (11X and 12X against 13X and 10X), and the seventh font.
            Rtf("p04", "6X", Fonts.Verdana10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "2X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "2X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "23X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Verdana12, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "11X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "12X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "6X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "2X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "2X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "23X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Verdana12, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "13X", Fonts.Verdana12, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Verdana9BoldUnderline moves here from the fourth call used in p02 and p03 to the
            // seventh call, and p06 repeats that choice.
            Rtf("p05", "10X", Fonts.Verdana9BoldUnderline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p06 keeps p05's code strings and seventh font but uses Arial16Bold for the first six
            // calls, with the fifth call still centered.
            Rtf("p06", "6X", Fonts.Arial16Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "2X", Fonts.Arial16Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "2X", Fonts.Arial16Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "23X", Fonts.Arial16Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "7X", Fonts.Arial16Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "13X", Fonts.Arial16Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "10X", Fonts.Verdana9BoldUnderline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Each of p01 to p06 passes false here. p00 is left out, as it is from the row and
            // border calls below.
            SeparatorBeforeFirstColumn("p01", false);
            SeparatorBeforeFirstColumn("p02", false);
            SeparatorBeforeFirstColumn("p03", false);
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p05", false);
            SeparatorBeforeFirstColumn("p06", false);

            // Each key gets FormatRow, TopBorder and BottomBorder in that order, with the
            // CourierNew12 font and one color shared by all three calls. Apart from p02, the
            // numeric arguments are identical across keys, so a change meant for every key has to
            // be repeated six times.
            FormatRow("p01", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 0, 2, 6, KnownColor.Black);
            BottomBorder("p01", 0, 0, 2, 6, 0, KnownColor.Black);

            // p02 is the only key that passes 2 as FormatRow's second argument and 7 as
            // TopBorder's second number; its BottomBorder matches the other keys.
            FormatRow("p02", 2, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 7, 2, 6, KnownColor.Black);
            BottomBorder("p02", 0, 0, 2, 6, 0, KnownColor.Black);

            FormatRow("p03", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 0, 2, 6, KnownColor.Black);
            BottomBorder("p03", 0, 0, 2, 6, 0, KnownColor.Black);

            // From p04 on, the color switches from Black to Brown for all three calls, while p01
            // to p03 use Black.
            FormatRow("p04", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Brown);
            TopBorder("p04", 0, 0, 2, 6, KnownColor.Brown);
            BottomBorder("p04", 0, 0, 2, 6, 0, KnownColor.Brown);

            FormatRow("p05", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Brown);
            TopBorder("p05", 0, 0, 2, 6, KnownColor.Brown);
            BottomBorder("p05", 0, 0, 2, 6, 0, KnownColor.Brown);

            FormatRow("p06", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Brown);
            TopBorder("p06", 0, 0, 2, 6, KnownColor.Brown);
            BottomBorder("p06", 0, 0, 2, 6, 0, KnownColor.Brown);
        }
        #endregion
    }

    #endregion
}
