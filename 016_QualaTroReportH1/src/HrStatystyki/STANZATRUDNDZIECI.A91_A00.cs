/*
 * Builds a list of employees' children as of a reporting date. A91 sets the title, a date subtitle
 * and two heading rows. A00 resets counters and columns, fills in defaults for empty parameters,
 * runs step 90 and heading 91 with selekcja on, then clears t2 and t3 and sorts table t.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class STANZATRUDNDZIECI : ReportBase
    {

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Wykaz dzieci pracowników zatrudnionych";
            raport_selekcja = true;

            raport_nazwa_rm1 = "na dzień " + this.Format(datastan, "dd.MM.yyyy") + " r.";
            raport_nazwa_rm2 = "";

            RunAlgor("NAGLOWEK0", 0);
            // This row and the next form two-line column headings, so the matching entries of both
            // arrays line up by position.
            DruP(new string[] { "p01", "Lp.", "Nr   ", "Nazwisko i imię", "Nazwisko i imię", "Data     ", "Pesel", "Wiek    " });
            DruP(new string[] { "p02", "   ", "ewid.", " pracownika    ", "   dziecka     ", "urodzenia", "     ", "YY-MM-DD" });
        }

        public void A00()
        {
            old_prac = "";

            sort = Coalesce(sort, "");
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Numer ewidencyjny", true);
            ColumnHide("p02", "Nazwisko i imię pracownika", true);
            ColumnHide("p03", "Nazwisko i imię dziecka", true);
            ColumnHide("p04", "Data urodzenia", true);
            ColumnHide("p05", "Pesel", true);
            ColumnHide("p06", "Wiek", true);
           
            lp = 0;
            lp_sum = 0;

            // Both dates fall back to today's date when empty.
            if (IsEmpty(datastan))
                datastan = DataNowD();

            if (IsEmpty(datastand))
                datastand = DataNowD();

            if (IsEmpty(lata_od))
                lata_od = 0;

            // An empty age range becomes 0 to 100 years.
            if (IsEmpty(lata_do))
                lata_do = 100;

            // Selekcja is set only around step 90 and heading 91, then switched off again.
            selekcja = true;

            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;

            t2 = SqlZerujT(t2);
            t3 = SqlZerujT(t3);

            TOrder = Tabl(8);
            TKumul = Tabl(15, 0);

            SqlSorti("t", TOrder, TKumul);
        }
    }
}
