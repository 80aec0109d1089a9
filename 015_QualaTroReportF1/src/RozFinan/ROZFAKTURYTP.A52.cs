/*
 * Ends a group: prints its summary or a blank line, resets lp_2, and adds t2 to the N or Z totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozFinan
{
  public partial class ROZFAKTURYTP : ReportBase
  {

    public void A52()
    {
      nz = t2[0];
      fl_nag = false;
      naz_kon = t2[11];
      nip = t2[14];

      // The summary prints only when the group had more than one line.
      if (lp_2 > 1)
        DruY(p02, t2[10], "", "", "", t2[11], "", "", "", t2[8], t2[9], t2[8] - t2[9]);
      else
      {
        LineMove(-1, "p02");
        DruP(p02, "", "", "", "", "", "", "", "", "", "", "", "", "", "");
      }
      lp_2 = 0;

      if (nz == "N")
      {
        // The first call (lp_3 is 0) copies t2, and later calls add t2 into the total.
        if (lp_3 == 0)
          t3n = TablCopy(t2);
        else
          t3n = TablSum(t3n, t2);
      }
      if (nz == "Z")
      {
        if (lp_3 == 0)
          t3z = TablCopy(t2);
        else
          t3z = TablSum(t3z, t2);
      }
      lp_3 += 1;
    }
  }
}
