/*
 * Resets state, runs the algorithm and header with selekcja set, then sorts, builds tp and passes
 * it to DTVDru before removing SUMF.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.Hr01
{
  public partial class SKLWYNWYDZ : ReportBase
  {
    public void A00()
    {
      p = 0;
      // Values that IsEmpty accepts become an empty string.
      grupowanie = IsEmpty(grupowanie) ? "" : grupowanie;
      selekcja = true;

      RunAlgor(raportShort, 90);

      Header(raportShort, 91);

      selekcja = false;

      SqlSorti("t", TOrder, TKumul);
      tp = Tabl(2, -1, 1, 3, 4, 5, 6, 7, 8, -1, 9);
      DTVDru("SUMF", "p06", "tp");
      DTVRemove("SUMF");
    }
  }
}
