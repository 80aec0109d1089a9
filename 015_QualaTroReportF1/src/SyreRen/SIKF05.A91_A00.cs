/*
 * Two report steps share the instance's flags and totals. A00 turns on the print options, zeroes
 * the counters, decimal totals and account field, zeroes t2 and sorts "t" by Tabl(21). A91 sets
 * the title and month label, prints the criteria and two column-header rows, then may print a
 * carried-forward line from ko_f, ko_z and ko_o.
 */
using System;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.F1.SyreRen
{
    public partial class SIKF05 : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;

            raport_nazwa = "Zestawienie transakcji";
            // The alternate title is used only when idfirm is "REA" and @f12 equals 1, a value A00
            // assigns.
            if (Convert.ToBoolean(idfirm == "REA" && @f12 == 1)) raport_nazwa = "Unsettled transaction \\Zestawienie transakcji\\ ";
            raport_nazwa_rm1 = MiesiacRok(mcKal, rokKal);
            raport_nazwa_rm2 = "";
            Draw("STR", Kryteria, "Verdana", 11, 1, 0, 0, 0, 50, 28, 0);

            raport_selekcja = true;
            RunAlgor("NAGLOWEK0");

            selekcja = false;
            LineMove(1, 3);
            DruP("p21", "Data", "Numer", "Projekt", "Zamówienie", "Termin", "Dni", "Kwota", "Kwota");
            DruP("p22", "fakt/zapł", "faktury", "", "", "płatności", "Zwł", "faktury", "zapłaty");
            if (fl_nag)
            {
                // The carried-forward line is skipped when all three totals are zero, so an empty
                // carry prints nothing.
                b = ko_f != 0 || ko_z != 0 || ko_o != 0;
                if (b)
                {
                    DruY("p03", konto, naz_kon, "", "", "", "z przen.", ko_f, ko_z);
                }
            }


        }

        public void A00()
        {

            @f12 = 1;
            odset = true;
            odset_w = true;
            druk_ods_f = true;
            selekcja = true;
            b_odset = true;
            colp = true;

            p_1 = "p01"; fl_nag = false;
            lp_2f = 0; lp_2z = 0; lp_2 = 0; lp_3 = 0; lp_4 = 0;

            kw_f = 0m; kw_z = 0m; ko_f = 0m; ko_z = 0m; ra_f = 0m; ra_z = 0m;
            og_f = 0m; og_z = 0m;
            skw_f = 0m; skw_z = 0m; sko_f = 0m; sko_z = 0m;
            kw_o = 0m; ko_o = 0m; ra_o = 0m; og_o = 0m;
            konto = "";

            RunAlgor(raportShort, 90);
            // t2 is replaced by the result of SqlZerujT rather than cleared in place.
            t2 = this.SqlZerujT(t2);

            Header(raportShort, 91);
            TOrder = Tabl(21);
            SqlSorti("t", TOrder, TKumul);

        }

    }
}
