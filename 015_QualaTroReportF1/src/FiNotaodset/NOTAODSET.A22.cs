/*
 * Passes row w01 with NR[0], Kont fields and the kw_fak and kw_ods totals to DruY, then zeroes
 * both totals.
 */
using QualaTro.Algor;
using QualaTro.Report;
namespace QualaTro.Report.F1.FiNotaodset
{
    public partial class NOTAODSET : ReportBase
    {
        
        public void A22 ()
        {
            DruY("w01", "_" + this.NR[0], this.Kont[6], this.Kont[0] + " " + this.Kont[1] + " " + this.Kont[4] + " " + this.Kont[5], "", this.kw_fak, this.kw_ods, "", "", "");
            // Cleared only after DruY has received them, so later sums start at zero.
            kw_ods = 0m;
            kw_fak = 0m;
        }
    }
}
