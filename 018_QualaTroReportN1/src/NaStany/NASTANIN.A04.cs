/*
 * Passes the "Razem firma" label, with t4 elements six through nine, to DruP under "p02".
 */
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaStany
{
    public partial class NASTANIN : ReportBase
    {
        public void A04()
        {
            DruP("p02", "", "Razem firma", "", "", "", "", this.t4[6], this.t4[7], this.t4[8], this.t4[9], "");
        }
    }
}
