/*
 * Sets up the page and row layout for the KPIRSUM report. Init overrides ReportBase's Init and
 * works in two phases. First it makes Rtf calls grouped under the row keys p00–p07 and p11–p13.
 * Then it makes page-wide calls and row-level separator, FormatRow and border calls, and those
 * calls name only keys already declared by the Rtf calls. A99 stands apart from Init and makes a
 * single call, ComboRokMc(true).
 */
namespace QualaTro.Report.F1.KsKpir {
    using Algor;

    public partial class KPIRSUM : ReportBase {
        /// <summary>
        /// The number of Rtf calls per key matters for the border calls further down. p00 has six,
        /// p01 through p07 have five each, and p11 through p13 have six each.
        /// </summary>
        public override void Init() {
            // p00 is the only key that passes Red for the first two colour arguments. None of the
            // separator, FormatRow or border calls below names p00, so nothing after this block
            // touches it.
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "28X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // p01, p04, p05 and p11 use the same code sequence: 32X, 8X, 30X, 19X, 22X. The other
            // keys keep the same first three codes, then switch to braced numeric patterns or a 9X
            // code.
            Rtf("p01", "32X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "30X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "22X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "32X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "30X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Read as a .NET custom numeric format, this pattern has three sections. The first is
            // for positive values, the second for negative values with a leading minus, and the
            // third, the zero section, is left empty. The literal spaces split the integer digits
            // into groups of three, and 0.00 keeps two decimals, so 1234567.5 would print as 1 234
            // 567.50.
            Rtf("p02", "{##### ### ##0.00;-##### ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{##### ### ##0.00;-##### ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "32X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // In both p03 and here, this 8X entry is the only one in the row that passes false as
            // the fifth argument. Its neighbours pass true.
            Rtf("p03", "8X", Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "30X", Fonts.Arial8Bold, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // This pattern is wider than the others, with 13 integer placeholders (1+3+3+3+3)
            // instead of 11 (5+3+3). It also uses Arial8Bold rather than Arial9. p13 shares the
            // bold font but keeps the 11-placeholder pattern.
            Rtf("p03", "{# ### ### ### ##0.00;-# ### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{# ### ### ### ##0.00;-# ### ### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p04 through p07 pass false as the fifth argument for every entry, unlike p01–p03 and
            // p11–p13. Within p04 and p05, only the 8X entry changes font: Arial10Bold here and
            // Arial9BoldItalic in p05.
            Rtf("p04", "32X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "8X", Fonts.Arial10Bold, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "30X", Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "19X", Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p04", "22X", Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p05 mirrors p04 apart from that font. Below, it is named only by
            // SeparatorBeforeFirstColumn and gets no FormatRow or border call.
            Rtf("p05", "32X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p05", "8X", Fonts.Arial9BoldItalic, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p05", "30X", Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p05", "19X", Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p05", "22X", Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p06", "32X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p06", "8X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p06", "30X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p06 and p07 are identical except for the font of the last numeric entry, Arial9 here
            // and Arial9Bold in p07.
            Rtf("p06", "9X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p06", "{##### ### ##0.00;-##### ### ##0.00;}", Fonts.Arial9, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p07", "32X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p07", "8X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p07", "30X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p07", "9X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p07", "{##### ### ##0.00;-##### ### ##0.00;}", Fonts.Arial9Bold, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p11–p13 follow the pattern of p01–p03 with one more entry per key. p11 gets a second
            // 22X, and p12 and p13 each get a third numeric pattern. This sixth entry is why the
            // p11 and p13 border calls run to 6 instead of 5.
            Rtf("p11", "32X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p11", "8X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p11", "30X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p11", "19X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p11", "22X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p11", "22X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p12", "32X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p12", "8X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p12", "30X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p12", "{##### ### ##0.00;-##### ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p12", "{##### ### ##0.00;-##### ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p12", "{##### ### ##0.00;-##### ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "32X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "8X", Fonts.Arial8, Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "30X", Fonts.Arial8Bold, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "{##### ### ##0.00;-##### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "{##### ### ##0.00;-##### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p13", "{##### ### ##0.00;-##### ### ##0.00;}", Fonts.Arial8Bold, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The page-wide calls run once, between the column declarations and the per-key calls.
            // They take no row key.
            MarginesInit(0, 5, 0, 1);
            Orientacja(false);
            Skala(100, 100);
            // Every declared key except p00 gets this call with false, ten calls in all.
            SeparatorBeforeFirstColumn("p01", false);
            SeparatorBeforeFirstColumn("p02", false);
            SeparatorBeforeFirstColumn("p03", false);
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p05", false);
            SeparatorBeforeFirstColumn("p06", false);
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p11", false);
            SeparatorBeforeFirstColumn("p12", false);
            SeparatorBeforeFirstColumn("p13", false);
            // FormatRow runs for nine keys, every key except p00 and p05. Only the second argument
            // varies. It is 4 for p01, p03, p11 and p13, 0 for p02, p06 and p12, 1 for p04, and 2
            // for p07; the remaining arguments are the same in every call.
            FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 0, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p06", 0, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p07", 2, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p11", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p12", 0, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p13", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // The second and third numbers line up with each key's entry count. The five-entry
            // keys p01 and p03 use 1 to 5, and the six-entry keys p11 and p13 use 1 to 6. The
            // fourth number is 2 for p01, p07 and p11, and 1 for every other key.
            TopBorder("p01", 1, 5, 2, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 1, 5, 2, 3, 0, System.Drawing.KnownColor.Black);
            // p02, p06 and p12 pass 0, 0 in the range slots for both top and bottom, where the
            // other keys give a column span.
            TopBorder("p02", 0, 0, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 0, 1, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p03", 1, 5, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 1, 5, 1, 3, 0, System.Drawing.KnownColor.Black);
            // p04 is the only key whose top and bottom calls differ. Its top passes 0, 0, while
            // its bottom passes 1 to 5 like p01 and p03.
            TopBorder("p04", 0, 0, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p04", 1, 5, 1, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p06", 0, 0, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p06", 0, 0, 1, 3, 0, System.Drawing.KnownColor.Black);
            // For p07 the range 3 to 5 covers its last three entries: 30X, 9X and the Arial9Bold
            // numeric pattern. The first two entries, 32X and 8X, fall outside this range.
            TopBorder("p07", 3, 5, 2, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p07", 3, 5, 2, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p11", 1, 6, 2, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p11", 1, 6, 2, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p12", 0, 0, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p12", 0, 0, 1, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p13", 1, 6, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p13", 1, 6, 1, 3, 0, System.Drawing.KnownColor.Black);
        }

        /// <summary>
        /// Init does not call A99. Its only step passes true to ComboRokMc, and it uses none of the
        /// row keys declared in Init.
        /// </summary>
        public void A99() {
            ComboRokMc(true);
        }
    }
}
