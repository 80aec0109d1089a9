using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class ROZNICEST: ReportBase
    {
       /// <summary>
       /// Both are typed as dynamic.
       /// </summary>
       private dynamic  ammc;
       private dynamic amrok;
}
}
