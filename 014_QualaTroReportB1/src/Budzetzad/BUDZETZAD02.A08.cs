/*
 * Passes one row of t1 to DruY, optionally adds a percentage row, then folds t1 into the running
 * t0 and counts rows in lp_0.
 */
namespace QualaTro.Report.B1.Budzetzad
{    
    using QualaTro.Algor;
      
    public partial class BUDZETZAD02 : ReportBase
    {
      public void A08()
      {
      if (b_analplan && n0 == 8) { a_keyT = t1[8]; kw_nar = t1[4]; A30(); } 
      if (b_analwyk && n0 == 8) { a_keyT = t1[8]; kw_mc = t1[2]; A20(); }
      DruY("p03", t1[9], t1[10], t1[4], t1[2], t1[6], t1[4] - t1[6]);
      
          // Skipped when t1[4] is zero, so there is no division by zero. For example, 30 over 120
          // gives 25 %.
          if(b_proczaaw) { if (t1[4] != 0m) { proc = Round(t1[6]/t1[4]*100,2);    DruP("p05", "", "", "", "", "", ToString(proc) + " %"); } }
          
      lp_1 = 0;
      // The first call, when lp_0 is zero, starts t0 with TablCopy. Later calls combine t0 and t1
      // with TablSum.
      if(lp_0==0) t0 = TablCopy(t1); else t0 = TablSum(t0, t1);
      lp_0 = lp_0 + 1;
      }
}
}
