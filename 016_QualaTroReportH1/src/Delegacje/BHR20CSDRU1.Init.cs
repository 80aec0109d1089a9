/*
 * Sets up the layout of a report by overriding Init from QualaTro.Algor.ReportBase, using only
 * calls to inherited members with literal arguments. The first phase is a run of Rtf calls. Each
 * call adds one entry under a short row key such as "v01", "n02", "m01", "p03" or "k03", and gives
 * it a format code, a font, an alignment, a flag and three colours. The second phase calls
 * Rozmiar, SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder, which attach
 * row-level settings to a subset of those same keys. Every key named in the second phase already
 * has Rtf entries above it.
 */
namespace QualaTro.Report.H1.Delegacje
{

    public partial class BHR20CSDRU1 : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Takes no input and returns nothing; its whole effect is whatever the inherited calls
        /// record. Every argument is a literal, so each run makes the same calls in the same order.
        /// </summary>
        public override void Init()
        {
#region Fonts
            // Key "v01" gets a single entry, and it is the only Rtf entry in CourierNew12. Below,
            // it is also the only key whose FormatRow has a non-zero third integer.
            Rtf("v01", "21X", Algor.Fonts.CourierNew12, Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The three "n00" entries are the only ones whose first two colours are Red rather
            // than Black. "n00" gets no SeparatorBeforeFirstColumn, FormatRow or border call
            // further down.
            Rtf("n00", "16X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("n00", "39X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("n00", "28X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // Keys "n01", "n02" and "n03" each get three entries with codes "11X", "55X" and "24X"
            // in that order, and the middle one is always bold. They differ only in the third
            // entry: plain left-aligned for n01, plain right-aligned for n02, and bold
            // left-aligned for n03.
            Rtf("n01", "11X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n01", "55X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n01", "24X", Algor.Fonts.Verdana9, Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n02", "11X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n02", "55X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n02", "24X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n03", "11X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n03", "55X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n03", "24X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // "n08" repeats the "11X" and "24X" codes of the n01 to n03 group, but its middle code
            // is "50X" and its last two flags are true. Below, it gets top and bottom borders but
            // no FormatRow or separator call.
            Rtf("n08", "11X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n08", "50X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n08", "24X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // All six "m00" entries are plain Verdana9 and right-aligned, and their flags
            // alternate false, true, false, true, false, true. "m00" gets no row-level call
            // further down.
            Rtf("m00", "15X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m00", "9X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m00", "10X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m00", "13X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m00", "16X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m00", "14X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // "m01" holds six entries. The codes "16X" and "14X" each appear twice: the first
            // "16X" is bold and the second is plain. Because the key and code pair repeats, an
            // entry here is told apart only by its position in the sequence.
            Rtf("m01", "15X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The format uses .NET custom numeric syntax with three semicolon-separated sections:
            // positive, negative and zero. The spaces are literal characters between digit
            // placeholders, so under that syntax 1234567.5 reads "1 234 567.50". Since the zero
            // section is a single space, zero shows as a blank instead of "0.00".
            Rtf("m01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Verdana9Bold, Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m01", "16X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m01", "14X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m01", "16X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m01", "14X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The first "m02" entry is the only one in the method that uses Verdana7. Like m01,
            // this key repeats codes ("15X" and "16X") with different alignments, and it gets a
            // separator call below but no FormatRow or border.
            Rtf("m02", "15X", Algor.Fonts.Verdana7, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m02", "12X", Algor.Fonts.Verdana9, Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m02", "16X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m02", "14X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m02", "16X", Algor.Fonts.Verdana9, Algor.Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m02", "15X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // All five "p00" entries have the flag set to true, and "21X" appears twice, both
            // right-aligned. "p00" gets no row-level call further down.
            Rtf("p00", "20X", Algor.Fonts.Verdana9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "21X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "12X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "7X", Algor.Fonts.Verdana9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "21X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The "p01" entries are all left-aligned with codes "15X", "12X", "9X", "7X" and
            // "17X". They are entry-for-entry identical to the "k01" entries further down.
            Rtf("p01", "15X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "12X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "7X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "17X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // "p02" follows the p01 codes except in third place, where the numeric format replaces
            // "9X" and is centred. The rest are right-aligned.
            Rtf("p02", "15X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "12X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Verdana9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "7X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "17X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // In "p03" the middle three entries are bold and centred, with the numeric format
            // again in third place. The last entry stays plain and right-aligned.
            Rtf("p03", "15X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "12X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Verdana9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "7X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "17X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The five "k00" entries use codes "15X", "10X", "6X", "18X" and "9X" with mixed
            // alignments. "k00" gets no row-level call further down.
            Rtf("k00", "15X", Algor.Fonts.Verdana9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k00", "10X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k00", "6X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k00", "18X", Algor.Fonts.Verdana9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k00", "9X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // These five "k01" entries repeat the p01 entries exactly, with the same codes, font,
            // alignment, flag and colours.
            Rtf("k01", "15X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k01", "12X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k01", "9X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k01", "7X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k01", "17X", Algor.Fonts.Verdana9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // "k02" uses the numeric format twice, in second and fifth place, with right-aligned
            // "6X" and "7X" between them.
            Rtf("k02", "15X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k02", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Verdana9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k02", "6X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k02", "7X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k02", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Verdana9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // "k03" is the only k key with false flags, on its first two entries, and its last two
            // entries are bold. It is also the only k key given a separator call below.
            Rtf("k03", "15X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k03", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Verdana9, Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k03", "10X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k03", "7X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("k03", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Verdana9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            #endregion

            // Rozmiar is called once, with both arguments zero, after every Rtf entry is in place
            // and before any row-level call.
            Rozmiar(0, 0);
            // SeparatorBeforeFirstColumn is passed false for v01, n01, n02, n03, m01, m02 and k03
            // only, and never true. The other keys (n00, n08, m00, p00 to p03 and k00 to k02) are
            // left to whatever the base class holds.
            SeparatorBeforeFirstColumn("v01", false);
            // FormatRow takes a key, five integers, a font and a colour. The third integer is 76
            // here and zero in every other FormatRow call in the method.
            FormatRow("v01", 1, 0, 76, 0, 2, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            SeparatorBeforeFirstColumn("n01", false);
            SeparatorBeforeFirstColumn("n02", false);
            SeparatorBeforeFirstColumn("n03", false);
            // For n01, n02 and n03 the first integer steps down 2, 1, 0, only n01 has a non-zero
            // fourth integer, and the fifth is 4 for all three. That 4 matches the fourth integer
            // of every n-row border call below.
            FormatRow("n01", 2, 0, 0, 2, 4, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("n02", 1, 0, 0, 0, 4, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("n03", 0, 0, 0, 0, 4, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // The second border integer is 3 on n01's top border and on n02's bottom border, and 0
            // on n01's bottom and n02's top. That value is 0 on both borders of n03 and n08.
            TopBorder("n01", 0, 3, 1, 4, System.Drawing.KnownColor.Black);
            BottomBorder("n01", 0, 0, 1, 4, 0, System.Drawing.KnownColor.Black);
            TopBorder("n02", 0, 0, 1, 4, System.Drawing.KnownColor.Black);
            BottomBorder("n02", 0, 3, 1, 4, 0, System.Drawing.KnownColor.Black);
            TopBorder("n03", 0, 0, 1, 4, System.Drawing.KnownColor.Black);
            BottomBorder("n03", 0, 0, 1, 4, 0, System.Drawing.KnownColor.Black);
            // "n08" gets borders identical to n03's even though it has no FormatRow call.
            TopBorder("n08", 0, 0, 1, 4, System.Drawing.KnownColor.Black);
            BottomBorder("n08", 0, 0, 1, 4, 0, System.Drawing.KnownColor.Black);

            // Both m keys get the separator, but only m01 gets FormatRow and a border, and that
            // border is a top border only. Its fourth integer, 2, matches the fourth integer of
            // m01's FormatRow.
            SeparatorBeforeFirstColumn("m01", false);
            SeparatorBeforeFirstColumn("m02", false);
            // Unlike the n rows, m01 puts its non-zero value in the fourth FormatRow integer and
            // leaves the fifth at 0.
            FormatRow("m01", 0, 0, 0, 2, 0, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("m01", 0, 0, 1, 2, System.Drawing.KnownColor.Black);

            // p01, p02 and p03 share the same FormatRow integers (4, 0, 0, 3, 3) and CourierNew12.
            // The k rows below use the same integers but pass Verdana9.
            FormatRow("p01", 4, 0, 0, 3, 3, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 3, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 3, 3, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // Each p row gets top and bottom borders with matching integers. The third integer is
            // 2 for p01 and 1 for p02 and p03, and the fourth, 3, matches the rows' FormatRow.
            // Every BottomBorder call in the method ends with 0.
            TopBorder("p01", 0, 5, 2, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 5, 2, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 5, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 5, 1, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p03", 0, 5, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 5, 1, 3, 0, System.Drawing.KnownColor.Black);

            // k03 is the only k key given a separator call.
            SeparatorBeforeFirstColumn("k03", false);
            // The k rows repeat the p rows' FormatRow integers and border pattern, with Verdana9
            // as the font.
            FormatRow("k01", 4, 0, 0, 3, 3, Algor.Fonts.Verdana9, System.Drawing.KnownColor.Black);
            FormatRow("k02", 4, 0, 0, 3, 3, Algor.Fonts.Verdana9, System.Drawing.KnownColor.Black);
            FormatRow("k03", 4, 0, 0, 3, 3, Algor.Fonts.Verdana9, System.Drawing.KnownColor.Black);
            TopBorder("k01", 0, 5, 2, 3, System.Drawing.KnownColor.Black);
            BottomBorder("k01", 0, 5, 2, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("k02", 0, 5, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("k02", 0, 5, 1, 3, 0, System.Drawing.KnownColor.Black);
            // k03's borders are the only border calls in the method whose first integer is
            // non-zero (3). Apart from that, they match those of k02.
            TopBorder("k03", 3, 5, 1, 3, System.Drawing.KnownColor.Black);
            BottomBorder("k03", 3, 5, 1, 3, 0, System.Drawing.KnownColor.Black);
        }
    }
}
