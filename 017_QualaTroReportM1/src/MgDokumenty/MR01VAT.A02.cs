/*
 * Method A02 of the partial MR01VAT class sets tp to what Tabl returns for nine constant integer
 * arguments.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
  public partial class MR01VAT : ReportBase
  {
    public void A02()
    {
      tp = Tabl(-1, 1, -1, 2, -1, -1, -1, -1, 3);
    }
  }
}
