// C# raport
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrSlowniki
{
    /// <summary>
    /// Builds a four-column listing report on the ReportBase framework: it queries code, name, KZiS
    /// symbol and SOD code, prints two header lines, then prints one styled row per record. A00
    /// drives the setup: it declares the columns, sets the report name, loads the query through
    /// A90, calls Header with 91, and hands table 0 to SqlSorti under the name "t". A01 prints one
    /// row from the shared array t, and Init defines the fonts, colours, widths and borders for
    /// every row style that DruP and DruY use. The order of the four columns must match in the
    /// SELECT, the header lines, ColumnHide, the Rtf width lists and the t indexes.
    /// </summary>
    public class BHS10DRU : ReportBase
    {
        public void A90() // select
        {
            // Reads from the :select placeholder rather than a fixed table, and sorts by kod, so
            // rows come out in code order. The four selected fields become t[0] to t[3] in A01, in
            // this order.
            s1 = "SELECT kod,\r\n            \t\t\t  nazwa,\r\n            \t\t\t  kod_gus,\r\n            \t\t\t  kod_sod\r\n                   FROM :select\r\n                   ORDER BY kod";
            SqlSetCommand(s1);
            SqlOpenQuery(0, null);
            // Loads the open query into slot 0 under the "PK" name; A00 later passes Tabl(0), the
            // same index, to SqlSorti.
            DTVSqlLoad("PK", 0);
        }




        /// <summary>
        /// Sets the page flags and title, runs the shared NAGLOWEK0 algorithm with argument 0, and
        /// then emits the two column-header lines.
        /// </summary>
        public void A91() // naglow
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Wykaz stanowisk";
            raport_selekcja = true;
            // Both extra name lines are left empty, so only raport_nazwa is set as title text.
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);
            // Each header label is split across two lines, p21 on top and p22 below. For example,
            // "Symbol" over "KZiS" and "Kod" over "SOD". The four cells line up with the four data
            // columns.
            DruP("p21", "Kod", "Nazwa stanowiska", "Symbol", "Kod");
            // The blank first two cells keep the second line aligned under the "Kod" and "Nazwa
            // stanowiska" cells above.
            DruP("p22", "   ", "                ", "KZiS  ", "SOD");
        }






        public void A00() // body
        {
            // Declares the four output columns in query order; each call passes true.
            ColumnHide("p00", "Kod stanowiska", true);
            ColumnHide("p01", "Nazwa stanowiska", true);
            ColumnHide("p02", "Symbol KZiS", true);
            ColumnHide("p03", "Kod Sod", true);
            // Set before Header, which takes raport as its first argument.
            raport = "BHS10DRU";
            // The query is loaded here, before Tabl(0) is read for the ordering and totals tables.
            A90();
            Header(raport, 91);
            // The same table index feeds both TOrder and TKumul.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            // The name "t" matches the array that A01 reads each row from.
            SqlSorti("t", TOrder, TKumul);
        }

        public void A01() // run
        {
            // Prints one record in the p01 style: code, name, KZiS symbol, SOD code, in SELECT
            // order.
            DruY("p01", t[0], t[1], t[2], t[3]);
        }

        /// <summary>
        /// Each Rtf call adds one cell to a row style, so every style gets four cells with widths
        /// 12X, 55X, 8X and 8X matching the four columns. The two header styles, p21 and p22, use
        /// black text on white.
        /// </summary>
        public override void Init()
        {
            Rtf("p21", "12X", Fonts.CourierNew10, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "55X", Fonts.CourierNew10, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "8X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "8X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "12X", Fonts.CourierNew10, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "55X", Fonts.CourierNew10, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "8X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "8X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The p00 and P00 styles use red text; A01 itself prints only with p01.
            Rtf("p00", "12X", Fonts.CourierNew10, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "55X", Fonts.CourierNew10, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "8X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "8X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "12X", Fonts.CourierNew10, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "55X", Fonts.CourierNew10, Alignment.Middle, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "8X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "8X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p01", "12X", Fonts.CourierNew10, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "55Y", Fonts.CourierNew10, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "8X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "8X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "12X", Fonts.CourierNew10, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "55X", Fonts.CourierNew10, Alignment.Middle, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "8X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "8X", Fonts.CourierNew10, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The first numeric argument differs per style: 4 for p01, 0 for P01, 2 for p21 and 1
            // for p22.
            FormatRow("p01", 4, 0, 0, 0, 0, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("p01", 0, 4, 0, 0, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 4, 0, 0, 0, System.Drawing.KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("P01", 0, 4, 0, 0, System.Drawing.KnownColor.Black);
            BottomBorder("P01", 0, 4, 0, 0, 0, System.Drawing.KnownColor.Black);
            // The header rows pass 3 in two FormatRow positions and in the border calls, where the
            // data rows pass 0.
            FormatRow("p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("p21", 0, 4, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p21", 0, 4, 0, 3, 0, System.Drawing.KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("p22", 0, 4, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p22", 0, 4, 0, 3, 0, System.Drawing.KnownColor.Black);
        }
    }
}
