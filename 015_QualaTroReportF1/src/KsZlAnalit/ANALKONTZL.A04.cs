/*
 * Prints each key listed under WAL0P, one key at a time, with matching rows from WAL0P, WAL0B and
 * WAL0N fetched by that key. Each key is printed twice, for z of 0 and 1, and A10 is then called
 * with wn, ma and px set. An error-count line follows when lp_b is positive.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalit
{
     public partial class ANALKONTZL : ReportBase
     {
         public void A04()
         {
             r = DTVCount("WAL0P");
             // Label runs from 1 to r inclusive, so an r of 0 prints no keys.
             for (int Label = 1; Label <= r; Label++)
             {
                 KeyV = DTVReadKeyV("WAL0P", Label);
                 dtp = DTVTabl("WAL0P",KeyV);
                 dtb = DTVTabl("WAL0B", KeyV);
                 dtn = DTVTabl("WAL0N", KeyV);
                 for (int z = 0; z < 2; z++)
                 {
                     AutoMin(z);
                     DruP("p02", "", "", "", "", "", "", "", "", "", "", "", "", "", "", dtp[4], dtp[5], dtp[6]);
                     DruP("p03", dtp[2], "", "", "", "", dtp[3], "", "", "", "", "", "", "", "", dtb[4], dtb[5], dtb[6]);
                     DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", dtn[4], dtn[5], dtn[6]);
                     // wn, ma and px are set right before each A10 call, from columns 5 and 6 of
                     // the current key's WAL0N row.
                     wn=dtn[5];ma=dtn[6];
                     px = "p03";A10();                 
                 }
             }

             if (lp_b > 0)
             {
                 LineMove(4,"p01");
                 DruP("p01", "", "", "", "", "", "", "", "Wystapiły błędy "+lp_b.ToString());
             }
         }
    }
}
