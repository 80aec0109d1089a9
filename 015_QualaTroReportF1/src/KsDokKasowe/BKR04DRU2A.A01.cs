/*
 * Prints one report row from the shared array t, using layout p03 when t[9] is "0" and p04
 * otherwise. Only p03 rows add into the totals tobr, ts and tr and bump a counter chosen by t[4].
 */
using QualaTro.Algor;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.KsDokKasowe
{
  public partial class BKR04DRU2A : ReportBase
  {
    public void A01()
    {
      if (this.t[9] == "0")
      {
        this.LineMin(1, "p03");
        // Space is requested before printing: one p03 line plus ToInt(t[12]) p04 lines.
        LineMinAdd(ToInt(this.t[12]), "p04");
        DruP("p03", this.t[0], this.t[3], this.t[4], this.t[5], this.t[6], this.t[7], this.t[8], "", this.t[16], this.t[17], this.t[18], this.t[14], this.t[15], this.t[10], this.t[11]);
        this.tobr[0] = this.tobr[0] + this.t[10];
        this.tobr[1] = this.tobr[1] + this.t[11];
        this.tobr[2] = this.tobr[2] + this.t[14];
        this.tobr[3] = this.tobr[3] + this.t[15];
        this.ts[0] = this.ts[0] + this.t[10];
        this.ts[1] = this.ts[1] + this.t[11];
        this.tr[0] = this.tr[0] + this.t[10];
        this.tr[1] = this.tr[1] + this.t[11];
        this.ts[2] = this.ts[2] + this.t[14];
        this.ts[3] = this.ts[3] + this.t[15];
        this.tr[2] = this.tr[2] + this.t[14];
        this.tr[3] = this.tr[3] + this.t[15];
        // Any t[4] other than KW or KP, empty included, counts toward il_poz.
        if (this.t[4] == "KW")
          this.il_kw += 1;
        else if (this.t[4] == "KP")
          this.il_kp += 1;
        else
          this.il_poz += 1;
        return;
      }
      // p04 rows leave all totals and counters unchanged.
      DruP("p04", "", "", this.t[2], "", this.t[6], this.t[7], this.t[8], this.t[9], "", "", "", this.t[14], this.t[15], this.t[10], this.t[11]);
    }
  }
}
