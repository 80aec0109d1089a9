/*
 * Sets up this report's layout in one Init override that calls ReportBase helpers with literal
 * arguments only and reads no data. It first makes 104 Rtf calls grouped by a string key: nine
 * keys p00 to p08 with ten calls each, then s00 and s01 with seven calls each. Each call passes a
 * string, a font, an alignment, a boolean flag and three KnownColor values. It then calls
 * Orientacja once and applies separator, row and border settings to keys that were already passed
 * to Rtf above.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.W1.WpInw
{
    public partial class WPROZNICE : ReportBase
    {
        /// <summary>
        /// Every argument below is a literal, so the calls and their order are the same on each run
        /// and do not depend on any input.
        /// </summary>
        public override void Init()
        {
            // p00 is the only p key whose calls pass KnownColor.Red in the first two color
            // positions; every Rtf call in the method passes White in the last one. Each p key
            // runs through the same ten positions in the same order, so a change to one position
            // in one key leaves that key out of step with the others.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p00 passes 6X at this second position, where p01 to p08 pass 4X.
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "42X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The last five calls of p00, p01 and p02 repeat 12X with identical arguments.
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 follows the p00 sequence with Black in place of Red and 4X in place of 6X. All
            // ten of its calls stay centered with the flag true.
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "42X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 matches p01 call for call. The two keys differ further down only in the first
            // FormatRow integer: 2 for p01 and 1 for p02.
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "42X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From p03 on, the first, third, fourth and fifth positions switch to Alignment.Right
            // while the second stays centered. The last five positions pass numeric format strings
            // aligned left instead of 12X.
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Only p03 passes 42Z at this position; p04 to p08 pass 42X here.
            Rtf("p03", "42Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The sixth position of p03 to p08 passes a braced string with three sections
            // separated by semicolons. This is the layout of a .NET custom numeric format with
            // positive, negative and zero sections. Here the zero section is a single space and
            // the negative section writes its own minus sign.
            Rtf("p03", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The other four numeric strings have a single section, so zero is written with its
            // digits. In .NET formatting, 0.0000# writes at least four and at most five decimals,
            // so 2.5 gives 2.5000 and 1.234567 rounds to 1.23457. The spaces between #
            // placeholders are literal characters, not group separators.
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 differs from p03 in two ways. The first, third, fourth and fifth positions pass
            // false as the flag, and the fourth position uses 42X. The centered second position
            // and all five numeric positions keep true.
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "15X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "42X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 repeats p04 in every argument of all ten calls.
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "15X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "42X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p06 also repeats p04 exactly; it differs from p04 and p05 only in its FormatRow
            // first integer, 1 instead of 0.
            Rtf("p06", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "15X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "42X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p07 and p08 share these ten calls with p04 to p06. They are the only p keys that
            // later get SeparatorBeforeFirstColumn and a nonzero second argument on a border call.
            Rtf("p07", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "15X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "42X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "15X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "42X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The s keys use Arial9 instead of Arial8 and seven positions instead of ten, with the
            // string sequence 4X, 17X, 32X, 17X, 11X, 15X, 34X. The first position is centered and
            // the other six right aligned, all with the flag false. s00 is red like p00.
            Rtf("s00", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "32X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "11X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "15X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // s01 repeats s00 call for call, with Black in place of Red.
            Rtf("s01", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "32X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "11X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "15X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Called once, with true, after every Rtf call and before any separator, row or border
            // call.
            Orientacja(true);
            // Only p07, p08, s00 and s01 get SeparatorBeforeFirstColumn, each with false.
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p08", false);
            // Each FormatRow call passes the key, five integers, a font and a color. Across the p
            // keys only the first integer varies; the fifth is 4 and the font is CourierNew11 each
            // time. p00 gets no FormatRow, TopBorder or BottomBorder call.
            FormatRow("p01", 2, 0, 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
            // For p01 and p02 the border calls pass 2 as their fourth argument, where p03 to p08
            // pass 0. The third argument is 10 and the fifth is 2 on every border call.
            // BottomBorder also takes one more integer before the color, 0 each time.
            TopBorder("p01", 0, 10, 2, 2, KnownColor.Black);
            BottomBorder("p01", 0, 10, 2, 2, 0, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p02", 0, 10, 2, 2, KnownColor.Black);
            BottomBorder("p02", 0, 10, 2, 2, 0, KnownColor.Black);
            // p03 shares its first FormatRow integer of 2 with p01 and p07, and keeps 0 as the
            // second border argument like every key before p07.
            FormatRow("p03", 2, 0, 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p03", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 10, 0, 2, 0, KnownColor.Black);
            // p04 and p05 are the only keys with 0 as their first FormatRow integer. Their calls
            // in this method match in every argument.
            FormatRow("p04", 0, 0, 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p04", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p04", 0, 10, 0, 2, 0, KnownColor.Black);
            FormatRow("p05", 0, 0, 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p05", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p05", 0, 10, 0, 2, 0, KnownColor.Black);
            FormatRow("p06", 1, 0, 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p06", 0, 10, 0, 2, KnownColor.Black);
            BottomBorder("p06", 0, 10, 0, 2, 0, KnownColor.Black);
            FormatRow("p07", 2, 0, 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p07", 0, 10, 0, 2, KnownColor.Black);
            // The second border argument becomes 2 from here. p07 gets it on BottomBorder only,
            // while p08 gets it on both TopBorder and BottomBorder.
            BottomBorder("p07", 2, 10, 0, 2, 0, KnownColor.Black);
            FormatRow("p08", 1, 0, 0, 0, 4, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("p08", 2, 10, 0, 2, KnownColor.Black);
            BottomBorder("p08", 2, 10, 0, 2, 0, KnownColor.Black);
            // s00 and s01 get separator calls but no border calls. Only s01 gets a FormatRow call.
            SeparatorBeforeFirstColumn("s00", false);
            SeparatorBeforeFirstColumn("s01", false);
            // s01 passes 6 in the fifth integer position, where every p key passes 4. Its first
            // integer is 2, matching p01, p03 and p07.
            FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew11, KnownColor.Black);
        }
    }
}
