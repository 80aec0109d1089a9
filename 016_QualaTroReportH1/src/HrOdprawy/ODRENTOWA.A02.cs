/*
 * Increments the class member lp by one on each A02 call.
 */
namespace QualaTro.Report.H1.HrOdprawy
{
	public partial class ODRENTOWA: QualaTro.Algor.ReportBase
	{

        public void A02()
        {
                                lp = lp + 1;

        }

    }
}
