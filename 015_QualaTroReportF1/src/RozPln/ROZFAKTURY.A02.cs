/*
 * Finishes one group from t2: stores its key fields, writes t2 values or blanks to p02, and adds
 * t2 into the N or Z totals chosen by t2[0].
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln
{
  public partial class ROZFAKTURY : ReportBase
  {
    public void A02()
    {
      /// nz=t2[0]
      nz = t2[0];

      /// fl_nag=false
      fl_nag = false;

      /// naz_kon=t2[11]
      naz_kon = t2[11];

      /// nip=t2[14]
      nip = t2[14];

      // Only a group with more than one counted entry gets values, with t2[8] minus t2[9] passed
      // last.
      if (lp_2 > 1)
      {
        DruY(p02, t2[10], "", "", "", t2[11], "", "", "", t2[8], t2[9], t2[8] - t2[9]);
      }
      else
      {
        LineMove(-1, "p02");
        DruP(p02, "", "", "", "", "", "", "", "", "", "", "", "", "");
      }

      /// lp_2=0
      lp_2 = 0;

      if (nz == "N")
      {
        // The first group copies t2; later groups are summed into it.
        if (lp_3 == 0)
        {
          t3n = TablCopy(t2);
        }
        else
        {
          t3n = TablSum(t3n, t2);
        }
      }

      if (nz == "Z")
      {
        if (lp_3 == 0)
        {
          t3z = TablCopy(t2);
        }
        else
        {
          t3z = TablSum(t3z, t2);
        }
      }

      /// lp_3 += 1
      lp_3 = lp_3+1;
    }
  }
}
