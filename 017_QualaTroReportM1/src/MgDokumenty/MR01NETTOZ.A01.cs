/*
 * Sends one row, tagged "p03", with the product of t[4] and t[5] rounded to two places, and when i
 * is zero also records that product with "Razem".
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01NETTOZ:ReportBase
    {
        public void A01()
        {
            // Only a positive t[8] replaces t[4], so the row and the product both use it.
            if(this.t[8]>0)
            {
                this.t[4] = this.t[8];
            }

            DruY("p03",this.t[0], this.t[1], this.t[3], this.t[2], this.t[4], this.t[5], Round(this.t[4]*this.t[5],2), this.t[9], this.t[10], this.t[11]);
            if (this.i==0)
            {
                this.w=Round(this.t[4]*this.t[5],2);
                DTVAdd("FK","Razem", this.t[4], "", this.w);
            }
        }
     }
}
