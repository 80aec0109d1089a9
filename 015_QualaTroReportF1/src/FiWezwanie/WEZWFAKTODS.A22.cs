/*
 * Emits one DruY row carrying the kw_fak and kw_ods totals, then resets both totals to zero.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanie
{
    public partial class WEZWFAKTODS : ReportBase
    {
        public void A22()
        {
            this.DruY("w01", "_" + t1[21] + NR[0], Kont[6], Kont[0] + " " + Kont[1] + " " + Kont[4] + " " + Kont[5], "", kw_fak, kw_ods, "", "", "");
            // Zeroed only after DruY has received both totals.
            kw_ods = 0m;
            kw_fak = 0m;
        }
    }
}
