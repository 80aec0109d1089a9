/*
 * Builds a report listing tax offices ("Wykaz urzędów skarbowych") with six columns: order number,
 * office code, name, postal code, town and address. A90 sets and opens the SQL query sorted by
 * lporz. A91 sets the report options and prints a header two lines deep. A00 names the columns,
 * sets the report name, calls RunAlgor with 90 and Header with 91, then sorts the rows into t. A01
 * prints one row from t. Init gives each row key (p21, p22, p00, p01, P01) its widths, alignments
 * and colours.
 */
namespace QualaTro.Report.H1.HrSlowniki {
    using QualaTro.Algor;
    using System.Drawing;

    public class BHS12DRU : ReportBase {
        public void A90() {
            // A01 reads the columns by position, t[0] to t[5], in this order. Adding or reordering
            // a column here must be matched there, in the six labels of A91, in the ColumnHide
            // list of A00 and in the six Rtf entries for each row key in Init.
            base.s1 = " SELECT\r\n            \t\t\tlporz,\r\n            \t\t\tkod_us,\r\n            \t\t\tnazwa1,\r\n            \t\t\tkodpoczt,\r\n            \t\t\tmiejscowosc,\r\n            \t\t\tadres\r\n                   \tFROM :select\r\n            \t\tORDER BY lporz";
            SqlSetCommand(base.s1);
            base.SqlOpenQuery();
        }

        public void A91() {
            base.raport_strona = true;
            base.raport_move = true;
            base.raport_nazwa = "Wykaz urzędów skarbowych";
            base.raport_selekcja = true;
            base.raport_nazwa_rm1 = "";
            base.raport_nazwa_rm2 = "";
            base.RunAlgor("NAGLOWEK0", 0);
            // Each DruP array starts with the row key, followed by one label per column. p21 and
            // p22 print as two header lines, so a heading can be split between them, as with Kod
            // over US and Kod over pocztowy.
            base.DruP(new string[]
            {
                "p21",
                "Lp.",
                "Kod",
                "Nazwa",
                "Kod",
                "Miejscowość",
                "Adres"
            });
            // The space-only labels still fill every one of the six cells, so this line has as
            // many entries as p21.
            base.DruP(new string[]
            {
                "p22",
                "   ",
                "US ",
                "     ",
                "pocztowy",
                "           ",
                "     "
            });
        }

        public void A00() {
            // One call per column, p00 to p05, in the same order as the SELECT list, each with its
            // full caption.
            base.ColumnHide("p00", "Lp", true);
            base.ColumnHide("p01", "Kod urzędu skarbowego", true);
            base.ColumnHide("p02", "Nazwa", true);
            base.ColumnHide("p03", "Kod pocztowy", true);
            base.ColumnHide("p04", "Miejscowość", true);
            base.ColumnHide("p05", "Adres", true);
            base.p1 = 1;
            base.raport = "BHS12DRU";
            // 90 and 91 are the numbers of A90 and A91 in this class. Here RunAlgor with 90 comes
            // before Header with 91, and both come before the sort.
            RunAlgor(base.raport, 90);
            Header(base.raport, 91);
            // TOrder and TKumul are each built from the single value 0 and passed to SqlSorti with
            // the name t, the array that A01 reads.
            base.TOrder = base.Tabl(new object[]
            {
                0
            });
            base.TKumul = base.Tabl(new object[]
            {
                0
            });
            SqlSorti("t", base.TOrder, base.TKumul);
        }

        public void A01() {
            dynamic kodPocztowy = Substring(base.t[3], 0, 2) + "-" + Substring(base.t[3], 2, 3);
            // The values go to the p01 row style in the same order the query selects them. So
            // lporz lands in the 4X column and adres in the 30X column.
            DruY("p01", base.t[0], base.t[1], base.t[2], base.t[3], base.t[4], base.t[5]);
        }

        /// <summary>
        /// Each row key gets six Rtf calls, one per printed column, in the column order of the
        /// query. Their widths are 4, 4, 37, 6, 21 and 30. Numbers and codes are centred, the
        /// postal code is right-aligned, and the text columns are left-aligned.
        /// </summary>
        public override void Init() {
            base.Rtf("p21", "4X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            base.Rtf("p21", "4X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            base.Rtf("p21", "37X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            base.Rtf("p21", "6X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            base.Rtf("p21", "21X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            base.Rtf("p21", "30X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            base.Rtf("p22", "4X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            base.Rtf("p22", "4X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            base.Rtf("p22", "37X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            base.Rtf("p22", "6X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            base.Rtf("p22", "21X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            base.Rtf("p22", "30X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
            // p00 uses the same widths as the data rows but in red, and centres its first two
            // columns.
            base.Rtf("p00", "4X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "4X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "37X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "6X", Fonts.CourierNew9, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "21X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p00", "30X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            base.Rtf("p01", "4X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "4X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The name, town and address widths end in Y for p01, while P01 below uses X for the
            // same widths.
            base.Rtf("p01", "37Y", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "6X", Fonts.CourierNew9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "21Y", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "30Y", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "4X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "4X", Fonts.CourierNew9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "37X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "6X", Fonts.CourierNew9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "21X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "30X", Fonts.CourierNew9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Skala(1, 95);
            // Each data row key gets a FormatRow call, then a top and a bottom border, all with
            // the range 0 to 6. The data keys pass 2 in the last numeric places, where the header
            // keys p21 and p22 pass 1.
            this.FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p01", 0, 6, 0, 2, KnownColor.Black);
            this.BottomBorder("p01", 0, 6, 0, 2, 0, KnownColor.Black);
            this.FormatRow("P01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("P01", 0, 6, 0, 2, KnownColor.Black);
            this.BottomBorder("P01", 0, 6, 0, 2, 0, KnownColor.Black);
            // p21 passes 2 as its second FormatRow argument, where p22 and the data rows pass 1.
            this.FormatRow("p21", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p21", 0, 6, 0, 1, KnownColor.Black);
            this.BottomBorder("p21", 0, 6, 0, 1, 0, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p22", 0, 6, 0, 1, KnownColor.Black);
            this.BottomBorder("p22", 0, 6, 0, 1, 0, KnownColor.Black);
        }
    }
}
