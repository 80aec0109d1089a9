/*
 * Prints one row of an expense listing on each call of A01, drawing the title and column header
 * only on the first call (counted by lp), and adds each row's amounts to running totals.
 */
using QualaTro.Algor;
using System.Drawing.Printing;

namespace QualaTro.Report.F1.WelvoMex
{
    //===========================================================================
    public partial class ZALROZBUT : ReportBase
    {


        //Rachunki.....as.....P_ZALESTAW.prg
        //------------
        public void A01()
        {

            lp += 1;

            if (lp == 1)

            {
                Draw("STR", "Zestawienie wydatków ( dokumentów )", "Arial", 13, 0, 0, 0, 0, 65, y + 10, 0);
                LineMove(1, 80);

                DruP(new [] { "p21", " ", "K/P", "NIP", "Poz. RZ", "Nr faktury", "Kwota", "Kwota $$", "Data" });
                p21C = Tabl(new [] { "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240" });

            }
            LineMin(1, "p02");
            LineMinAdd(1, "p03");

            // Columns follow the header order, so t[6] fills "Kwota $$" before t[5] fills "Data".
            DruP("p01", " ", t[0], t[1], t[2], t[3], t[4], t[6], t[5]);

            DTVAdd("SUM", "Razem:", t[4], t[6]);

            sum_kw_wal += t[6];


        }



    }
}
