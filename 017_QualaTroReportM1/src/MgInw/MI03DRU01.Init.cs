/*
 * Sets up the row styles of a report in the Init override by calling helpers that belong to this
 * class or to ReportBase, since none of them is qualified. Each row style is named by a string
 * key. Every Rtf call gives that key one entry with a format string, a font, an alignment, a flag
 * and three colours. Keys starting with p or P get seven entries in Arial 8, and keys starting
 * with s get five in Arial 9. After the entries, the method sets separators, row formatting and
 * borders for some keys. The calls are linked only by these key strings, so renaming a key means
 * editing every call that uses it.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgInw
{
    public partial class MI03DRU01 : ReportBase
    {
        /// <summary>
        /// Overrides the ReportBase hook and returns nothing, so the whole effect lies in the
        /// calls. All Rtf entries come first, then the p separators, the p FormatRow and border
        /// calls, the s separators and last the one s FormatRow call.
        /// </summary>
        public override void Init()
        {
            // p00 and P00 get identical runs of seven centred entries, in red with white as the
            // last colour. Their keys differ only in letter case, so keeping the two alike means
            // editing both runs.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "42X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "42X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p01 and p02 match each other call for call. They differ from p00 in colour, black
            // instead of red, and in the fourth and fifth formats, 4X and 12X instead of 3X and
            // 11X.
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "42X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "42X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p03 has four left-aligned text entries followed by three right-aligned number
            // entries. The fifth format has one section with four fixed and one optional decimal.
            // The sixth and seventh have three sections split by semicolons: positive, negative
            // with a leading minus, and a single space for zero. The sixth keeps four fixed
            // decimals and the seventh two.
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "42Y", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.0000#;-######## ### ##0.0000#; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00#;-######## ### ##0.00#; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P03 repeats p03 call for call except for the third entry, which uses 42X where p03
            // uses 42Y.
            Rtf("P03", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "42X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{######## ### ##0.0000#;-######## ### ##0.0000#; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{######## ### ##0.00#;-######## ### ##0.00#; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // In p04 the four text entries pass false as the flag and the three number entries
            // pass true. p05 and p06 below differ only in passing true for their second and fourth
            // text entries.
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "15X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "42X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.0000#;-######## ### ##0.0000#; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00#;-######## ### ##0.00#; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "42X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.0000#;-######## ### ##0.0000#; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00#;-######## ### ##0.00#; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "15X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "42X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.0000#;-######## ### ##0.0000#; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00#;-######## ### ##0.00#; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // s00 has five unflagged entries in red, with the first centred and the rest
            // left-aligned. s01 below differs in colour and in its first and fourth formats, 4X
            // and 17X against 3X and 16X.
            Rtf("s00", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "16X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("s01", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05 and p06 both pass false here, and s00 and s01 get the same call further down.
            // p00 through p04 and P00 and P03 get no such call.
            SeparatorBeforeFirstColumn("p05", false);
            SeparatorBeforeFirstColumn("p06", false);
            
            // Every FormatRow call in this method uses Courier New 12 and black, while the entries
            // above use Arial 8 or 9. p00, P00 and s00 get no FormatRow call. The second argument
            // is 2 here and for s01, 1 for p02, p03 and p04, 0 for P03, and 4 for p05 and p06.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The 7 passed to each border call matches the seven Rtf entries given to every p key.
            // p01 and p02 pass 2 as the third border argument, while p03, P03 and p04 through p06
            // pass 0.
            TopBorder("p01", 0, 7, 2, 2, KnownColor.Black);
            BottomBorder("p01", 0, 7, 2, 2, 0, KnownColor.Black);

            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 7, 2, 2, KnownColor.Black);
            BottomBorder("p02", 0, 7, 2, 2, 0, KnownColor.Black);

            // p03, P03 and p04 have the same border calls, starting at 0. Their FormatRow calls
            // differ only in the second argument, 0 for P03 and 1 for the others.
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 7, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 7, 0, 2, 0, KnownColor.Black);

            FormatRow("P03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P03", 0, 7, 0, 2, KnownColor.Black);
            BottomBorder("P03", 0, 7, 0, 2, 0, KnownColor.Black);

            FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 7, 0, 2, KnownColor.Black);
            BottomBorder("p04", 0, 7, 0, 2, 0, KnownColor.Black);

            // p05 starts its top border at 0 and its bottom border at 2. p06 starts both at 2, so
            // the two rows differ in their first two positions.
            FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p05", 0, 7, 0, 2, KnownColor.Black);
            BottomBorder("p05", 2, 7, 0, 2, 0, KnownColor.Black);

            FormatRow("p06", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p06", 2, 7, 0, 2, KnownColor.Black);
            BottomBorder("p06", 2, 7, 0, 2, 0, KnownColor.Black);

            SeparatorBeforeFirstColumn("s00", false);
            SeparatorBeforeFirstColumn("s01", false);

            // s01 is the only s key given a FormatRow call. Its fourth and fifth numeric
            // arguments, 0 and 6, differ from the 2 and 2 used by every p row. s00 and s01 get no
            // border calls.
            FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
        }
    }
}
