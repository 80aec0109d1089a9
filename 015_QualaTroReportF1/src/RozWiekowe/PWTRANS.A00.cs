/*
 * Initialises a report run: unset parameters get defaults, algorithm steps 90 and 91 run, header
 * and footer are registered, working tables are zeroed and table t1 is sorted.
 */
using QualaTro.Report.F1.RozWiekowe;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozWiekowe
{
    public partial class PWTRANS : ReportBase
    {
    	private dynamic drupozost;

    	public void A00()
    	{if (IsEmpty(oddz)){
oddz="";
}
;
if (IsEmpty(wirt)){
wirt="";
}
;
if (IsEmpty(zbiorczy)){
zbiorczy=false;
}
;
if (IsEmpty(dl_konta)){
dl_konta=16;
}
;
if (IsEmpty(drusaldo)){
drusaldo=true;
}
;
if (IsEmpty(drutermin)){
drutermin=true;
}
;
// Set unconditionally, unlike the parameters above, which get defaults only when empty.
drupozost=true;
RunAlgor(raportShort, 90);
   ts= Tabl(0m,0m,0m,0m,0m,0m,0m,0m);
tr= Tabl(0m,0m,0m,0m,0m,0m,0m,0m);
konto_old="";
// selekcja is true only while step 91 runs.
selekcja=true;
RunAlgor(raportShort, 91);
selekcja=false;
Header(raportShort,91);
Footer(raportShort,92);
   b=true;
il_kontr=0;
   TOrder= Tabl(13);
tw1= Tabl("","","","","",0m,0m,0m,0m,0m,0m,0m,0m,"","",0,0,0,0m,"","",0,0,0);
tw2= Tabl("","","","","",0m,0m,0m,0m,0m,0m,0m,0m,"","",0,0,0,0m,"","",0,0,0);
tw3= Tabl("","","","","",0m,0m,0m,0m,0m,0m,0m,0m,"","",0,0,0,0m,"","",0,0,0);
tw4= Tabl("","","","","",0m,0m,0m,0m,0m,0m,0m,0m,"","",0,0,0,0m,"","",0,0,0);
SqlSorti("t1", TOrder, TKumul , 11);
// Otherwise tp is left unchanged.
if (sortg=="2")
    {
tp= Tabl(-1,1,-1,-1,-1,-1,2,3,4,5,6,7,8,9);
}
;
}
    }
}
