/*
 * Two parameterless methods of this partial report class each assign 1 to a member.
 */
namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR02DRU : QualaTro.Algor.ReportBase
    {
        public void A02()
        {
            p = 1;
        }
        public void A99()
        {
            x = 1;
        }
    }
}
