/*
 * Builds a transaction listing report with invoice and payment columns. A00 resets flags, counters
 * and totals, runs algorithm raportShort step 90, clears table t2, passes raportShort and 91 to
 * Header, then sorts table "t" by the Tabl(21) order with TKumul. A91 prints the page heading:
 * title, month and year, criteria, the NAGLOWEK0 block and two column rows.
 */
using System.Drawing.Imaging;
namespace QualaTro.Report.F1.ZenteTro
{
    public partial class RNALKONAUB : QualaTro.Algor.ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zestawienie transakcji";
            // For firm REA with f12 equal to 1 the title becomes bilingual.
            if (idfirm == "REA" && f12 == 1)
                raport_nazwa = "Unsettled transaction \\Zestawienie transakcji\\ ";
            raport_nazwa_rm1 = MiesiacRok(mcKal, rokKal);
            raport_nazwa_rm2 = "";
            Draw("STR", Kryteria, "Verdana", 11, 1, 0, 0, 0, 50, 28, 0);
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0", 0);
            // A00 sets selekcja true; it is cleared only after NAGLOWEK0 runs.
            selekcja = false;
            LineMove(1, 3);
            DruP("p21", "Data", "Numer", "Projekt", "Zamówienie", "Termin", "Dni", "Kwota", "Kwota");
            DruP("p22", "fakt/zapł", "faktury", "", "", "płatności", "Zwł", "faktury", "zapłaty");
            if (fl_nag)
                {
                    // The carried-over row needs any of ko_f, ko_z, ko_o nonzero, yet prints only
                    // ko_f and ko_z.
                    b = (ko_f != 0 || ko_z != 0 || ko_o != 0);

                    if (b)
                        DruY("p03", konto, naz_kon, "", "", "", "z przen.", ko_f, ko_z);


                }

        }

        public void A00()
        {
            odset = true;
            odset_w = true;
            druk_ods_f = true;
            selekcja = true;
            b_odset = true;
            colp = true;
            p_1 = "p01";

            // While fl_nag stays false, A91 prints no carried-over row.
            fl_nag = false;

            lp_2f = 0;
            lp_2z = 0;
            lp_2 = 0;
            lp_3 = 0;
            lp_4 = 0;

            kw_f = 0m;
            kw_z = 0m;
            ko_f = 0m;
            ko_z = 0m;
            ra_f = 0m;
            ra_z = 0m;
            og_f = 0m;
            og_z = 0m;

            skw_f = 0m;
            skw_z = 0m;
            sko_f = 0m;
            sko_z = 0m;

            kw_o = 0m;
            ko_o = 0m;
            ra_o = 0m;
            og_o = 0m;

            konto = "";

            RunAlgor(raportShort, 90);

            t2 = SqlZerujT(t2);

            Header(raportShort, 91);

            TOrder = Tabl(21);
            SqlSorti("t", TOrder, TKumul);
        }

    }
}
