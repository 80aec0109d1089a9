using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class ROZNICEST: ReportBase
    {
       /// <summary>
       /// Both are typed as object, so readers must cast before use.
       /// </summary>
       private object  ammc;
       private object amrok;
}
}
