/*
 * Builds the print layout of one report on top of ReportBase, with no data read or printed here.
 * The Rtf calls declare named rows, each an ordered list of fields with a width code or number
 * pattern, a font, an alignment and optional flag and colour arguments. Page margins, orientation
 * and scale are set next, then per-row options and the horizontal lines drawn above and below
 * rows. Every step only records settings through inherited helpers, and string keys such as "p03"
 * link later calls to the rows declared first. Rows p00 to p06, p10 and p11 each get 18 fields,
 * and p07 gets 20.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.KsDokKsiegoweWal
{
    public partial class BKR01WDRU : ReportBase
    {
        /// <summary>
        /// The calls run top to bottom, so within one key the fields are registered in the order
        /// written, and that order alone decides each field's slot in the row. Inserting, removing
        /// or swapping an Rtf line moves every later field of that row. The numeric ranges in the
        /// border calls at the end may then point at different fields. Row keys are plain strings
        /// checked nowhere in this method, so a key mistyped in a later call names a row that has
        /// no fields declared here.
        /// </summary>
        public override void Init()
        {
            //
            // Definicja wierszy (obszarów) wydruku.
            //
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Right);
            // p00 holds plain right-aligned Arial8 fields only, with no number pattern. Its widths
            // start 4X, 3X, 12X and end with 6X, so its shape differs from p01 and p02.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Right);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Right);
            Rtf("p00", "16X", Fonts.Arial8, Alignment.Right);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Right);
            Rtf("p00", "19X", Fonts.Arial8, Alignment.Right);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Right);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Right);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Right);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Right);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Right);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Right);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Right);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Right);
            // Fields 15 to 17 pass false and KnownColor.Black explicitly. Every other row also
            // ends with a three-field block that passes these two arguments, followed by one last
            // field.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Right);

            // p01 and p02 are declared identically, field for field and width for width. The only
            // difference between them in this method is the second argument of their FormatRow
            // calls, 2 for p01 and 1 for p02.
            Rtf("p01", "2X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "16X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Right);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Right);

            Rtf("p02", "2X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "16X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "19X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "8X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "13X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.Right);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p02", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.Right);

            // p03 is the first row with number patterns, on fields 11 to 14. Its alignment is
            // mixed: Left, Right and Justify for the leading text fields, and Center for the
            // amounts and the final 11X field.
            Rtf("p03", "2X", Fonts.Arial8, Alignment.Left);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Right);
            Rtf("p03", "9X", Fonts.Arial8, Alignment.Justify);
            // Fields 4 and 6 use Z-suffixed width codes and CourierNew8, a fixed-pitch font, while
            // the rest of the row uses Arial8.
            Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.Left);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.Right);
            Rtf("p03", "19Z", Fonts.CourierNew8, Alignment.Left);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Right);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Right);
            Rtf("p03", "6X", Fonts.Arial8, Alignment.Left);
            Rtf("p03", "13X", Fonts.Arial8, Alignment.Left);
            // The braced pattern has three sections split by semicolons, read as a .NET custom
            // numeric format: positive, negative with a leading minus, and zero. The zero section
            // is a single space, so a zero amount prints blank instead of 0.00. For example, -12.3
            // takes the second section and comes out with a minus and two decimals, 12.30.
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p03", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            Rtf("p03", "11X", Fonts.Arial8, Alignment.Center);

            // p04 has the shape of p03, but fields 4 and 6 are plain X widths in Arial8. It also
            // passes false and Black on its first eight fields, and uses Arial8Bold for field 10
            // and all four amounts. These bold fields are the ones its border range 9 to 14
            // covers.
            Rtf("p04", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p04", "9X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black);
            Rtf("p04", "16X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            Rtf("p04", "19X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p04", "8X", Fonts.Arial8, Alignment.Right);
            Rtf("p04", "13X", Fonts.Arial8Bold, Alignment.Right);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Center);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Center);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Center);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8Bold, Alignment.Center);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p04", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            Rtf("p04", "11X", Fonts.Arial8, Alignment.Center);

            // p05 follows p03 but swaps the fonts on fields 4 and 6: 19Z is in Arial8 and 20Z in
            // CourierNew8. Two extra patterns appear near its end.
            Rtf("p05", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Right);
            Rtf("p05", "9X", Fonts.Arial8, Alignment.Justify);
            Rtf("p05", "19Z", Fonts.Arial8, Alignment.Left);
            Rtf("p05", "7X", Fonts.Arial8, Alignment.Right);
            Rtf("p05", "20Z", Fonts.CourierNew8, Alignment.Left);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Right);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Right);
            Rtf("p05", "8X", Fonts.Arial8, Alignment.Left);
            Rtf("p05", "13X", Fonts.Arial8, Alignment.Left);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center);
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            // The integer pattern has no decimal part, and its zero section is again a space. So 0
            // prints blank, and -7 takes the middle section and prints with a leading minus.
            Rtf("p05", "{##########;-##########; }", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p05", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            // The last field keeps six decimals, so 0.5 is written with the fraction 500000. Zero
            // again falls to the space section and prints blank.
            Rtf("p05", "{######## ### ##0.000000;-######## ### ##0.000000; }", Fonts.Arial8, Alignment.Center);

            // p06 sets Arial10 on its first 14 fields and Arial8 on the last four, and passes
            // false and Black on all 18. Field 10 is 31X wide, and fields 11 to 14 are plain 11X
            // text, not amount patterns. This row's FormatRow call passes 0 as the second
            // argument.
            Rtf("p06", "2X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "3X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "10X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "15X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "7X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "19X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "3X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "3X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "8X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "31X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "11X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "11X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "11X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "11X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            Rtf("p06", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p06", "9X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            Rtf("p06", "11X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black);

            // p07 is the only row with 20 fields. After its 11X tenth field come a centred 15X and
            // a right-aligned 14X, then the usual four 11X fields. Its first field is 3X and
            // left-aligned, where the other rows start with 2X or 4X.
            Rtf("p07", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p07", "9X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black);
            Rtf("p07", "19Z", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            Rtf("p07", "7X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p07", "20Z", Fonts.CourierNew8, Alignment.Left, false, KnownColor.Black);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            // Field 9 and the centred 15X and right 14X fields omit the flag and colour arguments,
            // unlike most of this row.
            Rtf("p07", "8X", Fonts.Arial8, Alignment.Left);
            Rtf("p07", "11X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black);
            Rtf("p07", "15X", Fonts.Arial8, Alignment.Center);
            Rtf("p07", "14X", Fonts.Arial8, Alignment.Right);
            Rtf("p07", "11X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p07", "11X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p07", "11X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p07", "11X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p07", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p07", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p07", "11X", Fonts.Arial8, Alignment.Right);

            // p10 and p11 pass true and KnownColor.CadetBlue twice on their first 14 fields,
            // including the four amount patterns. Their last four fields return to false with
            // Black, or to the defaults. Neither row is given separator, FormatRow or border
            // settings in this method.
            Rtf("p10", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "16X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p10", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p10", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p10", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p10", "11X", Fonts.Arial8, Alignment.Right);

            // p11 repeats p10 except for three alignments. Its first field is Right rather than
            // Left, and fields 5 and 6 are Left rather than Right.
            Rtf("p11", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "9X", Fonts.Arial8, Alignment.Justify, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "16X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "7X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "19X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Center, true, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p11", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black);
            Rtf("p11", "11X", Fonts.Arial8, Alignment.Right);

            // Page-wide settings are applied once, after every row has its fields and before the
            // per-row options. They use no row key, so moving them does not change which row an
            // option applies to.
            MarginesInit(1, 4, 4, 2);
            Orientacja(true);
            Skala(1, 90);
            //
            // Parametry wierszy (obszarów) wydruku.
            //
            SeparatorBeforeFirstColumn("p00", false);
            // Only p00, p04, p06 and p07 receive this call with false. p01, p02, p03, p05, p10 and
            // p11 get no call here and keep whatever ReportBase uses otherwise.
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p06", false);
            SeparatorBeforeFirstColumn("p07", false);
            // FormatRow is called for p01 to p07 with identical arguments except the second. That
            // value is 2 for p01, 1 for p02, 0 for p06 and 4 for p03, p04, p05 and p07. p00, p10
            // and p11 are not formatted here.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p07", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            //
            // Tabela mówiąca, które linie poziome i w jakich wierszach rysowane są na górze, którymi na dole
            // strony.
            //
            //   col sp ep row type color
            TopBorder("p07",9, 12, 0, 2, KnownColor.Black);
            // Each TopBorder is followed by a BottomBorder for the same row with the same four
            // leading numbers. BottomBorder adds one more value, 0, before the colour. Change a
            // pair together so the lines above and below a row stay matched.
            BottomBorder("p07",9, 12, 0, 2, 0, KnownColor.Black);
            // p01 and p02 use the range 0 to 18 with 2 as the third number, while p03, p05 and p06
            // use 0 to 18 with 0. p04 (9 to 14) and p07 (9 to 12) get narrower ranges. p00, p10
            // and p11 get no lines at all.
            TopBorder("p01",0, 18, 2, 2, KnownColor.Black);
            BottomBorder("p01",0, 18, 2, 2, 0, KnownColor.Black);
            TopBorder("p02",0, 18, 2, 2, KnownColor.Black);
            BottomBorder("p02",0, 18, 2, 2, 0, KnownColor.Black);
            TopBorder("p03",0, 18, 0, 2, KnownColor.Black);
            BottomBorder("p03",0, 18, 0, 2, 0, KnownColor.Black);
            TopBorder("p04",9, 14, 0, 2, KnownColor.Black);
            BottomBorder("p04",9, 14, 0, 2, 0, KnownColor.Black);
            TopBorder("p05",0, 18, 0, 2, KnownColor.Black);
            BottomBorder("p05",0, 18, 0, 2, 0, KnownColor.Black);
            TopBorder("p06",0, 18, 0, 2, KnownColor.Black);
            BottomBorder("p06",0, 18, 0, 2, 0, KnownColor.Black);
          }
    }
}
