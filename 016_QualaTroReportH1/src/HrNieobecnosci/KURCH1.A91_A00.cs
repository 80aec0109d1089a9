/*
 * Sets up the employee absence report: A91 fills the report flags, two period labels and a two-row
 * column header, and A00 registers eleven data columns, resets the counters, runs the selection
 * step and then sorts table t.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    /// <summary>    ///   RAPORT KURCH1 - Kartoteka nieobecności pracownika  ///
    /// </summary>
    public partial class KURCH1 : ReportBase
    {
        /// <summary>
        ///    inicjalizacja raportu (algorytm A91)
        /// </summary>
        public void A91()
        {

            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Nieobecności";
            raport_selekcja = true;
            // The two labels come from separate month/year pairs, mcKala/rokKala and
            // mcKalb/rokKalb.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = MiesiacRok(mcKalb, rokKalb);

            RunAlgor("NAGLOWEK0", 0); // sekcja naglowek0

            // Each caption here continues in the same position of p22, so "Data" over "od" and
            // "Dni " over "kal." read as one two-line heading.
            DruP("p21", "Lp.", "Numer", "Nazwisko i imię", "Dział", "Kod", "Data", "  ", "Dni ", "Dni ", "Godz.", "Min.");
            DruP("p22", "   ", "     ", "               ", "     ", "   ", "od  ", "do", "kal.", "rob.", "rob. ", "rob.");
        }


        public void A00()
        {

            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Numer", true);
            ColumnHide("p02", "Nazwisko i imię", true);
            ColumnHide("p03", "Dział", true);
            ColumnHide("p04", "Kod urlopu", true);
            ColumnHide("p05", "Data od", true);
            ColumnHide("p06", "Data do", true);
            ColumnHide("p07", "Dni kalendarzowe", true);
            ColumnHide("p08", "Dni robocze", true);
            ColumnHide("p09", "Godziny robocze", true);
            ColumnHide("p10", "Minuty robocze", true);

            p = 0;
            lp = 0;
            tab_r = Tabl("", "", 0, 0, 0, 0, "", "", 0, 0, 0, 0);
            // selekcja stays true only around the raportShort calls with 90 and 91, then drops
            // back to false.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;

            // t2 is zeroed before SqlSorti sorts t using the order and accumulation tables built
            // next.
            t2 = SqlZerujT(t2);
            TOrder = Tabl(12);
            TKumul = Tabl(50, 0);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
