/*
 * Writes a month's total row, with columns chosen by n_uklad, then clears the month's counter and
 * sums.
 */
namespace QualaTro.Report.M1.MgZestfakt
{
  public partial class FASK02 : Algor.ReportBase
  {
    public void A02()
    {
      // The total row is skipped when lp_m is 1 or less, but the sums below are still reset.
      if (lp_m > 1)
      {
        if (n_uklad == 1)
        {
          // Ratio r_5m/r_3m to two places; a zero r_3m gives 0 instead of dividing.
          cena1 = r_3m != 0 ? Round(r_5m / r_3m, 2) : 0.0;
          this.DruP("p03", "Razem   " + mcxxx + "." + rok, "", "", r_3m, cena1, r_5m, r_6m);
        }
        else if (n_uklad == 2)
          this.DruP("p03", "Razem   " + mcxxx + "." + rok, "", "", r_3m, r_5m, r_6m, r_6m - r_5m);
        else if (n_uklad == 3)
        {
          cena2n = r_3m != 0 ? Round(r_6m / r_3m, 2) : 0.0;
          this.DruP("p03", "Razem   " + mcxxx + "." + rok, "", "", r_3m, cena2n, r_5m, r_6m);
        }
        else if (n_uklad == 4)
          this.DruP("p03", "Razem   " + mcxxx + "." + rok, "", "", r_3m, r_4m, r_6m, r_6m - r_4m);
      }
      lp_m = 0;
      r_3m = 0M;
      r_4m = 0M;
      r_5m = 0M;
      r_6m = 0M;
      r_7m = 0M;
    }
  }
}
