/*
 * Ends a group: prints an empty p03 row, then a "Razem" p02 row with the four kw_ sums, adds each
 * sum into its rkw_ total and resets lp.
 */
using System.Drawing.Imaging;
using QualaTro.Algor;
 
namespace QualaTro.Report.F1.FiNotaodsEuro
{
public partial class BFR04DRU0W:ReportBase
{public void A12 () 
 {
 LineMove(-1,"p03");
 DruP(new string[]{"p03","","","","","","","","","",""});
 DruP("p02","","","","","","Razem",kw_zap,kw_ods,kw_zap2,kw_ods2);
 // Each kw_ sum is added to its matching rkw_ total, so rkw_zap 100 and kw_zap 40 give 140.
 rkw_zap = rkw_zap + kw_zap;
 rkw_zap2 = rkw_zap2 + kw_zap2;
 rkw_ods = rkw_ods + kw_ods;
 rkw_ods2 = rkw_ods2 + kw_ods2;
 lp = 0;
 }
}
}
