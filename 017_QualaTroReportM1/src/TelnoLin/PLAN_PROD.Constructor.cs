using System.Drawing.Printing;
using QualaTro.Algor;
using QualaTro.Report.M1;
using QualaTro.Report.M1.TelnoLin;


namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PLAN_PROD : ReportBase { public PLAN_PROD() {} 
    }  
}
