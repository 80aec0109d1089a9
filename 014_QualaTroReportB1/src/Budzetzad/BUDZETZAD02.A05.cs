/*
 * A05 emits a p01 row from t4 when n0 is 5 or lp_4 exceeds 1, then resets lp_4 and folds t4 into
 * t3, counting calls in lp_3.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Report.B1;
using QualaTro.Algor;
using QualaTro.Report.B1.Budzetzad;
namespace QualaTro.Report.B1.Budzetzad
{
  public partial class BUDZETZAD02 : ReportBase
  {
    public void A05(){
    if(b_analplan && n0==5) {a_keyT=t4[8];kw_nar=t4[4];A30();}
    if(b_analwyk && n0==5) {a_keyT=t4[8];kw_mc=t4[2];A20();}
    b=(n0==5 || (lp_4>1));
    // The last argument is t4[4] minus t4[6]; for example, 100 and 30 give 70.
    if(b) {this.DruY("p01",t4[15],t4[16],t4[4],t4[2],t4[6],t4[4]-t4[6]);}
    // While lp_3 is 0, t3 is set from TablCopy(t4); after that it comes from TablSum(t3,t4).
    lp_4=0;if(lp_3==0){t3=TablCopy(t4);} else {t3=TablSum(t3,t4);} lp_3+=1;
    }
  }
}
