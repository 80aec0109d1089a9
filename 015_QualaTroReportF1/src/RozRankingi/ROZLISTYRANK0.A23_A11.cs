/*
 * A11 accumulates tw into t2, copying it when lp_2 is zero and summing afterwards; A23 passes t3
 * totals to DruP.
 */
namespace QualaTro.Report.F1.RozRankingi
{
    public partial class ROZLISTYRANK0 : QualaTro.Algor.ReportBase
    {
      public void A23()
      {
         // The t3 values go in the order 8, 10, 9, 11, not by index.
         DruP(true, "p05", "", "", "", "", "Razem", "", "", "", t3[8], t3[10], t3[9], t3[11]); 
      }    
      public void A11()
      {
            // Zero lp_2 starts a fresh accumulation from tw instead of adding to t2.
            if (lp_2 == 0)
            {
               t2 = TablCopy(tw);
            }
            else
            {
                t2 = TablSum(t2, tw);
            }
            lp_2 += 1;
      }
   }
    
}
