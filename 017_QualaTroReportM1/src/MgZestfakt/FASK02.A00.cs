/*
 * Initializes the report's flags and running sums, colors columns p11 and p12, runs algorithm 90
 * and header 91, then builds the sort tables passed to SqlSorti.
 */
using System.Linq.Expressions;
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgZestfakt
{public partial class FASK02: ReportBase
{
 /// <summary>
 /// Fields keep their values between calls, so the sums are zeroed first. When n_indek2 is below
 /// 14, each TKumul width includes dl_indek2 and SqlSorti gets an extra 11.
 /// </summary>
 public void A00()
{f0=ToInt(LengthText("XXXXXXXXXXXXXX","Arial",8,0));selekcja=true;is_asort=IsEmpty(is_asort)? 1:is_asort;colp=false;for(int i=0;i<=6;i++){ColorColumn("p11",i,0,0,48);ColorColumn("p12",i,0,48,0);};lp_a=0;lp_k=0;lp_m=0;r_3m=0m;r_4m=0m;r_5m=0m;r_6m=0m;r_7m=0m;r_3k=0m;r_4k=0m;r_5k=0m;r_6k=0m;r_7k=0m;r_3=0m;r_4=0m;r_5=0m;r_6=0m;r_7=0m;ra_3=0m;ra_4=0m;ra_5=0m;ra_6=0m;ra_7=0m;RunAlgor(raportShort,90);Header(raportShort,91);TOrder=Tabl(13,11,0);if(n_indek2<14){TKumul=Tabl(dl_rank+14+30+6+dl_indek2,dl_rank+14+30+dl_indek2,dl_indek2,0);SqlSorti("t",TOrder,TKumul,11);return;};TKumul=Tabl(dl_rank+14+30+6,dl_rank+14+30,0);SqlSorti("t",TOrder,TKumul);}};}
