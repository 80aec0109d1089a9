/*
 * Init sets up the FASK01 report by calling inherited ReportBase methods with literal values only;
 * nothing here reads data. It first registers entries through Rtf, grouped by a row key such as
 * x01 or p03. Each x key gets three entries and each p key gets seven, and every call passes a
 * pattern string, a font, an alignment, a flag and three colours. It then calls Skala once.
 * Finally it attaches row-wide settings and top and bottom borders to the same keys through
 * FormatRow, TopBorder and BottomBorder.
 */
namespace QualaTro.Report.M1.IxvaVan
{
    using System.Drawing;
    using QualaTro.Algor;

    public partial class FASK01 : ReportBase
    {
        /// <summary>
        /// All x keys share CourierNew10 and the colours DarkSlateGray, DarkSlateGray, White, so
        /// within that group only alignment and the flag vary. Changing a font or colour for one x
        /// key means editing each of its three calls.
        /// </summary>
        public override void Init()
        {
            // Each x key repeats the patterns 37X, 5X and 43X in that order. A new x key that
            // follows the same order keeps three entries matching the other x keys.
            this.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x00 aligns all three entries Left and x01 aligns all three Center.
            this.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 differ only in the third entry's alignment, which is Left for x02 and
            // Right for x03.
            this.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key that passes false for the flag, and it does so on all three
            // entries. Its first entry is Right and the other two are Left.
            this.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21, p22 and p00 use the same seven patterns: 13X, 32X, 4X, 11X, 11X, 13X, 13X.
            // Every entry of these keys is Center and Arial8, with the flag true, in black on
            // white.
            this.Rtf("p21", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "32X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "32X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "32X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 and p11 pass 32Y for their second entry, while every other p key passes 32X.
            this.Rtf("p01", "32Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From p01 on, the last four entries use a braced format string instead of a count
            // pattern. Read as a .NET custom numeric format, it has positive, negative and zero
            // sections separated by semicolons. The zero section is a single space, so zero shows
            // as blank. The spaces between digit placeholders are literal, so 1234567.5 with the
            // ##0.00 form gives 1 234 567.50 where the decimal separator is a point. In this first
            // numeric entry the positive section 0.### drops trailing zeros but the negative 0.000
            // keeps three, so 2.5 gives 2.5 and -2.5 gives -2.500.
            this.Rtf("p01", "{######## ### ##0.###;-######## ### ##0.000; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p11 repeats p01 entry for entry except that its first entry passes false for the
            // flag.
            this.Rtf("p11", "13X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "32Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{######## ### ##0.###;-######## ### ##0.000; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 has the same numeric entries as p01, but its second entry uses 32X and every
            // entry uses Navy for the first two colours.
            this.Rtf("p02", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "32X", Fonts.Arial8, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "{######## ### ##0.###;-######## ### ##0.000; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            this.Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            // p03 starts with 12X rather than 13X. It uses Arial8Bold on its first five entries
            // and Arial8 on the last two, and passes false for the flag on its first two.
            this.Rtf("p03", "12X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "32X", Fonts.Arial8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "4X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{######## ### ##0.###;-######## ### ##0.000; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 passes false for the flag on its first six entries and true on its last.
            this.Rtf("p04", "13X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "32X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "{######## ### ##0.###;-######## ### ##0.000; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Skala runs once, with two equal values, between the entry registration and the
            // row-level calls.
            this.Skala(100, 100);
            // Only x04 receives this call, and it passes false.
            this.SeparatorBeforeFirstColumn("x04", false);
            // FormatRow takes a key, five integers, a font and a colour. For x01 the integers are
            // 4, 0, 5, 4, 2, and the font and colour match those of the x entries.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical values, with only the third integer (5) nonzero. x04
            // differs from them in its first and last integers.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The p keys pass CourierNew12 here, although their entries were registered with
            // Arial8 or Arial8Bold. The two fonts come from separate calls and must be edited
            // separately. The third integer is 0 for every p key. The first integer varies by key:
            // 0, 0, 1, 4, 0, 2, 1 in call order. p11 passes 1, 1 for the last two integers, where
            // the other p keys pass 2, 2.
            this.FormatRow("p11", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p04", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // TopBorder takes a key, four integers and a colour, and BottomBorder takes a key,
            // five integers and a colour. Most p borders pass 7 as the second value, while the x01
            // and x04 borders pass 3. p01's top border passes 0 there.
            this.TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            this.BottomBorder("p01", 0, 7, 0, 2, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 7, 0, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 7, 0, 2, 0, KnownColor.Black);
            // p03 is the only p key whose borders pass 1 as the third value, matching the x01 and
            // x04 borders.
            this.TopBorder("p03", 0, 7, 1, 2, KnownColor.Black);
            this.BottomBorder("p03", 0, 7, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p04", 0, 7, 0, 2, KnownColor.Black);
            this.BottomBorder("p04", 0, 7, 0, 2, 0, KnownColor.Black);
            this.TopBorder("p21", 0, 7, 0, 2, KnownColor.Black);
            // p21's bottom border and p22's top border both pass 0 as the second value, where the
            // neighbouring p borders pass 7.
            this.BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            this.TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            // p22's bottom border is the only border that passes 2 as the third value. The only
            // border with a fourth value other than 2 is x01's top border, which passes 4.
            this.BottomBorder("p22", 0, 7, 2, 2, 0, KnownColor.Black);
        }
    }
}
