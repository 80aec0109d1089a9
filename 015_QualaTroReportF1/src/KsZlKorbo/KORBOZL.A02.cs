/*
 * Emits "p03" rows through DruP when tb differs from tq, then runs two AutoMin passes, each
 * printing rows by lp_1 and calling A10, before resetting the tracking fields.
 */
using Microsoft.SqlServer.Server;
using System.Data.SqlTypes;
using QualaTro.Algor;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace QualaTro.Report.F1.KsZlKorbo
{
public partial class KORBOZL : QualaTro.Algor.ReportBase
{
public void A02(){
if (tb[3]!=tq[0]||tb[4]!=tq[1]) {
DruP("p03","","","","","","","","","","","","","","",to[3],tq[0],tq[1]);
lp_b+=1;
}
{for(int i = 0 ; i < 2 ; i++){
AutoMin(i);
// With lp_1 at 2 or more, both the tb and tn rows print; at exactly 1, only the tn row.
if (lp_1>1) {
DruP("p03","","","","","","","","","","","","","","",tb[2],tb[3],tb[4]);
}
if (lp_1>0) {
DruP("p03","","","","","","","","","","","","","","",tn[2],tn[3],tn[4]);
}
this.wn=tn[3];
this.ma=tn[4];
px ="p03";
A10();
}
}
kon_old="";
rmkal_old="";
tq=Tabl(new decimal(0),new decimal(0));
lp_1=0;
}
}
}
