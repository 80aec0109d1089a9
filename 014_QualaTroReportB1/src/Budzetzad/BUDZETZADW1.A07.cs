/*
 * Sends one row of t2 to DruY, in full when n0 is 7 and otherwise only columns 14, 15 and 9 when
 * lp_2 is positive, then accumulates t2 into t1.
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.Budzetzad
{
public partial class BUDZETZADW1 : ReportBase
{
#region A07 - Zadania (wiele zadań) kalkulacji

public void A07()
  {
  if(n0 == 7)
    {
    string pm61 = (nn == 2)?"p01":"p02";
    DruY(pm61,t2[14],t2[15],t2[0],t2[1],t2[2],t2[3],t2[4],t2[5],t2[6],t2[7],t2[8],t2[9],t2[10]);
    }
  else
    {
    if(lp_2 > 0)
      {
      string pm61 = (nn == 2)?"p01":"p02";
      DruY(pm61,t2[14],t2[15],"","","","","","","","","",t2[9],"");
      }
    }
  lp_2 = 0;
  // While lp_1 is zero, t1 starts as TablCopy of t2; every later call combines t1 and t2 through
  // TablSum.
  if(lp_1 == 0)
    t1 = TablCopy(t2);
  else
    t1 = TablSum(t1,t2);
  lp_1 = lp_1 + 1;
  }
#endregion
}
}
