/*
 * Cost-settlement actions for a report. A00 refuses archived months, asks for a document date
 * unless r is 40, and then hands control to RunAlgor with r. A01 posts transfers for accounts 501,
 * 521 and 530, splits 550 over 701, 702 and 731, and settles production through 580 and 620. A10
 * and A88 call the database functions koszt.zamkniecie and modulf1.rmk, and A40 deletes cost
 * documents. A01, A10 and A40 reuse the aaa field, which only A00 sets from id_users_mc, so A00
 * must run before them.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Xml.XPath;

namespace QualaTro.Algor.Koszty.Kosztypup
{
	public class ROZKOSZTPUP : ReportBase
	{
//============================================================
//Rozliczenie kosztów
//============================================================
		public void A00()		//-----------rozliczenie pupy-----------
		{
// Only _r and _m feed the archive check below; the calendar period is converted as well.
_rok=ToInt(rokKal);_mc=ToInt(mcKal);_r=ToInt(rok);_m=ToInt(mc);
TN=RMArchiw("F1",_r,_m);
if (TN)
	{
	ShowM("W miesiącu archiwalnym nie można rozliczać kosztów","Komunikat",0,2);
	return ;
	}
//============================================================
aaa=id_users_mc;
// When r is 40, no date is asked for and d_dowodu keeps whatever value it already had.
if (ToInt(r)!=40)
		{
		// The database's current date is offered as the default in the date picker.
		SqlSetCommand(" SELECT now()::date ");
		SqlOpenQuery(17);
		TNow=(object[])ReadSelect(17);
d_ksi=TNow[0];
d_ksi = MyInputBox("DateTimePicker","Podaj datę dowodu",ToString(d_ksi),"");
// Cancelling or leaving the date empty returns before RunAlgor, so nothing is posted.
if(d_ksi == "Cancel" || (IsEmpty(d_ksi))) {return ;}
ZSINIT("d_dowodu",(d_ksi));
}
RunAlgor((ToInt(r)));
}
//===========================================================
		public void A01()		//--------------oper księg-------------
		{
ZSINIT((aaa));
ZSINIT("id_ks_oddzial",(o));
ZSINIT("sdowo","KOS");
ZSINIT("opis","Przeniesienie k-tów 501");
ZSP("hw","501xxxxxxx","",1,"711",2,"501xxxxxxx");
ZSINIT("opis","Przeniesienie k-tów 521");
ZSP("mw","521","",1,"50205",2,"52199");
ZSINIT("opis","Przeniesienie k-tów 530");
ZSP("mw","530","",1,"50205",2,"53099");
ZSINIT("opis","Rozliczenie k-tów 550");

p1=ZSO("sw","550","");
p11=ZSO("mm","701","");
p12=ZSO("mm","702","");
p13=ZSO("mm","731","");
ll=p1;
lm=((p11+p12)+p13);
// The 550 total is passed together with the combined sum of 701, 702 and 731.
ZSWSP(p1,((p11+p12)+p13));
// Only this call passes true as the first flag, and only the 731 call passes true as the second.
ZSN("mm","701","",1,"711",2,"55099",true,false);
ZSN("mm","702","",1,"712",2,"55099",false,false);
ZSN("mm","731","",1,"73201",2,"55099",false,true);
ZSINIT("opis","Rozliczenie produkcji 580");
ZSP("sw","502","",1,"580",2,"50290");
ZSP("sw","580","",1,"620",2,"580");
ZSK("sw","620","","sr","601","",1,"712",2,"620");
GridRefreshForm("Księgowość","KR01");
} 
//===========================================================
		public void A10()		//--------------zamknięcie-------------
		{
ProgressStart();
ZSINIT((aaa));
ZSINIT("id_ks_oddzial",(o));
ZSINIT("sdowo","KOS");
SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)" );
SqlOpenDml();
ProgressStop();
} 
//===========================================================
		public void A88()		//--------------ewidencja-------------
		{
ProgressStart();
SqlSetCommand(" SELECT modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)" );
SqlAddParameter<short>("r",rok);
SqlAddParameter<short>("m",mc);
SqlAddParameter("k",ksiegi);
SqlAddParameter<short>("mk",mcKal);
SqlAddParameter<short>("rk",rokKal);
SqlOpenDml();
ProgressStop();
} 


//===========================================================
		public void A40()		//-------------kasowanie pupy-----------
		{
ZSINIT((aaa));
ZSINIT("id_ks_oddzial",(o));
x="";
// Empty input deletes every KOS document, while Cancel only refreshes the grid.
x = MyInputBox("TextBox","Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ",x,"");
if (!(x == "Cancel"))
 {
 if (IsEmpty(x))
  {
  ProgressStart();
  ZSDELSD(aaa,"KOS");
  ProgressStop();
  ShowM("Wszystkie dowody kosztowe zostały skasowane","Komunikat",0) ;
  }
 else if (!IsEmpty(x) && x != "Cancel")
  {
  y=Trim(x);
  // A typed symbol is deleted only when it equals KOS, so other document symbols
  // are refused.
  g=(y == "KOS");
  if (g)
   {
   ProgressStart();
   ZSDELSD(aaa,y);
   ProgressStop();
   sm="Dowody sd= "+y+" zostały skasowane" ;
   ShowM(sm,"Komunikat",0);
   }
  else
   {
   ShowM("Kasować można tylko dokumenty kosztowe","Komunikat",0,2);
   }
  }
 }
// The grid is refreshed even when the user cancels.
GridRefreshForm("Księgowość","KR01")  ;
}
//============================================================
		public override void Init(){}//--------------Init--------------
}//=============================================================
}
