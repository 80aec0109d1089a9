/*
 * Prints a p01 row from t5, first calling A30 or A20 when their flags are set and n0 is 4, then
 * adds t5 into the running totals in t4.
 */
using QualaTro.Algor;


namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET01 : ReportBase
    {
	   public void A04 ()
	   {
if((b_analplan) && (n0 == 4))
 {
  a_keyT = t5[8];
  kw_nar = t5[4];
  A30 ();

}


if((b_analwyk) && (n0 == 4))
 {
  a_keyT = t5[8];
  kw_mc = t5[2];
  A20 ();

}

DruY ("p01", t5[17], t5[18], t5[4], t5[2], t5[6], t5[4]-t5[6], t5[18]);

   lp_5=0;

   // lp_4 is zero only before the first row, so t4 starts as a copy of t5 and later rows are
   // summed into it.
   if(lp_4 == 0)
   t4 = TablCopy (t5);
   else
   t4 = TablSum (t4, t5);


  lp_4 = lp_4+1;

}
   }
}
