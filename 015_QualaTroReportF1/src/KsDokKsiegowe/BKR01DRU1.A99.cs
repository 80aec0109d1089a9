/*
 * Defines A99 on the report class, which simply assigns 1 to x.
 */
namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR01DRU1 : Algor.ReportBase
    {
        public void A99()
        {
            x = 1;
        }
    }
}
