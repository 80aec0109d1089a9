/*
 * Prints one "Razem" row on p03 from the razem/firma totals, skipped when their count is zero.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.Wp02
{
  public partial class WPSTANY : ReportBase
  {
    public void A03()
    {
      if (this.DTVCount("razem", "firma") > 0)
      {
        this.TSum2 = this.DTVTabl("razem", "firma");
        // netto picks TSum2[5] over TSum2[3].
        if (this.netto)
          this.DruP("p03", "", "Razem", "", "", "", this.TSum2[2], this.TSum2[5], " ", " ");
        else
          this.DruP("p03", "", "Razem", "", "", "", this.TSum2[2], this.TSum2[3], " ", " ");
      }
    }
  }
}
