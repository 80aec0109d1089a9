using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
    public partial class FASK02 : ReportBase
    {
        /// <summary>
        /// The row where the index is summed once (A00 sorts into A01-A04): the contractor's and month's heads and the
        /// item's line, as A11 prints them where the index is summed a second time (A11-A15), with the totals A02-A04 read.
        /// </summary>
        public void A01()
        {
            A11();
        }
    }
}
