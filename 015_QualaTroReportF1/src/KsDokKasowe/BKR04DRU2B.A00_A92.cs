/*
 * A00 runs two SQL calls keyed by the KR04 id and refreshes that grid, then resets counters and
 * total arrays, calls A90 and registers sections 91 and 92 before sorting; A92 outputs the page
 * and cumulative totals.
 */
using System.Linq;
using E = QualaTro.Report.F1.KsDokKasowe.BKR04DRU2B;
using Jrv = QualaTro.Algor.ReportBase;
namespace QualaTro.Report.F1.KsDokKasowe
{
public partial class BKR04DRU2B:Jrv
{
    public void A00()
    {
SqlSetCommand(@" 
SELECT iksys.kasa_druk('ks_kasa'::text, :KR04.id::int8 ) 
",0);
SqlOpenDml();
SqlSetCommand(@" 
SELECT modulf1.saldo_rapkasa(rok,mc,ksiegi,rok_kal,mc_kal,id_sl_kasa) from ks_kasa where id=:KR04.id::int8 
",0);
SqlOpenDml();
GridRefresh("KR04");
x=0;
sum=0;
il_kp=0;
il_kw=0;
il_poz=0;
pocz_rap="Początek raportu";
kon_rap="";
// ts holds page totals and tr cumulative totals, each starting as four zero decimals.
ts=Tabl(0.00M,0.00M,0.00M,0.00M);
tr=Tabl(0.00M,0.00M,0.00M,0.00M);
tobr=Tabl(0.00M,0.00M,0.00M,0.00M);
raport="BKR04DRU2B";
A90();
Header(raport,91);
Footer(raport,92);
pocz_rap="";
TOrder=Tabl(0);
TKumul=Tabl(0);
SqlSorti("t",TOrder,TKumul);
kon_rap="Koniec raportu";
;


    }
    public void A92()
    {
p=1;
// The four totals are printed in index order 2, 3, 0, 1.
DruP(@"p08",@"",@"",@"",@"",@"",@"",@"Strona razem",@"",@"",@"",
@"",ts[2],ts[3],ts[0],ts[1]);
DruP(@"p08",kon_rap,@"",@"",@"",@"",@"",@"Narastająco razem",@"",@"",@"",
@"",tr[2],tr[3],tr[0],tr[1]);
// Clearing only ts restarts the page sum while tr keeps accumulating.
ts=Tabl(0.00M,0.00M,0.00M,0.00M);

    }
}}
