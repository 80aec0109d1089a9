/*
 * Adds method A99 to the partial report class, which sets the inherited x to 1.
 */
namespace QualaTro.Report.H1.HrMelvetec
{
    public partial class BHR11N1PDRU : Algor.ReportBase
    {
        public void A99()
        {
            base.x = 1;
        }
    }
}
