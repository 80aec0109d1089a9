using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.ZaMelvetec
{
    // ReSharper disable once UnusedMember.Global
    public partial class GVZR01 : ReportBase
    {
        // ReSharper disable once UnusedMember.Global
        public GVZR01()
        {
        }
    }
}
