/*
 * Overrides the ReportBase Init to call MarginesInit, Orientacja and Skala with fixed arguments,
 * in that order.
 */
namespace QualaTro.Report.H1.HrBzMc
{
    using QualaTro.Algor;
    
    public partial class BZMCEWG : ReportBase
    {
        public override void Init()
        {
            this.MarginesInit(1, 5, 5, 2);
            this.Orientacja(true);
            this.Skala(100, 100);
        } // Init
    }
}
