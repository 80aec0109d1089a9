using System.Resources;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
  public partial class DZIENDOWOD : ReportBase
  {
    #region Initialized data
    #endregion Initialized data

    #region Procedure DZIENDOWOD.A13
    /// <summary>
    /// Prints the closing "Razem: " line with the total debit and credit sums, then resets both sums.
    /// </summary>
    public void A13()
    {
      DruP("p03", "", "", "", "", "", "", "", "", "", "Razem: " + sd, "", "", "", "", sum_wn_all, sum_ma_all);
      // Both sums reset to zero after printing so the next report run starts its grand totals
      // fresh; reordering before DruP would print zeros.
      sum_wn_all = 0;
      sum_ma_all = 0;
    }
    #endregion Procedure DZIENDOWOD.A13
  }
}
