/*
 * Passes one row from t1 to DruP under the key "p03", then passes the same four values to DTVAdd
 * twice, and finally advances the counters.
 */
using QualaTro.Algor;
namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTI03RAPS : ReportBase
    {
        public void A01()
        {
            this.DruP(
                "p03",
                this.lp,
                this.t1[1],
                this.t1[2],
                this.t1[5],
                this.t1[7],
                this.t1[6],
                this.t1[8]);
            // Elements 5, 7, 6 and 8 go in the same order as in DruP, with t1[4] as the second
            // argument.
            this.DTVAdd(
                     "SUMA",
                     this.t1[4],
                     this.t1[5],
                     this.t1[7],
                     this.t1[6],
                     this.t1[8]);
            // The fixed "OGÓŁEM" text replaces t1[4] here.
            this.DTVAdd(
                "RAZEM",
                "OGÓŁEM",
                this.t1[5],
                this.t1[7],
                this.t1[6],
                this.t1[8]);
            this.lp += 1;
            // lp rises on every call, but lp0 only when t1[1] is not empty.
            if (!this.IsEmpty(this.t1[1]))
            {
                this.lp0 += 1;
            }
        }
    }
}
