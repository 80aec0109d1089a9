/*
 * Prints one totals row labelled Razem.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiKontrahent
{
  public partial class ROZNZKONTR : ReportBase
  {



    public void A02()
    {
      // The third amount is t2[2] minus t2[3], computed here.
      DruP("p02", "", "", "Razem", t2[2], t2[3], t2[2] - t2[3], t2[4]);
    }



  }
}
