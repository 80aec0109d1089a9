/*
 * Prints the t5 row via DruY, first running plan or execution analysis when n0 is 4, then folds t5
 * into the t4 totals.
 */
using QualaTro.Algor;




namespace QualaTro.Report.B1.BudzetKontrola
{
    public partial class BZAR01DRUBZ : ReportBase
    {

    public void A04 (  )
        {
          if ((b_analplan) && (n0==4))
            {
              a_keyT = t5[8]; kw_nar = t5[4];
              A30();
            }
          if ((b_analwyk) && (n0==4))
            {
              a_keyT = t5[8]; kw_mc = t5[2];
              A20();
            }
          // The last value is t5[4] minus t5[6], so 100 and 30 give 70.
          DruY("p01",t5[17],t5[18],t5[4],t5[2],t5[6], t5[4]-t5[6]);
          lp_5 = 0;
          // The first call copies t5 into t4, and later calls add t5 to t4, with lp_4 counting the
          // calls.
          if (lp_4==0)
            {   t4 = TablCopy(t5); }
          else
            {   t4 = TablSum(t4,t5); }
          lp_4 = lp_4 + 1;
        }
    }
}
