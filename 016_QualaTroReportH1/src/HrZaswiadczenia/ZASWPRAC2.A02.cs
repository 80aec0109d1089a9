/*
 * Extends the partial report class ZASWPRAC2 with A02, which raises lp by one per call.
 */
#pragma warning disable 109
#pragma warning disable 1573

using QualaTro.Algor;

namespace  QualaTro.Report.H1.HrZaswiadczenia
{
   public partial class ZASWPRAC2 : ReportBase
{

    public void A02()
            {
                lp = lp + 1;              
            }

}

}
