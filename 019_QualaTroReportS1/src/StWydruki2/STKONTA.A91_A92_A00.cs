/*
 * Configures and opens a cost-account listing report. A00 normalises its parameters and sets up
 * the columns. It then runs algorithm STKONTA 91 once with selekcja raised and registers 91 and 92
 * as header and footer. Finally it clears the working tables and opens the SQL query. A91 fills
 * the titles and two column-header rows; A92 does nothing.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class STKONTA :ReportBase
    {

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie kont kosztowych";
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0", 0);
            DruP("p01", "Numer\t\t", "Gr.", "Nazwa", "Konto", "Amortyzacja ", "Amortyzacja", "Procent", "");
            DruP("p02", "inwentarzowy", "", "      ", "księgowe      ", "m-c", "roczna", "      ", "");
        }
        public void A92()
        {
        }
        public void A00()
        {
            keyT = Coalesce(keyT, "");
            typ = Coalesce(typ, "");
            // An empty an defaults to true and an empty zero to false, so the column-0 check below
            // sees a definite value.
            an = (IsEmpty(an)) ? true : an;
            zero = (IsEmpty(zero)) ? false : zero;
            FormatDruk("p03", an);
            ColumnHide("p", 7);
            if (!(an)) ColumnHide("p", 0);
            lp = 0; lg = 0; lp_2 = 0; kwota = 0;
            A90();
            licznik = 0; r_pln = 0; selekcja = true;
            // selekcja is true only for this call and reset straight after.
            RunAlgor("STKONTA", 91);
            selekcja = false;
            Header("STKONTA", 91);
            Footer("STKONTA", 92);
            t1 = SqlZerujT(t1);
            tab = SqlZerujT(tab);
            tap = SqlZerujT(tap);
            kwota = 0;
            kwotar = 0;

            TOrder = Tabl(0);
            TKumul = Tabl(51, 1, 0);
            // Sorts t1 by the TOrder list and accumulates per TKumul.
            SqlSorti("t1", TOrder, TKumul);
            SqlSetCommand(" set local enable_nestloop to true; ", 0);
            SqlOpenDml();
        }

    }

}
