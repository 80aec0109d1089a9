/*
 * A00 resets state and sets up the header, footer and tables; A01 prints each numbered row and
 * adds t[1] to SUM; A02 prints the SUM totals.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.Wniosekozaliczke
{
public partial class GVCR03 : ReportBase
{
public void A00(){
p1= 1;poz_y = 0;x = 0;y = 0;raport = "GVCR03";A90();Header(raport,91);Footer(raport,92);TOrder = Tabl(0);TKumul = Tabl(0);SqlSorti("t",TOrder,TKumul);}
public void A01(){
// The row number p1 starts at 1, as set in A00.
LineMin(3,"p03");LineMinAdd(1,"p02");DruP("p03",p1,t[0],t[1]);DTVAdd("SUM","Razem:",t[1]);p1= p1 + 1;}
public void A02(){
tm = Tabl(-1,1,2);DTVDru("SUM","p02","tm");poz_y = GetPosY();p7 = Slownie(DTVRead("SUM","Razem:",2));p8 = "  ";RunAlgor(raport,20);}
}
}
