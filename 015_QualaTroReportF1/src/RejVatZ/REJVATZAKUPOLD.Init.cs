/*
 * Configures the layout of a report by calling methods inherited from ReportBase, all inside the
 * Init override. The first part registers style entries for each row name with Rtf. The rows x00
 * to x04 get three entries each, in Courier New 10 with dark slate gray colour arguments. The rows
 * p00 to p11 and p18 get eighteen entries each, except p06, which gets fourteen; they mostly use
 * Arial sizes and a colour chosen per row. The second part sets margins and a scale, then applies
 * separators, FormatRow settings and top and bottom borders by the same row names. Every name used
 * in the second part has Rtf entries first, and x00 appears only in Rtf calls.
 */
#region

using QualaTro.Algor;
using System.Drawing;

#endregion

namespace QualaTro.Report.F1.RejVatZ
{
    /// <summary>
    ///     Podatki i koszty: rejestr wpisanych zakupów(Netto i Netto walutowo+waluta+kurs)
    ///     665426 REJVATZAKUP
    /// </summary>
    public partial class REJVATZAKUPOLD : ReportBase
    {
        /// <summary>
        /// Runs straight through with no branches, inputs or return value, so the layout is fixed
        /// by literals. Changing how a row looks means editing every call that carries its name:
        /// the Rtf entries, plus any FormatRow, border or separator call further down.
        /// </summary>
        public override void Init()
        {
            //   Name Rows Row Span Total Bottom Font Color
            Rtf("x00", "42X", Fonts.CourierNew10, Alignment.R, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);
            // The x00 entries use the specs 42X, 5X and 43X, in that order, all right-aligned. x01
            // to x04 repeat the same three specs in the same order, with the same font and
            // colours. So when one x row's specs change, the other four no longer match unless
            // they are edited too.
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.R, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.R, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("x01", "42X", Fonts.CourierNew10, Alignment.L, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);
            // x01 left-aligns all three entries. It is also the only x row that gets a TopBorder
            // below. Its FormatRow call has nonzero first, fourth and fifth numbers (4, 4 and 2),
            // where x02 and x03 have zeros.
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.L, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.L, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("x02", "42X", Fonts.CourierNew10, Alignment.C, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);
            // x02 mixes centre, left and right alignment in that order, while x00 and x01 use a
            // single alignment for all three entries.
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.L, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.R, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("x03", "42X", Fonts.CourierNew10, Alignment.C, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);
            // x03 differs from x02 only in its last entry, which is centred instead of
            // right-aligned.
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.L, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.C, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("x04", "42X", Fonts.CourierNew10, Alignment.C, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);
            // x04 is the only x row whose boolean argument is false, and it is false on all three
            // entries. x04 is also the row passed to SeparatorBeforeFirstColumn and given a bottom
            // border below.
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.R, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.R, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,
                KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("p00", "3X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // All eighteen p00 entries are right-aligned and black. The first two are Arial9 with
            // false, and every later one has true. At positions four and five p00 uses 6X, where
            // p01 to p04 use 8X. Its sixth entry, 14X, is the largest number in any nX spec of the
            // p rows.
            Rtf("p00", "3X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The third to fifth entries of p00 drop to Arial8, and every entry after them returns
            // to Arial9.
            Rtf("p00", "6X", Fonts.Arial8, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("p01", "3X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 defines the spec sequence that p02, p03 and p04 repeat exactly: 3X, 3X, 4X, 8X,
            // 8X, 10X, 4X, 11X, 12X, 9X, 10X, 9X, 9X, 9X, 13X, 9X, 13X, 13X. Its boolean is false
            // on the second, fourth, eighth and tenth entries. Its fifth entry is the only Arial7
            // in Init.
            Rtf("p01", "3X", Fonts.Arial9, Alignment.C, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial7, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("p02", "3X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 keeps p01's specs but uses Arial8 in the fifth entry and different alignments in
            // the first four. It is false only on the eighth and tenth entries, where p01 is also
            // false on the second and fourth.
            Rtf("p02", "3X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "13X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("p03", "3X", Fonts.Arial9, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 left-aligns every entry from the fifth on, including the eighth to eleventh,
            // which p01 and p02 right-align. Its false booleans sit on the second and fourth
            // entries, the same places as the extra falses in p01.
            Rtf("p03", "3X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.R, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial8, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial8, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "13X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("p04", "3X", Fonts.Arial11, Alignment.R, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            // p04 keeps the p01 spec sequence but uses Arial11 for every entry, with DarkOrchid in
            // both colour positions. Its boolean is true only on the fifteenth and eighteenth
            // entries. No other row uses DarkOrchid.
            Rtf("p04", "3X", Fonts.Arial11, Alignment.R, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial11, Alignment.R, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "8X", Fonts.Arial11, Alignment.R, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "8X", Fonts.Arial11, Alignment.L, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial11, Alignment.L, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial11, Alignment.L, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "11X", Fonts.Arial11, Alignment.L, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "12X", Fonts.Arial11, Alignment.L, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial11, Alignment.R, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "10X", Fonts.Arial11, Alignment.R, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial11, Alignment.L, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial11, Alignment.L, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial11, Alignment.L, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "13X", Fonts.Arial11, Alignment.L, true, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "9X", Fonts.Arial11, Alignment.L, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "13X", Fonts.Arial11, Alignment.L, false, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);
            Rtf("p04", "13X", Fonts.Arial11, Alignment.L, true, KnownColor.DarkOrchid, KnownColor.DarkOrchid,
                KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("p05", "3X", Fonts.Arial8Bold, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 is the first row whose later entries carry a braced numeric pattern instead of
            // an nX spec. All eleven entries from the eighth to the eighteenth use it, centred in
            // Arial8. The first five entries are Arial8Bold, and its first entry has true while
            // the second has false.
            Rtf("p05", "3X", Fonts.Arial8Bold, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial8Bold, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Add.MM.yy appears only as the fourth and fifth entries, and only in rows that also
            // carry braced numeric patterns: p05, p07, p08, p18, p09, p10 and p11. The p01 to p04
            // and p06 rows have 8X in those places.
            Rtf("p05", "Add.MM.yy", Fonts.Arial8Bold, Alignment.L, true, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p05", "Add.MM.yy", Fonts.Arial8Bold, Alignment.L, true, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            // The Z-suffixed specs (20Z and 3Z here, 2Z in later rows) appear only in rows with
            // numeric patterns, and in each of those rows a Z spec comes directly before the first
            // pattern. This 20Z entry is the only CourierNew7Bold entry in Init.
            Rtf("p05", "20Z", Fonts.CourierNew7Bold, Alignment.R, true, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p05", "3Z", Fonts.Arial8, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The braced text has three sections separated by semicolons. If it is applied as a
            // .NET custom numeric format, positive values use the first section, negative values
            // use the second with a literal minus, and zero uses the third, so zero prints as a
            // single space rather than 0.00. The 0.00 ending always gives two decimals. The spaces
            // between the # groups are literal characters, so 1234567.5 would come out as 1 234
            // 567.50, with the culture's decimal separator.
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("p06", "3X", Fonts.Arial8, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p06 has fourteen entries, four fewer than the other p rows. Its first thirteen specs
            // match p01's, and it ends with 13X where p01 has 9X. The second entry is the only
            // Verdana8 in Init. Every boolean is false except on the last entry.
            Rtf("p06", "3X", Fonts.Verdana8, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "4X", Fonts.Arial8, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "8X", Fonts.Arial8, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "8X", Fonts.Arial8, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "10X", Fonts.Arial8, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "4X", Fonts.Arial8, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "11X", Fonts.Arial8, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "12X", Fonts.Arial8, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "9X", Fonts.Arial8, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "10X", Fonts.Arial8, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "9X", Fonts.Arial8, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "9X", Fonts.Arial8, Alignment.L, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "13X", Fonts.Arial8, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("p07", "3X", Fonts.Arial9, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p07 follows the p05 pattern of Add.MM.yy and numeric entries, but has 15X and 2Z in
            // the sixth and seventh places, where p05 has 20Z and 3Z. The rows p08, p18, p09, p10
            // and p11 repeat this exact p07 spec order, differing only in fonts, colours and
            // booleans.
            Rtf("p07", "3X", Fonts.Arial9, Alignment.R, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "4X", Fonts.Arial8, Alignment.C, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "Add.MM.yy", Fonts.Arial8, Alignment.L, true, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p07", "Add.MM.yy", Fonts.Arial8, Alignment.L, true, KnownColor.Black, KnownColor.Black,
                KnownColor.White);
            Rtf("p07", "15X", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "2Z", Fonts.Arial9, Alignment.L, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);
            Rtf("p07", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.Black,
                KnownColor.Black, KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("p08", "3X", Fonts.Arial9, Alignment.C, false, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            // p08 uses DarkCyan in both colour positions. Its boolean is false on the first six
            // entries and true from the 2Z entry through all eleven numeric ones. The rows p18,
            // p09, p10 and p11 share that split exactly.
            Rtf("p08", "3X", Fonts.Arial9, Alignment.R, false, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            Rtf("p08", "4X", Fonts.Arial9, Alignment.C, false, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            Rtf("p08", "Add.MM.yy", Fonts.Arial9, Alignment.L, false, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            Rtf("p08", "Add.MM.yy", Fonts.Arial9, Alignment.L, false, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            Rtf("p08", "15X", Fonts.Arial9, Alignment.L, false, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            Rtf("p08", "2Z", Fonts.Arial9, Alignment.L, true, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("p18", "3X", Fonts.Arial10, Alignment.C, false, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            // p18 keeps the p08 colours and boolean split but uses larger fonts: Arial10 on the
            // first, second, sixth and seventh entries and Arial9 elsewhere, including the numeric
            // patterns that p08 sets in Arial8. It is registered between p08 and p09 rather than
            // in name order.
            Rtf("p18", "3X", Fonts.Arial10, Alignment.R, false, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            Rtf("p18", "4X", Fonts.Arial9, Alignment.C, false, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            Rtf("p18", "Add.MM.yy", Fonts.Arial9, Alignment.L, false, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            Rtf("p18", "Add.MM.yy", Fonts.Arial9, Alignment.L, false, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            Rtf("p18", "15X", Fonts.Arial10, Alignment.L, false, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            Rtf("p18", "2Z", Fonts.Arial10, Alignment.L, true, KnownColor.DarkCyan, KnownColor.DarkCyan,
                KnownColor.White);
            Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);
            Rtf("p18", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.DarkCyan,
                KnownColor.DarkCyan, KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("p09", "3X", Fonts.Arial10Bold, Alignment.C, false, KnownColor.Indigo, KnownColor.Indigo,
                KnownColor.White);
            // p09 is the only row that is bold in every entry: Arial10Bold for the first five and
            // Arial9Bold for the rest, with Indigo in both colour positions.
            Rtf("p09", "3X", Fonts.Arial10Bold, Alignment.R, false, KnownColor.Indigo, KnownColor.Indigo,
                KnownColor.White);
            Rtf("p09", "4X", Fonts.Arial10Bold, Alignment.C, false, KnownColor.Indigo, KnownColor.Indigo,
                KnownColor.White);
            Rtf("p09", "Add.MM.yy", Fonts.Arial10Bold, Alignment.L, false, KnownColor.Indigo, KnownColor.Indigo,
                KnownColor.White);
            Rtf("p09", "Add.MM.yy", Fonts.Arial10Bold, Alignment.L, false, KnownColor.Indigo, KnownColor.Indigo,
                KnownColor.White);
            Rtf("p09", "15X", Fonts.Arial9Bold, Alignment.L, false, KnownColor.Indigo, KnownColor.Indigo,
                KnownColor.White);
            Rtf("p09", "2Z", Fonts.Arial9Bold, Alignment.L, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.C, true,
                KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.C, true,
                KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.C, true,
                KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.C, true,
                KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.C, true,
                KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.C, true,
                KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.C, true,
                KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.C, true,
                KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.C, true,
                KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.C, true,
                KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p09", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9Bold, Alignment.C, true,
                KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("p10", "3X", Fonts.Arial11, Alignment.C, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            // p10 and p11 register identical entry lists: Indigo, with Arial11 on the first,
            // second and sixth entries, Arial10 on the third to fifth and seventh, and Arial9 on
            // the numeric patterns. The two rows therefore differ only in the first number of
            // their FormatRow calls further down.
            Rtf("p10", "3X", Fonts.Arial11, Alignment.R, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "4X", Fonts.Arial10, Alignment.C, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "Add.MM.yy", Fonts.Arial10, Alignment.L, false, KnownColor.Indigo, KnownColor.Indigo,
                KnownColor.White);
            Rtf("p10", "Add.MM.yy", Fonts.Arial10, Alignment.L, false, KnownColor.Indigo, KnownColor.Indigo,
                KnownColor.White);
            Rtf("p10", "15X", Fonts.Arial11, Alignment.L, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "2Z", Fonts.Arial10, Alignment.L, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);

            //   Name Rows Row Span Total Bottom Font Color
            Rtf("p11", "3X", Fonts.Arial11, Alignment.C, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            // These entries match p10's one for one. Editing one here without the matching p10
            // entry makes the two rows look different, which is not the case now.
            Rtf("p11", "3X", Fonts.Arial11, Alignment.R, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "4X", Fonts.Arial10, Alignment.C, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "Add.MM.yy", Fonts.Arial10, Alignment.L, false, KnownColor.Indigo, KnownColor.Indigo,
                KnownColor.White);
            Rtf("p11", "Add.MM.yy", Fonts.Arial10, Alignment.L, false, KnownColor.Indigo, KnownColor.Indigo,
                KnownColor.White);
            Rtf("p11", "15X", Fonts.Arial11, Alignment.L, false, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "2Z", Fonts.Arial10, Alignment.L, true, KnownColor.Indigo, KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);
            Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.C, true, KnownColor.Indigo,
                KnownColor.Indigo, KnownColor.White);

            // MarginesInit and Skala are each called once, after every row's Rtf entries and
            // before any separator, FormatRow or border call. They take only literal numbers and
            // no row name.
            MarginesInit(1, 5, 5, 2);


            Skala(1, 80);

            // SeparatorBeforeFirstColumn is called only for x04 and p00, both times with false.
            // Each call sits just before the FormatRow calls of its own group of rows.
            SeparatorBeforeFirstColumn("x04", false);

            //   Name Format1
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01's range numbers 0 and 3 line up with the three x01 entries registered by Rtf
            // above. If x01 gains or loses an entry, these numbers should be checked against the
            // new count.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            // BottomBorder takes one more number than TopBorder, and that number is 0 in every
            // call here. For x01 the top border's last colour-side number is 4 and the bottom's is
            // 2, matching the fourth and fifth numbers of x01's FormatRow call. Every border pair
            // in Init keeps that same correspondence.
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 share the FormatRow numbers 0, 0, 5, 0, 0. The third number is 5 for
            // every x row and 0 for every p row.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // Like x02, x03 gets no border calls, so only x01 and x04 among the x rows carry
            // borders.
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);

            // x04's first and fifth numbers are 1 and 2. It has a bottom border with the same
            // numbers as x01's, but no top border.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // p00 gets this separator call but, unlike every other p row, no FormatRow or border
            // call.
            SeparatorBeforeFirstColumn("p00", false);

            //   Name Format1
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Every p row passes CourierNew12 and Black to FormatRow, independent of the fonts and
            // colours its Rtf entries chose. The fourth and fifth numbers are 2, 2 for every p row
            // except p05, p06 and p07, which use 1, 1.
            FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p05, p06 and p07 take 1, 1 for the fourth and fifth numbers. Their border calls
            // below use 1 as the matching number.
            FormatRow("p05", 4, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p07", 4, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            // p08 and p09 are the only p rows whose first FormatRow number is 0.
            FormatRow("p08", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p09", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p10", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The first number here, 1, is the only difference between p11 and p10 anywhere in
            // Init.
            FormatRow("p11", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p18", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // Border ranges take two forms. Rows p01, p03, p04, p10, p11 and p18, and the top
            // border of p06, use 0 and 18. Rows p02, p05, p07, p08 and p09 use 0 and 0. The value
            // 18 equals the number of Rtf entries of each row that uses it, apart from p06, which
            // has fourteen.
            TopBorder("p01", 0, 18, 1, 2, KnownColor.Black);
            BottomBorder("p01", 0, 18, 1, 2, 0, KnownColor.Black);

            // p02 uses the 0, 0 range form on both borders, where p01 and p03 around it use 0, 18.
            TopBorder("p02", 0, 0, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 0, 1, 2, 0, KnownColor.Black);

            // p03 and p04 are the only rows with 0 as the third border number; every other border
            // call passes 1 there.
            TopBorder("p03", 0, 18, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 18, 0, 2, 0, KnownColor.Black);

            TopBorder("p04", 0, 18, 0, 2, KnownColor.Black);
            BottomBorder("p04", 0, 18, 0, 2, 0, KnownColor.Black);

            // p05's borders pass 1 as the last colour-side number, matching its FormatRow fourth
            // and fifth numbers of 1, 1.
            TopBorder("p05", 0, 0, 1, 1, KnownColor.Black);
            BottomBorder("p05", 0, 0, 1, 1, 0, KnownColor.Black);

            // p06 is the only row whose top and bottom borders use different ranges: 0, 18 on top
            // and 0, 0 below.
            TopBorder("p06", 0, 18, 1, 1, KnownColor.Black);
            BottomBorder("p06", 0, 0, 1, 1, 0, KnownColor.Black);

            TopBorder("p07", 0, 0, 1, 1, KnownColor.Black);
            BottomBorder("p07", 0, 0, 1, 1, 0, KnownColor.Black);

            // p08 and p09 share the same border numbers, 0, 0, 1, 2. Those are also the border
            // numbers of p02.
            TopBorder("p08", 0, 0, 1, 2, KnownColor.Black);
            BottomBorder("p08", 0, 0, 1, 2, 0, KnownColor.Black);

            TopBorder("p09", 0, 0, 1, 2, KnownColor.Black);
            BottomBorder("p09", 0, 0, 1, 2, 0, KnownColor.Black);

            // p10, p11 and p18 end the border calls with identical numbers, 0, 18, 1, 2, the same
            // as p01.
            TopBorder("p10", 0, 18, 1, 2, KnownColor.Black);
            BottomBorder("p10", 0, 18, 1, 2, 0, KnownColor.Black);

            TopBorder("p11", 0, 18, 1, 2, KnownColor.Black);
            BottomBorder("p11", 0, 18, 1, 2, 0, KnownColor.Black);

            TopBorder("p18", 0, 18, 1, 2, KnownColor.Black);
            BottomBorder("p18", 0, 18, 1, 2, 0, KnownColor.Black);
        }
    }
}
