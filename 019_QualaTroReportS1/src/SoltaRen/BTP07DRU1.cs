/*
 * Declares a partial report class, derived from ReportBase, with one parameterless public method.
 */
namespace QualaTro.Report.S1.SoltaRen
{
    using QualaTro.Algor;
    using QualaTro.Report.S1;

    public partial class BTP07DRU1 : ReportBase
    {

        public void A99()
        {
        }

    }
}
