/*
 * Bumps the row counter lp and prints one p01 row from t, then optional labelled lines for t[3]
 * and t[13].
 */
using QualaTro.Algor;
namespace QualaTro.Report.B1.BudzetMeldunki1 {
public partial class REJZLEC : ReportBase
{
  public void A01() {
   lp += 1;
DruY("p01",lp,t[0],t[1],t[2],t[4],t[5],t[6],t[7],t[8],t[9]+" "+t[10],t[11],t[12],t[14]);
// Both flags together give one u02 line with both texts, one flag gives a u01 line, and neither
// flag prints nothing more.
if(druk_zakres && druk_uwagi)
  DruY("u02","","Zakres robót",t[3],"Uwagi",t[13]);
else if(druk_zakres)
  DruY("u01","","Zakres robót",t[3],"","");
else if(druk_uwagi)
  DruY("u01","","Uwagi",t[13],"","");
  }
}
}
