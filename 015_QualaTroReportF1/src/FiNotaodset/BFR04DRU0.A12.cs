/*
 * Writes a closing "Razem" row carrying kw_ods, then adds kw_ods into the running total rkw_ods.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodset
{
    public partial class BFR04DRU0: ReportBase
    {
		public void A12(){
		this.LineMove(-1,"p03");
		this.DruP(new string[] {"p03", "", "", "", "", "", "", "", "", ""});
		this.DruP("p02", "", "", "", "", "", "", "", "Razem", this.kw_ods);
		// rkw_ods keeps growing across calls, and kw_ods is not reset here.
		rkw_ods = rkw_ods + kw_ods;
		this.lp = 0;
		}
    }
}
