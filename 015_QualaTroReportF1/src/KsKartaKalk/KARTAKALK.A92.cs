/*
 * Adds method A92 to the partial report class KARTAKALK; calling it assigns 1 to x.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsKartaKalk
{
public partial class KARTAKALK:ReportBase
  {
  public void A92()
    {
    x=1;
   }
  }
}
