/*
 * Prints the total row, then an off-balance row only if rr_wnpb or rr_mapb is nonzero.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpNota
{
  public partial class WPNOTAKS : ReportBase
  {
    public void A05()
    {
      // The status flag marks whether both totals match.
      status=(rr_wn == rr_ma ? "3" : "1");
      DruP("p03", "Ogółem", "", "", "", "", "", "", "", rr_wn, rr_ma, "", status);
      if (rr_wnpb != 0 || rr_mapb != 0)
      {
        DruP("p03", "", "", "", "", "", "", "", "Pozabilansowe", rr_wnpb, rr_mapb, "",  "");
      }
    }
  }
}
