/*
 * Adds method A02 to the partial report class; it sets lp to zero.
 */
using QualaTro.Algor;
 
namespace QualaTro.Report.M1.MgOdziez 
{
  public partial class HRODZIEZPRZET : ReportBase 
  {
    public void A02()
    {
      lp = 0;
    }
  }
}
