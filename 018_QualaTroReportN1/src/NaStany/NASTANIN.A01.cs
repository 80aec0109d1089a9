/*
 * Hands one row from t to DruP under the key "p01", then copies t[0] to t[3] into t2 and adds t[6]
 * to t[9] onto t2's running totals.
 */
using QualaTro.Algor;
using System.Dynamic;

namespace QualaTro.Report.N1.NaStany
{
    public partial class NASTANIN : ReportBase
    {

        public void A01()
        {
            // Zero values in t[6] to t[8] are passed as empty strings instead of 0.
            DruP("p01", this.t[0], this.t[1], this.t[2], this.t[10], this.t[4], this.t[5],
                (this.t[6] != 0 ? this.t[6] : ""), (this.t[7] != 0 ? this.t[7] : ""), (this.t[8] != 0 ? this.t[8] : ""),
                "", "");

            this.t2[0] = this.t[0];
            this.t2[1] = this.t[1];
            this.t2[2] = this.t[2];
            this.t2[3] = this.t[3];
            // These sums grow with each call, and nothing in A01 resets them.
            this.t2[6] = this.t2[6] + this.t[6];
            this.t2[7] = this.t2[7] + this.t[7];
            this.t2[8] = this.t2[8] + this.t[8];
            this.t2[9] = this.t2[9] + this.t[9];
        }
    }
}
