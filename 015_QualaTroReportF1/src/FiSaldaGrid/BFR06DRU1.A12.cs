/*
 * Prints a "Razem" row with kw_nal and kw_zob, then adds both amounts into the rkw_nal and rkw_zob
 * running totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSaldaGrid
{
    public partial class BFR06DRU1 : ReportBase
    {
        public void A12()
        {
            LineMove(-1, "p03");
            DruP("p03", "", "", "", "", "", "", "", "");
            DruP("p02", "", "", "", "", "Razem", "", kw_nal, kw_zob);
            // Adding after printing keeps the running totals out of the printed row.
            rkw_nal = rkw_nal + kw_nal;
            rkw_zob = rkw_zob + kw_zob;
        }
    }
}
