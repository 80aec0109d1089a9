using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln {
public partial class KONTRROZFAK:ReportBase
{   public void A11(){if(lp_2 == 0)t2=TablCopy(t);else t2=TablSum(t2,t);lp_2+=1;}}
}
