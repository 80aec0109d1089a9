/*
 * Sets up a fixed report layout: named rows made of columns, plus page-level settings, all inside
 * one Init override with no branches or computed values. Each Rtf call names a row and gives one
 * column's format pattern, font, alignment, a flag and three colours, and calls for the same row
 * are grouped in left-to-right order. Rows p00, p21, p22 and p01 have fourteen columns each, p02
 * and p03 have ten, and m01, e03, k01, k02, n01 and n02 have one to three. Later calls to
 * FormatRow, SeparatorBeforeFirstColumn, TopBorder and BottomBorder refer only to rows whose
 * columns were declared earlier in the method.
 */
namespace QualaTro.Report.F1.FiWezwanieEuro {

    public partial class WEZWFAKTODSW : QualaTro.Algor.ReportBase {

        /// <summary>
        /// Every one of the 88 Rtf calls here ends with the same colour triple (Black, Black,
        /// White), so a row's look comes from its pattern, font, alignment and flag. Adding a
        /// column means adding an Rtf call at the right place within its row's group, because the
        /// position of a call sets which column it becomes.
        /// </summary>
        public override void Init() {
            // Row p00 sets the positional scheme that p21, p22 and p01 follow: 4X and 19X first,
            // then 9X, 9X, 18X, 5X, 15X, 12X, 13X, 12X, 3X, 9X, 2X and 7X.
            Rtf("p00", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // In p00, columns two to five are centred and the rest use RightMargin, as does column
            // one.
            Rtf("p00", "19X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The flag is false on this third column, as it is on the third column of p01, p02 and
            // p03. It is also false on p00's first column, and true on every other p00 column.
            Rtf("p00", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "18X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // From here to the end of p00, every column uses RightMargin with the flag set. Only
            // the patterns differ.
            Rtf("p00", "5X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "15X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "12X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "12X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The 3X entry is the eleventh column. p01 keeps a 3X pattern in the same position.
            Rtf("p00", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The 2X entry is the thirteenth column. p01 also keeps 2X in this position, so its
            // numeric and date columns fall between these fixed markers.
            Rtf("p00", "2X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "7X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Rows p21 and p22 repeat p00's column sequence. Here every column is right-aligned
            // with the same flag set.
            Rtf("p21", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Apart from the first column, the p21 settings match p00's pattern column for column.
            // They differ only in alignment and flag, which is why their border ranges below can
            // span the same fourteen positions.
            Rtf("p21", "19X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "18X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "5X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "15X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "12X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "12X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "2X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "7X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p22 repeats p21 call for call. The only differences between the two rows come from
            // their FormatRow settings and from p21 taking a top border while p22 takes a bottom
            // one.
            Rtf("p22", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "19X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "18X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "5X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "15X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "12X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "13X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "12X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "9X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "2X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "7X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Row p01 keeps p00's first two patterns but switches column one to Left alignment. It
            // then fills the middle positions with date, text, counter and amount patterns in
            // place of p00's plain X widths.
            Rtf("p01", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "19X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Two dot-separated year.month.day patterns sit where p00 has its two 9X columns. The
            // first has its flag cleared and the second has it set, the same split p00 uses at
            // these positions.
            Rtf("p01", "Ayyyy.MM.dd", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "Ayyyy.MM.dd", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // This is the only pattern in the document ending in Z. It takes the position of p00's
            // 18X column, and p02 and p03 use 16X there instead.
            Rtf("p01", "21Z", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // A run of six # placeholders under Left alignment. In a .NET custom numeric pattern,
            // # prints no leading zeros.
            Rtf("p01", "######", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Four identical amount columns follow, at the positions of p00's 15X, 12X, 13X and
            // 12X. Inside the braces are three semicolon-separated .NET custom numeric sections
            // for positive, negative and zero values. If the pattern is applied that way, a zero
            // amount prints as a single space rather than 0.00.
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The negative section starts with a literal minus and has one # fewer in its first
            // group than the positive section. That keeps both sections the same total length.
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The 3X pattern here keeps p00's eleventh-column pattern unchanged, so both rows
            // share it at this position.
            Rtf("p01", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The third date column of p01 takes the position of p00's twelfth column, 9X.
            Rtf("p01", "Ayyyy.MM.dd", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The 2X pattern matches p00's thirteenth column, so p01 and p00 line up again just
            // before the last column.
            Rtf("p01", "2X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The last p01 column shows four fixed decimals with at least one integer digit. As a
            // .NET pattern, 3.14159 would print as 3.1416 and 0.5 as 0.5000.
            Rtf("p01", "##0.0000", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Row p02 copies the first ten columns of p01, with two changes: column five uses 16X
            // instead of 21Z, and the flag is cleared on columns one and two. It stops after the
            // fourth amount column, so it has no 3X, date, 2X or four-decimal columns.
            Rtf("p02", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "19X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // As in p01 and p03, the first date column has its flag cleared and the second has it
            // set.
            Rtf("p02", "Ayyyy.MM.dd", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "Ayyyy.MM.dd", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The 16X pattern takes the place of p01's 21Z and is shared with p03. Changing it in
            // one of p02 and p03 without the other would make the two rows differ in this column.
            Rtf("p02", "16X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "######", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // These four amount columns use exactly the same pattern as p01's. An amount of zero
            // therefore prints blank in all three rows if that pattern is honoured as a .NET
            // format.
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p03 matches p02 column for column except for the flag on its first two columns,
            // which is set here and cleared in p02. That flag and the borders applied below are
            // the only differences between the two rows.
            Rtf("p03", "4X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "19X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "Ayyyy.MM.dd", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "Ayyyy.MM.dd", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.RightMargin, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "16X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "######", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // These four amount columns again use the shared three-section pattern, so the
            // zero-as-space result holds for p03 as well.
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // m01 is a single column with the only Verdana8_5 font in the layout and the longest X
            // pattern, 103X. Its flag is cleared.
            Rtf("m01", "103X", QualaTro.Algor.Fonts.Verdana8_5, QualaTro.Algor.Alignment.RightMargin, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // e03 has three columns: two centred Arial9 columns with patterns 3X and 10X, and a
            // 69Y column in Arial11Bold. Its flags are cleared on all three.
            Rtf("e03", "3X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("e03", "10X", QualaTro.Algor.Fonts.Arial9, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Y appears only here and in the last column of k01 and k02. In each case it is the
            // final column of a three-column row.
            Rtf("e03", "69Y", QualaTro.Algor.Fonts.Arial11Bold, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Every k01 column uses Verdana9Bold and is centred, with the flag cleared.
            Rtf("k01", "16X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k01", "9X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // k01 and k02 both end with a 53Y column in Verdana9Bold, so their last columns match
            // even though their first two differ.
            Rtf("k01", "53Y", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // k02 differs from k01 in its first two columns: 3X and 20X in Verdana9 rather than
            // 16X and 9X in Verdana9Bold.
            Rtf("k02", "3X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k02", "20X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k02", "53Y", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // n01 and n02 are single 53X columns, centred with the flag cleared. The only
            // difference between them is Verdana9 versus Verdana9Bold.
            Rtf("n01", "53X", QualaTro.Algor.Fonts.Verdana9, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n02", "53X", QualaTro.Algor.Fonts.Verdana9Bold, QualaTro.Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // n01 and n02 get the same FormatRow arguments as p21 (2, 0, 3, 3, 0). This call
            // passes CourierNew12, while the columns were declared with Verdana fonts.
            this.FormatRow("n01", 2, 0, 3, 3, 0, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("n02", 2, 0, 3, 3, 0, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // SeparatorBeforeFirstColumn is called with false for n01, n02, p02, m01, e03, k01 and
            // k02, but for none of p00, p21, p22, p01 or p03. Those five rows keep whatever the
            // base class applies by default.
            base.SeparatorBeforeFirstColumn("n01", false);
            base.SeparatorBeforeFirstColumn("n02", false);
            // The page-level calls that follow (Rozmiar, MarginesInit, Orientacja, Kopia, Skala)
            // are each made once. They do not name a row, so their place among the row calls does
            // not tie them to any row.
            this.Rozmiar(85, 0);
            base.MarginesInit(0, 5, 5, 10);
            base.Orientacja(true);
            // Kopia gets 2 and Skala gets 100 for both of its arguments. These are the only
            // numeric page settings besides the Rozmiar and MarginesInit values.
            this.Kopia(2);
            this.Skala(100, 100);
            // This second block of separator calls again covers only rows whose columns have
            // already been declared above.
            base.SeparatorBeforeFirstColumn("p02", false);
            base.SeparatorBeforeFirstColumn("m01", false);
            base.SeparatorBeforeFirstColumn("e03", false);
            base.SeparatorBeforeFirstColumn("k01", false);
            base.SeparatorBeforeFirstColumn("k02", false);
            // p21's FormatRow arguments (2, 0, 3, 3, 0) match n01 and n02. p22 (1, 0, 3, 0, 3)
            // differs from it in the first and last two numeric arguments.
            this.FormatRow("p21", 2, 0, 3, 3, 0, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("p22", 1, 0, 3, 0, 3, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p01, p02 and p03 share one FormatRow setting (1, 0, 3, 3, 3). To keep these detail
            // rows uniform, all three calls need to change together.
            this.FormatRow("p01", 1, 0, 3, 3, 3, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("p02", 1, 0, 3, 3, 3, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("p03", 1, 0, 3, 3, 3, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // The 0 and 14 arguments match the fourteen columns declared for p21, p22 and p01.
            // Adding or removing a column in those rows would leave these ranges out of step with
            // it.
            this.TopBorder("p21", 0, 14, 2, 3, System.Drawing.KnownColor.Black);
            // p21 takes a top border and p22 a bottom border over the same 0 to 14 range, each
            // with third argument 2. BottomBorder also takes an extra numeric argument, 0 in every
            // call here.
            this.BottomBorder("p22", 0, 14, 2, 3, 0, System.Drawing.KnownColor.Black);
            // p01 gets both a top border and a bottom border over 0 to 14, with third arguments 0
            // and 1, unlike the 2 used for p21 and p22.
            this.TopBorder("p01", 0, 14, 0, 3, System.Drawing.KnownColor.Black);
            this.BottomBorder("p01", 0, 14, 1, 3, 0, System.Drawing.KnownColor.Black);
            // p02's borders run from 4 to 10, while its ten columns start at 0. Read as column
            // positions, the borders would cover only the later columns, which hold its date,
            // text, counter and amount values.
            this.TopBorder("p02", 4, 10, 0, 3, System.Drawing.KnownColor.Black);
            this.BottomBorder("p02", 4, 10, 2, 3, 0, System.Drawing.KnownColor.Black);
            // p03 gets only a bottom border over 0 to 14, although it has ten columns, fewer than
            // the fourteen this range matches in other rows. Its third argument, 2, is the same as
            // p22's.
            this.BottomBorder("p03", 0, 14, 2, 3, 0, System.Drawing.KnownColor.Black);
        }
    }
}
