/*
 * Sets up and prints the head of a transaction listing. A00 resets the flags, counters and decimal
 * totals, runs step 90, clears table t2, calls Header for step 91 and sorts table t by the order
 * from Tabl(21). A91 sets the title and page options and prints the criteria and the NAGLOWEK0
 * step. It then prints two column heading rows and, when fl_nag is set, a carried-over row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.SyreRen
{
    public partial class SIKF06 : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie transakcji";
            // A00 sets f12 to 1, so firm REA gets this title unless f12 is changed in between.
            if (idfirm == "REA" && f12 == 1)
            {
                raport_nazwa = "Unsettled transaction \\Zestawienie transakcji\\ ";
            }
            raport_nazwa_rm1 = MiesiacRok(mcKal, rokKal);
            raport_nazwa_rm2 = "";
            Draw("STR", Kryteria, "Verdana", 11, 1, 0, 0, 0, 50, 28, 0);

            raport_selekcja = true;
            RunAlgor("NAGLOWEK0", 0);

            selekcja = false;

            LineMove(1, 3);
            DruP("p21", "Data", "Numer", "Projekt", "Zamówienie", "Termin", "Dni", "Kwota", "Kwota");
            DruP("p22", "fakt/zapł", "faktury", "", "", "płatności", "Zwł", "faktury", "zapłaty");
            if (fl_nag)
            {
                // The carried-over row prints only when at least one of the three totals is
                // non-zero; for example ko_f = 0, ko_z = 12.50 and ko_o = 0 prints it.
                b = (ko_f != 0 || ko_z != 0 || ko_o != 0);
                if ((bool)b)
                {
                    DruY("p03", konto, naz_kon, "", "", "", "z przen.", ko_f, ko_z);
                }
            }
        }
        public void A00()
        {
            n_z = "Z";
            f12 = 1;
            odset = true;
            odset_w = true;
            druk_ods_f = true;
            selekcja = true;
            b_odset = true;
            colp = true;
            p_1 = "p01";
            fl_nag = false;
            lp_2f = 0;
            lp_2z = 0;
            lp_2 = 0;
            lp_3 = 0;
            lp_4 = 0;
            kw_f = decimal.Zero;
            kw_z = decimal.Zero;
            ko_f = decimal.Zero;
            ko_z = decimal.Zero;
            ra_f = decimal.Zero;
            ra_z = decimal.Zero;
            og_f = decimal.Zero;
            og_z = decimal.Zero;
            skw_f = decimal.Zero;
            skw_z = decimal.Zero;
            sko_f = decimal.Zero;
            sko_z = decimal.Zero;
            kw_o = decimal.Zero;
            ko_o = decimal.Zero;
            ra_o = decimal.Zero;
            og_o = decimal.Zero;
            konto = "";

            RunAlgor(raportShort, 90);
            // SqlZerujT returns the table, so its result is stored back in t2.
            t2 = SqlZerujT(t2) ;
            Header(raportShort, 91);

            TOrder = Tabl(21);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
