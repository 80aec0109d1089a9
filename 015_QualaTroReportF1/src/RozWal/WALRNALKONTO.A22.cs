/*
 * Passes p_1 and the fourteen entries of t22, in order, to DruY, with empty strings filling the
 * remaining argument slots.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWal
{
    //Roz_Wal_Raport_na_konto  
    public partial class WALRNALKONTO : ReportBase
    {
        public void A22()
        {
            // t22 must hold at least fourteen entries, or the indexing throws before DruY is
            // called.
            this.DruY(this.p_1, this.t22[0], this.t22[1], this.t22[2], this.t22[3], "", "", this.t22[4], this.t22[5], this.t22[6], this.t22[7], this.t22[8], this.t22[9], this.t22[10], this.t22[11], this.t22[12], "", this.t22[13], "");
        }
    }
}
