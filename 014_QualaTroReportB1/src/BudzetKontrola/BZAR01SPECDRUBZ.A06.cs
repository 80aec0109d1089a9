using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.B1.BudzetKontrola
{
    /// <summary>
    /// Monitorin realizacji podplanu wpisow do podplanu, beda dane z dzialu wydatkow i OST Pozycji.
    /// in p01[W] Plan
    /// in p02[W] Analityka Planu
    /// in p03[W] Rok wyk.
    /// in p04[W] Ord.KEKD
    /// in p05[W] Ord.K.P
    /// in p05[W] Ord.cat
    /// in p06[W] Typ Pozycji
    /// in p07[W] Typ Dzialu
    /// in p08 [R] Nazwa Planu
    /// in p09 [R] Nr Zad.
    /// in p10 [R] Zadanie
    /// in p11 [R] Poz.kosztorysu
    /// in p12 [R] Nazwa Analityki
    /// in p13 [R] Nazwa polityki
    /// in p14 [R] Jedn.
    /// </summary>
    public partial class BZAR01SPECDRUBZ : ReportBase
    {
        public void A06()
        {
            if (b_analplan && n0 == 6)
            {
                a_keyT = t3[8];
                kw_nar = t3[4];
                A30();
            }
            if (b_analwyk && n0 == 6)
            {
                a_keyT = t3[8];
                kw_mc = t3[2];
                A20();
            }
            // The last value is the balance, t3[4] minus t3[6].
            DruY("p02", t3[13], t3[14], t3[4], t3[2], t3[6], t3[4] - t3[6]);
            if (b_proczaaw)
            {
                // Skipping a zero base avoids division by zero, so no percentage line is printed
                // for that row. Example: 25 of 200 gives 12.5 %.
                if (t3[4] != 0m)
                {
                    proc = Round(t3[6] / t3[4] * 100, 2);
                    DruP("p05", "", "", "", "", "", ToString(proc) + " %");
                }
            }
            lp_3 = 0;
            // The first row copies t3 so the totals start from it, and later rows add to them;
            // lp_2 counts the rows summed so far.
            if (lp_2 == 0)
            {
                t2 = TablCopy(t3);
            }
            else
            {
                t2 = TablSum(t2, t3);
            }
            lp_2 = lp_2 + 1;
        }
    }
}
