/*
 * Normalizes p31 and p32, then picks one of two SqlSorti setups for t1 depending on whether p31
 * exceeds p32.
 */
using System
;using System.Collections.Generic
;using System.Drawing
;using System.IO
;using System.Linq
;using QualaTro.Algor
;namespace QualaTro.Report.F1.KsWalutowe2
{
public partial class BOWAL : QualaTro.Algor.ReportBase
{
public void A00() 
{if(IsEmpty(p31)){p31=16;};if(IsEmpty(p32)){p32=3;};
// Values outside 3..16 fall back to 16, e.g. 20 becomes 16.
p31=((p31<3)||(p31>16))?16:p31;
p32=((p32<1)||(p32>16))?3:p32;
// Caps p32 at p31: p31=5, p32=8 gives p32=5.
p32=(p31<p32)?p31:p32;A90();tb=Tabl("","","",0,0);tk=Tabl("","","",0,0);konto_old="";pocz_rap="Poczatek raportu";kon_rap="";selekcja=true;Header(raportShort,91);selekcja=false;Footer(raportShort,92);lp_1=0;lp_2=0;tp=Tabl(2,3,4,5,6);if((p31)>(p32)){TOrder=Tabl(1,0,3);TKumul=Tabl(p31,p32,0);SqlSorti("t1",TOrder,TKumul,1);return;};
// Reached only when p31 equals p32.
TOrder=Tabl(0);TKumul=Tabl(p32,0);SqlSorti("t1",TOrder,TKumul,11);
}
}
}
