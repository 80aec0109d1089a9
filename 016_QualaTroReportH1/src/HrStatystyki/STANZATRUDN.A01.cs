/*
 * Handles one row t: counts it, prints it unless only totals are wanted, adds it into totals t2,
 * and keeps t[3] and t[4].
 */
using System.Drawing.Printing;

using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{  
  public partial class STANZATRUDN : ReportBase
  {
    public void A01()
    {
      il_o = il_o + 1;
      // For "ZUP", column 11 replaces column 8 before printing and summing.
      if (idfirm == "ZUP")
        t[8] = t[11];

      if (!podsumowanie_only)
      {
        lp = lp + (1);
        DruP("p03", lp, t[0], t[1] + " " + t[2], t[3], t[4], t[5], t[6], " ", t[8], t[14], t[15], t[9]);
      }
      t2 = TablSum(t2, t);
      stan = t[3];
      wydz = t[4];
    }
  }
}
