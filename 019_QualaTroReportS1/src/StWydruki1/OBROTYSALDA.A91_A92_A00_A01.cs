/*
 * Builds the turnover and balances report. A00 resets counters, gives bo a default, runs algorithm
 * 91 while selekcja is on, registers 91 and 92 as header and footer, sorts t2 and prints a RAZEM
 * totals line. A91 sets the title, the month-year subtitle and the two column-heading rows p01 and
 * p02. A92 is empty. A01 accumulates t2 into t1 and uses lp_1 to count its calls.
 */
#pragma warning disable CS0108
namespace QualaTro.Report.S1.StWydruki1
{
    using System.Drawing.Printing;
    using Microsoft.CSharp.RuntimeBinder;
    using QualaTro.Algor;
    ////////////////////////////////////////////////////////////////
    public partial class OBROTYSALDA : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            // --------------------------
            raport_move = true;
            // --------------------------
            raport_nazwa = "Zestawienie obrotów i sald II";

            // The subtitle is built from mcKala and rokKala, the month and year passed to
            // MiesiacRok.
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            // --------------------------
            raport_nazwa_rm2 = "";
            // --------------------------
            raport_selekcja = true;
            RunAlgor("NAGLOWEK0", 0);
            // --------------------------
            DruP("p01", "Lp","Numer\t\t","Nabyto","Przyjęto","STAN BO","ZWIĘKSZENIA","ZMNIEJSZENIA","SALDO","STAWKA");
            // --------------------------
            DruP("p02", "    ","inwentarzowy","     ","        ","       ","           ","            ","      ","      ");
            // --------------------------
        }
        ///////////////////////////////////////////////////
        public void A92()
        {
        }
        /////
        ///////////////////////////////////////////////////
        public void A00()
        {
            lp = 0;
            lg = 0;
            pl_1 = 0;
            A90();
            // An empty bo becomes "N"; any other value is kept as it is.
            bo = ((bool)(IsEmpty(bo))) ? "N" : bo;
            // --------------------------
            selekcja = true;
            RunAlgor("OBROTYSALDA", 91);
            // --------------------------
            selekcja = false;
            Header("OBROTYSALDA", 91);
            // --------------------------
            Footer("OBROTYSALDA", 92);
            // --------------------------
            t1 = SqlZerujT(t1);
            // --------------------------
            TOrder = (dynamic[])Tabl(22);
            TKumul = (dynamic[])Tabl(53, 3, 0);
            SqlSorti("t2", TOrder, TKumul);
            // --------------------------
            LineMove(1, "p05");
            // --------------------------
            DruP("p05", "", "RAZEM", "", "", "", "", "", "", "");
            // --------------------------
            tm = (dynamic[])Tabl(-1, 1, -1, -1, 2, 3, 4, 5, -1);
            DTVDru("R", "p05", "tm");
            // --------------------------
            DTVRemove("R");
        }
        ///////////////////////////////////////////////////
        public void A01()
        {
            // The first call copies t2 so that t1 starts from it, and each later call adds t2 to
            // the running t1. This relies on lp_1 being 0 before the first row.
            if (lp_1 == 0)
            {
                t1 = TablCopy(t2);
            }
            else
            {
                t1 = TablSum(t1, t2);
            }
            lp_1 = lp_1 + 1;
        }
    }
}
