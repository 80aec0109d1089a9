/*
 * Sets up the layout of the SALDAPOTW0 report by calling inherited ReportBase helpers, and prints
 * nothing itself. First, under short string row keys, it lists column specs for each kind of row:
 * a width or format pattern, a font, an alignment and a flag. Then it sets FormatRow, border and
 * separator options on some of those keys, plus a few page-level settings. Every key is given its
 * Rtf column specs before any later call names it. Keys that differ only in letter case, such as
 * w00 and W00, are registered and styled as separate rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSalda
 {
    public partial class SALDAPOTW0 : ReportBase
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so all of its effect goes through the base-class
        /// helpers; a second run would repeat every call.
        /// </summary>
        public override void Init()
        {
            // nagłówki stron
            Rtf("p00", "4X", Fonts.Arial9, Alignment.Right, false);
            // Page header row p00 has nine Arial 9 columns with widths 4, 19, 9, 9, 20, 5, 15, 15
            // and 12. Only the first and third pass false as the last argument.
            Rtf("p00", "19X", Fonts.Arial9, Alignment.Left, true);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, false);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.Left, true);
            Rtf("p00", "20X", Fonts.Arial9, Alignment.Left, true);
            Rtf("p00", "5X", Fonts.Arial9, Alignment.Right, true);
            Rtf("p00", "15X", Fonts.Arial9, Alignment.Right, true);
            Rtf("p00", "15X", Fonts.Arial9, Alignment.Right, true);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.Right, true);

            // nagłowki 1
            Rtf("p21", "4X", Fonts.Verdana9, Alignment.Right, true);
            // p21 and p22 have identical lists of nine right-aligned Verdana 9 columns. Their last
            // three widths are 15, 12 and 11, where p00 ends with 15, 15 and 12, so these header
            // rows do not mirror p00 column for column.
            Rtf("p21", "19X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p21", "9X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p21", "9X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p21", "20X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p21", "5X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p21", "15X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p21", "12X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p21", "11X", Fonts.Verdana9, Alignment.Right, true);

            // nagłówki 2
            Rtf("p22", "4X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p22", "19X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p22", "9X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p22", "9X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p22", "20X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p22", "5X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p22", "15X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p22", "12X", Fonts.Verdana9, Alignment.Right, true);
            Rtf("p22", "11X", Fonts.Verdana9, Alignment.Right, true);


            // dane 1
            Rtf("p01", "4X", Fonts.Arial9, Alignment.Justify, true);
            // Data row p01 has nine columns: two text columns, two date columns, an 18-wide text
            // column, a ###### pattern, two braced amount patterns and a plain amount. That is the
            // same count as the header rows.
            Rtf("p01", "19X", Fonts.Arial9, Alignment.Left, true);
            // In p01, p02 and p03 alike, the two date columns share the Ayyyy.MM.dd pattern, but
            // only the second passes true.
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, false);
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true);
            Rtf("p01", "18X", Fonts.Arial9, Alignment.Left, true);
            Rtf("p01", "######", Fonts.Arial9, Alignment.Justify, true);
            // Inside the braces, semicolons split the pattern into sections for positive, negative
            // and zero values, as in .NET custom numeric formats. Here the zero section is a
            // single space.
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true);
            // This last amount pattern has a single section and no spaces, so unlike the braced
            // columns it has no separate zero section.
            Rtf("p01", "#########0.00", Fonts.Arial9, Alignment.Justify, true);

            // dane 2
            Rtf("p02", "4X", Fonts.Arial9, Alignment.Justify, false);
            // p02 repeats p01 except in two ways. Its first two columns also pass false, and its
            // braced patterns end in an empty zero section instead of a space.
            Rtf("p02", "19X", Fonts.Arial9, Alignment.Left, false);
            Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, false);
            Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true);
            Rtf("p02", "18X", Fonts.Arial9, Alignment.Left, true);
            Rtf("p02", "######", Fonts.Arial9, Alignment.Justify, true);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00;}", Fonts.Arial9, Alignment.Justify, true);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00;}", Fonts.Arial9, Alignment.Justify, true);
            Rtf("p02", "#########0.00", Fonts.Arial9, Alignment.Justify, true);

            // dane 3
            Rtf("p03", "4X", Fonts.Arial9, Alignment.Justify, true);
            // p03 matches p01 in every column spec. The two rows differ only in the border calls
            // further down.
            Rtf("p03", "19X", Fonts.Arial9, Alignment.Left, true);
            Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, false);
            Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.Right, true);
            Rtf("p03", "18X", Fonts.Arial9, Alignment.Left, true);
            Rtf("p03", "######", Fonts.Arial9, Alignment.Justify, true);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Justify, true);
            Rtf("p03", "#########0.00", Fonts.Arial9, Alignment.Justify, true);

            // m01
            Rtf("m01", "90X", Fonts.Verdana8_5, Alignment.Right, false);

            // dane analizy
            Rtf("e03", "8X", Fonts.Arial10, Alignment.Left, false);
            // e03, k01 and k02 each have three columns ending in a Y-suffixed spec. Bold falls on
            // the third column only for e03 and k02, and on all three for k01.
            Rtf("e03", "9X", Fonts.Arial10, Alignment.Left, false);
            Rtf("e03", "68Y", Fonts.Arial10Bold, Alignment.Left, false);


            // k01
            Rtf("k01", "11X", Fonts.Verdana9Bold, Alignment.Left, false);
            Rtf("k01", "9X", Fonts.Verdana9Bold, Alignment.Left, false);
            Rtf("k01", "48Y", Fonts.Verdana9Bold, Alignment.Left, false);

            // k02
            Rtf("k02", "4X", Fonts.Verdana9, Alignment.Left, false);
            Rtf("k02", "16X", Fonts.Verdana9, Alignment.Left, false);
            Rtf("k02", "53Y", Fonts.Verdana9Bold, Alignment.Left, false);



            // w00
            Rtf("w00", "10X", Fonts.Arial9, Alignment.Left, false);
            // w00 has seven columns with the 44Y spec third, and all of them pass false. Only the
            // fourth to sixth columns are centred.
            Rtf("w00", "7X", Fonts.Arial9, Alignment.Left, false);
            Rtf("w00", "44Y", Fonts.Arial9, Alignment.Left, false);
            Rtf("w00", "4X", Fonts.Arial9, Alignment.Center, false);
            Rtf("w00", "9X", Fonts.Arial9, Alignment.Center, false);
            Rtf("w00", "9X", Fonts.Arial9, Alignment.Center, false);
            Rtf("w00", "16X", Fonts.Arial9, Alignment.Left, false);

            // w21
            Rtf("w21", "10X", Fonts.Arial9, Alignment.Right, true);
            // w21 and w22 are identical. They are right-aligned except for a centred fourth column
            // and a left-aligned seventh, and only the 44Y column passes false. Their fifth column
            // is 10 wide where w00 and w01 use 9.
            Rtf("w21", "7X", Fonts.Arial9, Alignment.Right, true);
            Rtf("w21", "44Y", Fonts.Arial9, Alignment.Right, false);
            Rtf("w21", "4X", Fonts.Arial9, Alignment.Center, true);
            Rtf("w21", "10X", Fonts.Arial9, Alignment.Right, true);
            Rtf("w21", "9X", Fonts.Arial9, Alignment.Right, true);
            Rtf("w21", "16X", Fonts.Arial9, Alignment.Left, true);

            // w22
            Rtf("w22", "10X", Fonts.Arial9, Alignment.Right, true);
            Rtf("w22", "7X", Fonts.Arial9, Alignment.Right, true);
            Rtf("w22", "44Y", Fonts.Arial9, Alignment.Right, false);
            Rtf("w22", "4X", Fonts.Arial9, Alignment.Center, true);
            Rtf("w22", "10X", Fonts.Arial9, Alignment.Right, true);
            Rtf("w22", "9X", Fonts.Arial9, Alignment.Right, true);
            Rtf("w22", "16X", Fonts.Arial9, Alignment.Left, true);


            // w01
            Rtf("w01", "10X", Fonts.Arial9Bold, Alignment.Left, false);
            // w01 is the Arial 9 Bold counterpart of w00. Its sixth and seventh widths are 8 and
            // 15 instead of 9 and 16, and its last four columns pass true.
            Rtf("w01", "7X", Fonts.Arial9Bold, Alignment.Left, false);
            Rtf("w01", "44Y", Fonts.Arial9Bold, Alignment.Left, false);
            Rtf("w01", "4X", Fonts.Arial9Bold, Alignment.Center, true);
            Rtf("w01", "9X", Fonts.Arial9Bold, Alignment.Center, true);
            Rtf("w01", "8X", Fonts.Arial9Bold, Alignment.Center, true);
            Rtf("w01", "15X", Fonts.Arial9Bold, Alignment.Left, true);


            //    W0  //
            // w00
            Rtf("W00", "10X", Fonts.Arial9, Alignment.Left, false);
            // W00 and W01 repeat the w00 and w01 column lists exactly under upper-case keys. Later
            // calls treat them separately: W00 gets its own separator call, and W01 gets its own
            // FormatRow and border arguments.
            Rtf("W00", "7X", Fonts.Arial9, Alignment.Left, false);
            Rtf("W00", "44Y", Fonts.Arial9, Alignment.Left, false);
            Rtf("W00", "4X", Fonts.Arial9, Alignment.Center, false);
            Rtf("W00", "9X", Fonts.Arial9, Alignment.Center, false);
            Rtf("W00", "9X", Fonts.Arial9, Alignment.Center, false);
            Rtf("W00", "16X", Fonts.Arial9, Alignment.Left, false);

            // w01
            Rtf("W01", "10X", Fonts.Arial9Bold, Alignment.Left, false);
            Rtf("W01", "7X", Fonts.Arial9Bold, Alignment.Left, false);
            Rtf("W01", "44Y", Fonts.Arial9Bold, Alignment.Left, false);
            Rtf("W01", "4X", Fonts.Arial9Bold, Alignment.Center, true);
            Rtf("W01", "9X", Fonts.Arial9Bold, Alignment.Center, true);
            Rtf("W01", "8X", Fonts.Arial9Bold, Alignment.Center, true);
            Rtf("W01", "15X", Fonts.Arial9Bold, Alignment.Left, true);

            // N01
            Rtf("n01", "53X", Fonts.Verdana9, Alignment.Left, false);

            // N02
            Rtf("n02", "53X", Fonts.Verdana9Bold, Alignment.Left, false);




            // n01 and n02 are single 53X columns in plain and bold Verdana 9. They get identical
            // FormatRow and separator settings before the page-level calls, while every other
            // keyed FormatRow comes after them.
            FormatRow("n01", 2, 0, 3, 3, 0, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("n02", 2, 0, 3, 3, 0, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            SeparatorBeforeFirstColumn("n01", false);
            SeparatorBeforeFirstColumn("n02", false);
            // These five calls name no row key, unlike every other call in Init.
            Rozmiar(0, 0);
            MarginesInit(1, 5, 5, 10);
            Orientacja(false);
            Kopia(2);
            Skala(100, 100);


            // Only p02 and the m01, e03, k01, k02, w00 and W00 rows get this call among the rows
            // set up below. p00, p21, p22, p01, p03, w21, w22, w01, W01 and the upper-case W01
            // receive none.
            SeparatorBeforeFirstColumn("p02", false);
            SeparatorBeforeFirstColumn("m01", false);
            SeparatorBeforeFirstColumn("e03", false);
            SeparatorBeforeFirstColumn("k01", false);
            SeparatorBeforeFirstColumn("k02", false);
            SeparatorBeforeFirstColumn("w00", false);
            SeparatorBeforeFirstColumn("W00", false);

            // p21 and p22 share column specs but get separate FormatRow numbers, so changing one
            // header's formatting leaves the other as it is.
            FormatRow("p21", 2, 0, 3, 3, 0, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p22", 1, 0, 3, 0, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);

            // The three data rows share one FormatRow setting. What sets them apart is the column
            // specs above and the borders below.
            FormatRow("p01", 1, 0, 3, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 3, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p03", 1, 0, 3, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);

            // The header pair is bordered as a unit: p21 takes only a top border and p22 only a
            // bottom border, both with the numbers 0, 9, 2, 3.
            TopBorder("p21", 0, 9, 2, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p22", 0, 9, 2, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p01", 0, 9, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 9, 1, 3, 0, System.Drawing.KnownColor.Black);
            // p02 is the only data row whose borders start from 4 instead of 0. p03 has a bottom
            // border only, passing 2 where p01 and p02 pass 1.
            TopBorder("p02", 4, 9, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 4, 9, 1, 3, 0, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 9, 2, 3, 0, System.Drawing.KnownColor.Black);

            // w21, w22 and w01 share the FormatRow tail 0, 0, 1, 2. They differ only in the first
            // number: 2 for w21 and 1 for the other two.
            FormatRow("w21", 2, 0, 0, 1, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("w22", 1, 0, 0, 1, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("w01", 1, 0, 0, 1, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // Each w row takes both borders with 7 as the second number, matching the seven
            // columns each w row registers. Only w01's bottom border passes 15 where w21 and w22
            // pass 0.
            TopBorder("w01", 0, 7, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("w01", 0, 7, 1, 2, 15, System.Drawing.KnownColor.Black);
            TopBorder("w21", 0, 7, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("w21", 0, 7, 1, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("w22", 0, 7, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("w22", 0, 7, 1, 2, 0, System.Drawing.KnownColor.Black);

            // W01 differs from w01 by passing 0 as the first FormatRow number and 1 as the first
            // BottomBorder number. Its top border matches w01 exactly.
            FormatRow("W01", 0, 0, 0, 1, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("W01", 0, 7, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("W01", 1, 7, 1, 2, 15, System.Drawing.KnownColor.Black);
        }
    }
}
