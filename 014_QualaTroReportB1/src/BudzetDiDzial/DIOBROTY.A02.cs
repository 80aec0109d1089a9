/*
 * Method A02 calls DruP once with "p02", "Razem", field w and empty strings.
 */
namespace QualaTro.Report.B1.BudzetDiDzial
{
    public partial class DIOBROTY : QualaTro.Algor.ReportBase
    {
        public void A02()
        {
            DruP("p02", "Razem", "", "", "", "", "", "", "", w, "", "", "", "", "", "", "", "", "");
        }
    }
}
