/*
 * For each key counted in WAL3P, the matching WAL3P, WAL3B and WAL3N rows are read and printed
 * through DruP and DruY in two passes. The layout depends on whether WAL3B columns 5 or 6 are
 * non-zero. Each pass then hands WAL3N columns 5 and 6 to A10.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.KsZlKorbo
{
  public partial class KORBOZL : QualaTro.Algor.ReportBase
  {
    public void A03()
    {
      nazwa_kon = "";
      r = DTVCount("WAL3P");
      for (int i = 1; i <= r; i++)
      {
        KeyV = DTVReadKeyV("WAL3P", i);
        dtp = DTVTabl("WAL3P", KeyV);
        dtb = DTVTabl("WAL3B", KeyV);
        dtn = DTVTabl("WAL3N", KeyV);
        // Runs for pass 0 and 1, so each key is printed twice.
        for (int pass = 0; pass <= 2 - 1; pass += 1)
        {
          AutoMin(pass);
          // For example, dtb[5]=0 and dtb[6]=3.5 still takes this branch.
          if (dtb[5] != 0m || dtb[6] != 0m)
          {
            DruP("p02", "", "", "", "", "", "", "", "", "", "", "", "", "", "", dtp[4], dtp[5], dtp[6]);
            DruP("p03", dtp[2], "", "", "", "", "", "", "", "", "", "", "", "", "", dtb[4], dtb[5], dtb[6]);
            LineMove(-1, "p02");
            il_linii = DruY("e02", null, null, null, null, null, dtp[3], null, null, null, null, null, null, null, null, null, null, null);
            // LineMove runs only when DruY reports at least one line.
            if (il_linii > 0)
            {
              LineMove(-1, "e02");
            }
            DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", dtn[4], dtn[5], dtn[6]);
          }
          else
          {
            DruP("p02", dtp[2], "", "", "", "", "", "", "", "", "", "", "", "", "", dtp[4], dtp[5], dtp[6]);
            LineMove(-1, "p02");
            DruY("e02", "", "", "", "", "", dtp[3], "", "", "", "", "", "", "", "", "", "", "");
          }
          wn = dtn[5];
          ma = dtn[6];
          px = "p03";
          A10();
        }
      }
      // The tables are removed only after the loop, because every iteration reads all three.
      DTVRemove("WAL3P");
      DTVRemove("WAL3B");
      DTVRemove("WAL3N");
      kon_old = "";
    }
  }
}
