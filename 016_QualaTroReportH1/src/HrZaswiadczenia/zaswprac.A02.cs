/*
 * Each call to A02 raises lp by one, with no other effect.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWPRAC : ReportBase
    {
        public void A02()
        {
            lp += 1;
        }
    }
}
