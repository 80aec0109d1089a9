/*
 * Prints a page line with sums wn_b and ma_b, adds them into running totals, zeroes them, then
 * prints those totals.
 */
using QualaTro.Algor;
using System.CodeDom.Compiler;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
  public partial class KP05ODRUANAL : ReportBase
  {
    public void A92()
    {
      DruP( "p05", "razem strona", "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", wn_b, ma_b);
      wn_k += wn_b;
      // Reset only after adding, so the next page's sums start fresh and are not counted twice.
      wn_b = 0m; 
      ma_k += ma_b;
      ma_b = 0m; 
      DruP( "p04", kon_rap, "", "", "", "", "", "", "", "", "", "", "", "", "", "P+M", wn_k, ma_k);
    }
  }
}
