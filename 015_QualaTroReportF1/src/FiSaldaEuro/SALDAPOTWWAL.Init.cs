/*
 * Builds the fixed layout of one report: Init registers columns under short string keys, then
 * styles, separates, frames and sizes those rows and the page by calling ReportBase members. Each
 * Rtf call adds one column to the key named in its first argument, with a format pattern, a font,
 * an alignment and, on most calls, a trailing true. Every later call (FormatRow,
 * SeparatorBeforeFirstColumn, TopBorder, BottomBorder) names a key that the Rtf calls have already
 * set up, so the key strings must match exactly. Init takes no input and keeps no state of its
 * own.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSaldaEuro
{
    public partial class SALDAPOTWWAL : ReportBase
    {
        public override void Init()
        {
            ///.............1.........2.........3.........4.........5.........6.........7.........8.........9........10........11...............
            Rtf("p00", "4X", Fonts.Arial9, Alignment.middle_left);
            Rtf("p00", "19X", Fonts.Arial9, Alignment.middle_center, true);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.middle_center);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.middle_center, true);
            Rtf("p00", "18X", Fonts.Arial9, Alignment.middle_center, true);
            Rtf("p00", "4X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p00", "13X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p00", "3X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p00", "2X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p00", "7X", Fonts.Arial9, Alignment.middle_left, true);
            ///.............1.........2.........3.........4.........5.........6.........7.........8.........9........10........11...............
            Rtf("p21", "4X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "19X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "18X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "5X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "15X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "15X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "12X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "13X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "12X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "12X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "3X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "9X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "2X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p21", "7X", Fonts.Arial9, Alignment.middle_left, true);
            ///.............1.........2.........3.........4.........5.........6.........7.........8.........9........10........11...............
            Rtf("p22", "4X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "19X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "18X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "5X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "15X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "15X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "12X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "13X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "12X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "12X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "3X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "9X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "2X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p22", "7X", Fonts.Arial9, Alignment.middle_left, true);
            ///...............1.........2.........3.........4.........5.........6.........7.........8.........9........10........11...............
            Rtf("p01", "4X", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p01", "19X", Fonts.Arial9, Alignment.middle_center, true);
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.middle_left);
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p01", "21Z", Fonts.Arial9, Alignment.middle_center, true);
            Rtf("p01", "######", Fonts.Arial9, Alignment.middle_right, true);
            // In .NET custom numeric format syntax, the three semicolon-separated sections apply
            // to positive, negative and zero values. Under that syntax the spaces are literal
            // characters, not group separators. A zero would take the third section and print as a
            // single space.
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p01", "3X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p01", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p01", "2X", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p01", "##0.0000", Fonts.Arial9, Alignment.middle_right, true);
            ///...............1.........2.........3.........4.........5.........6.........7.........8.........9........10........11...............
            Rtf("p02", "4X", Fonts.Arial9, Alignment.middle_right);
            Rtf("p02", "19X", Fonts.Arial9, Alignment.middle_center);
            Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.middle_left);
            Rtf("p02", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p02", "16X", Fonts.Arial9, Alignment.middle_center, true);
            Rtf("p02", "######", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            ///...............1.........2.........3.........4.........5.........6.........7.........8.........9........10........11...............
            Rtf("p03", "4X", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p03", "19X", Fonts.Arial9, Alignment.middle_center, true);
            Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.middle_left);
            Rtf("p03", "Ayyyy.MM.dd", Fonts.Arial9, Alignment.middle_left, true);
            Rtf("p03", "16X", Fonts.Arial9, Alignment.middle_center, true);
            Rtf("p03", "######", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            Rtf("p03", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.middle_right, true);
            ///...............1.........2.........3.........4.........5.........6.........7.........8.........9........10........11...............
            Rtf("m01", "103X", Fonts.Verdana8_5, Alignment.middle_left);
            ///....1.........2.........3.........4.........5.........6.........7.........8.........9........10........11.........12.........13
            Rtf("e03", "3X", Fonts.Arial9, Alignment.middle_center);
            Rtf("e03", "22X", Fonts.Arial9, Alignment.middle_center);
            Rtf("e03", "69Y", Fonts.Arial11Bold, Alignment.middle_center);
            ///..1.........2.........3.........4.........5.........6.........7.........8.........9........10........11.........12.........13
            Rtf("k01", "16X", Fonts.Verdana9Bold, Alignment.middle_center);
            Rtf("k01", "9X", Fonts.Verdana9Bold, Alignment.middle_center);
            Rtf("k01", "53Y", Fonts.Verdana9Bold, Alignment.middle_center);
            ///..1.........2.........3.........4.........5.........6.........7.........8.........9........10........11.........12.........13
            Rtf("k02", "3X", Fonts.Verdana9, Alignment.middle_center);
            Rtf("k02", "20X", Fonts.Verdana9, Alignment.middle_center);
            Rtf("k02", "53Y", Fonts.Verdana9Bold, Alignment.middle_center);
            ///.1.........2.........3.........4.........5.........6.........7.........8.........9........10........11.........12.........13
            Rtf("n01", "53X", Fonts.Verdana9, Alignment.middle_center);
            Rtf("n02", "53X", Fonts.Verdana9Bold, Alignment.middle_center);
            ///...............1.........2.........3.........4.........5.........6.........7.........8.........9........10........11...............
            FormatRow("n01", 2, 0, 3, 3, 0, Fonts.CourierNew12);
            FormatRow("n02", 2, 0, 3, 3, 0, Fonts.CourierNew12);
            // SeparatorBeforeFirstColumn is called with false for n01, n02, p02, m01, e03, k01 and
            // k02. p00, p21, p22, p01 and p03 get no such call in Init.
            SeparatorBeforeFirstColumn("n01", false);
            SeparatorBeforeFirstColumn("n02", false);
            // These five page-level calls take only literal numbers or a boolean and name no row
            // key. That sets them apart from the row-keyed calls before and after them.
            Rozmiar(85, 0);
            MarginesInit(0, 5, 5, 10);
            Orientacja(true);
            Kopia(2);
            Skala(100, 90);
            SeparatorBeforeFirstColumn("p02", false);
            SeparatorBeforeFirstColumn("m01", false);
            SeparatorBeforeFirstColumn("e03", false);
            SeparatorBeforeFirstColumn("k01", false);
            SeparatorBeforeFirstColumn("k02", false);
            // These FormatRow calls come after all the Rtf registrations, as the earlier n01 and
            // n02 calls also do. The keys they name therefore already hold their columns.
            FormatRow("p21", 2, 0, 3, 3, 0, Fonts.CourierNew12);
            FormatRow("p22", 1, 0, 3, 0, 3, Fonts.CourierNew12);
            FormatRow("p01", 1, 0, 3, 3, 3, Fonts.CourierNew12);
            FormatRow("p02", 1, 0, 3, 3, 3, Fonts.CourierNew12);
            FormatRow("p03", 1, 0, 3, 3, 3, Fonts.CourierNew12);
            // p21's top border and p22's bottom border share the arguments 0, 16, 2 and 3. For the
            // sixteen-column rows, the 0 to 16 range matches their column count.
            TopBorder("p21", 0, 16, 2, 3);
            BottomBorder("p22", 0, 16, 2, 3, 0);
            // p01 gets both a top and a bottom border over 0 to 16. Its third argument is 0 on the
            // top border and 1 on the bottom, where the p21, p22 and p03 borders use 2.
            TopBorder("p01", 0, 16, 0, 3);
            BottomBorder("p01", 0, 16, 1, 3, 0);
            // p02 is the only row whose border range starts at 4 rather than 0. Both its top and
            // bottom borders run from 4 to 12, so the range begins after its first four columns.
            TopBorder("p02", 4, 12, 0, 3);
            BottomBorder("p02", 4, 12, 2, 3, 0);
            // p03 takes only a bottom border, with the same trailing arguments as p22's. No
            // TopBorder call names p03.
            BottomBorder("p03", 0, 16, 2, 3, 0);
        }
    }
}
