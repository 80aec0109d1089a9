/*
 * Hands each input row to DruP, then adds its amounts into one of two running rows (t2_bo for
 * BO_SP rows, t2 otherwise), counting calls in lp_2.
 */
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGRDOW : ReportBase
    { public void A01()
    {    t[2] = IsEmpty(t[2]) ? t[9] : t[2];
      DruP("p01", t[0], t[1], t[2], t[3] + t[5], t[4] + t[6], t[7], t[8]);
      // Both running rows are built only while lp_2 is zero, so later calls keep adding to the
      // same totals.
      if (lp_2 == 0)
      { t2 = Tabl(t[0], t[1], t[3], 0m, 0m, 0m, 0m);
        t2_bo = Tabl(t[0], t[1], t[3], 0m, 0m, 0m, 0m); }
      if (t[1] == "BO_SP")
      { t2_bo[3] = t2_bo[3] + t[3] + t[5];
        t2_bo[4] = t2_bo[4] + t[4] + t[6];
        t2_bo[5] = t2_bo[5] + t[7];
        t2_bo[6] = t2_bo[6] + t[8]; }
      else
      { t2[3] = t2[3] + t[3] + t[5];
        t2[4] = t2[4] + t[4] + t[6];
        t2[5] = t2[5] + t[7];
        t2[6] = t2[6] + t[8]; }
      // Without this increment, the next call would rebuild the running rows and lose the totals.
      lp_2 = lp_2 + 1;
    }
    }}
