/*
 * Sets up and prints a training report. A91 sets the report flags and name, runs one of two header
 * algorithms chosen by druk_stan, and prints a two-row column caption. A00 sets column visibility
 * and page orientation by the same flag, runs selection step 90 and header 91, then sorts the rows
 * into TOrder and TKumul.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBadaniaBhp
{
    public partial class SZKOLBHP : ReportBase
    {
        public void A91()
        {
            {
                raport_strona = true;
                raport_move = true;
                raport_nazwa = "Szkolenia BHP";
                raport_selekcja = true;
                raport_nazwa_rm1 = "";
                raport_nazwa_rm2 = "";
            }

            if (druk_stan)
            {
                RunAlgor("NAGLOWEK1");
            }
            else
            {
                RunAlgor("NAGLOWEK0");
            }

            // The p21 and p22 rows form one caption, matched by position, so "Data" above
            // "ostatnia" heads one column.
            DruP("p21", "Lp.", "   ", "Numer", "Dział", "Miejsce", "Nazwisko i imię", "Rodzaj", "Data    ", "szkolenia", "Opis", "Stanowisko", "Data");
            DruP("p22", "   ", "Kat", "     ", "     ", "pracy  ", "               ", "       ", "ostatnia", "kolejna  ", "    ", "         ", "urodzenia");
        }

        public void A00()
        {
            // Columns p00 to p09 get the same call in both modes; only p10 and p11 change with
            // druk_stan.
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "Kategoria", true);
            ColumnHide("p02", "Numer", true);
            ColumnHide("p03", "Dział", true);
            ColumnHide("p04", "Miejsce pracy", true);
            ColumnHide("p05", "Nazwisko i imię", true);
            ColumnHide("p06", "Rodzaj", true);
            ColumnHide("p07", "Data szkolenia", true);
            ColumnHide("p08", "Data kolejnego", true);
            ColumnHide("p09", "Opis", true);

            if (druk_stan)
            {
                Orientacja(1);
                ColumnHide("p10,P10", "Stanowisko", true);
                ColumnHide("p11,P11", "Data urodzenia", true);
            }
            else
            {
                Orientacja(0);
                ColumnHide("p10,P10", "Stanowisko", false);
                ColumnHide("p11,P11", "Data urodzenia", false);
            }

            p = 0;
            // "><><" is a marker: the closing p03 row prints only if dzial no longer holds it
            // after sorting.
            dzial = "><><";

            // selekcja stays true only while step 90 and header 91 run.
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            selekcja = false;
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti("t", TOrder, TKumul);

            if (!IsEmpty(sort) && sort == "D" && dzial != "><><")
            {
                DruP("p03", "", "", "", dzial, "", "", "", "", "", "", "", "");
            }
        }
    }
}
