/*
 * Runs cost settlement steps for the ledger. A00 returns early for an archived month; otherwise it
 * stores the user-month id in aaa and the current date as the document date, then runs the
 * algorithm between ProgressStart and ProgressStop. A01–A03, A10 and A40 pass aaa to ZSINIT, and
 * A40 to ZSDELSD, and within this class aaa is assigned only in A00, so A00 has to run first. A01
 * and A02 split an account's balance into fixed shares and then distribute each share. A10 and A88
 * hand work to database functions, and A40 deletes cost documents by symbol.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.Koszty.Kosztyaug {
public class ROZKOSZTAUG : ReportBase {
// 30.S01 
// Korekta na wskazanym dowodzie (SD)
 public void A00() { 
    _rok    = ToInt( rokKal );
    _mc     = ToInt( mcKal );
	_r     = ToInt( rok );
    _m   = ToInt( mc );
	TN = RMArchiw("F1",_r,_m);
	// The return comes before aaa and d_ksi are set, so an archived month leaves both unchanged.
	if(TN == true)
	{
	   ShowM("W miesiącu archiwalnym nie można rozliczać kosztów","Księgowość",0);
       return;
	}
	aaa = id_users_mc;
	d_ksi = Data();
	ZSINIT("d_dowodu",d_ksi);
	ProgressStart();
	RunAlgor(ToInt(r));
	ProgressStop();
 }
 
// 31.A01
// Rozliczenie kosztów 5101
public void A01() { 
    ZSINIT(aaa);
    ZSINIT("id_ks_oddzial",o);
	ZSINIT("sdowo","K91");
	ZSINIT("opis","Rozliczenie kosztów 5101");
	x = ZSO("mw","5101","");
	// x3 is computed as the remainder, so the shares always add up to x. For x = 100.02, x1 =
	// 20.00, x2 = 50.01 and x3 = 30.01.
	x1 = Round(x*0.2M,2);
	x2 = Round(x*0.5M,2);
	x3 = x-x1-x2;
	ZSS(1,"5901701",2,"5101999",x1);
	ZSS(1,"5901702",2,"5101999",x2);
	ZSS(1,"5901704",2,"5101999",x3);
	
	// The same ll/lm pair is set before each ZSN call, so each share is passed on with its own
	// base amount.
	ll = x1;
	lm = ZSO("mm","701.1","");
	ZSWSP(ll,lm);
	ZSN("mm","701.1xx","",1,"5011xx510",3,"5901701",true,true);
	
	ll = x2;
	lm = ZSO("mm","702","");
	ZSWSP(ll,lm);
	ZSN("mm","7021xx","",1,"5021xx510",3,"5901702",true,true);

	ll = x3;
	lm = ZSO("mm","704.1","");
	ZSWSP(ll,lm);
	ZSN("mm","704.1xx","",1,"5041xx510",3,"5901704",true,true);
	
 }
 
// 32.A02
// Rozliczenie kosztów 550 
public void A02() { 
    ZSINIT(aaa);
    ZSINIT("id_ks_oddzial",o);
	ZSINIT("sdowo","K92");
	ZSINIT("opis","Rozliczenie kosztów 550");
	x = ZSO("mw","550","");
	x1 = Round(x*0.2M,2);
	x2 = Round(x*0.2M,2);
	x4 = Round(x*0.2M,2);
	// The last share takes the remainder. For x = 100.02, x1, x2 and x4 are each 20.00, and x6 =
	// 40.02.
	x6 = x-x1-x2-x4;
	ZSS(1,"5911",2,"550999",x1);
	ZSS(1,"5912",2,"550999",x2);
	ZSS(1,"5914",2,"550999",x4);
	ZSS(1,"5916",2,"550999",x6);

	ll = x1;
	lm = ZSO("mm","701.1","");
	ZSWSP(ll,lm);
	ZSN("mm","701.1xx","",1,"7111xx2",3,"5911",true,true);

	ll = x2;
	lm = ZSO("mm","702","");
	ZSWSP(ll,lm);
	ZSN("mm","7021xx","",1,"7121xx2",3,"5912",true,true);

	ll = x4;
	lm = ZSO("mm","704.1","");
	ZSWSP(ll,lm);
	ZSN("mm","704.1xx","",1,"7141xx2",3,"5914",true,true);

	// The fourth share uses the same "702" base as x2 but a different counter account.
	ll = x6;
	lm = ZSO("mm","702","");
	ZSWSP(ll,lm);
	ZSN("mm","7021xx","",1,"7121xx2",3,"5916",true,true);
	
 }
 
// 33.A03
// Przeniesienie koztów z pl 5.. - 7..
public void A03() { 
    ZSINIT(aaa);
    ZSINIT("id_ks_oddzial",o);
	ZSINIT("sdowo","K93");
	ZSINIT("opis","Przeniesienie koztów");
	ZSP("sw","501xxx","",1,"711xxx1",2,"501xxx999");
	ZSP("sw","502xxx","",1,"712xxx1",2,"502xxx999");
	ZSP("sw","503xxx","",1,"713xxx1",2,"503xxx999");
	ZSP("sw","504xxx","",1,"714xxx1",2,"504xxx999");
	ZSP("sw","505xxx","",1,"715xxx1",2,"505xxx999");
	ZSP("sw","506xx","",1,"716xx1",2,"506xx999");
 }
 
// 40.S10 
// Dochody / przychody zamknięcie roku 
public void A10() { 
	ProgressStart();
	ZSINIT(aaa);
	ZSINIT("id_ks_oddzial",o);
	ZSINIT("sdowo","99");
	SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
	SqlOpenDml();
	ProgressStop();
}

// 41.S88 
// Wygeneruj księgowania za bieżący miesiąc. 
public void A88() { 
    ProgressStart();
   SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
   SqlAddParameter("r",rok);
   SqlAddParameter("m",mc);
   SqlAddParameter("k",ksiegi);
   SqlAddParameter("mk",mcKal);
   SqlAddParameter("rk",rokKal);
   SqlOpenDml();
   ProgressStop();
}

// 42.S40 
// Skasuj wszystkie SD kosztowe 
public void A40() { 
	ZSINIT(aaa);
	ZSINIT("id_ks_oddzial",o);
	x="";
    // A Cancel result skips all deletion, but the grid is still refreshed at the end.
    x=MyInputBox("TextBox","Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ",x,"");
    if(x=="Cancel")
    {
    }
    else
    {
    	// An empty symbol deletes all four cost document types in one pass.
    	if(IsEmpty(x))
    	{
    		ProgressStart();
    		ZSDELSD(aaa,"K91");
			ZSDELSD(aaa,"K92");
			ZSDELSD(aaa,"K93");
			ZSDELSD(aaa,"99");
			ProgressStop();
			sm=("Wszystkie dowody kosztowe zostały skasowane");
			ShowM(sm,"Komunikat",0);
    	}
    	else
    	{
    		if(!IsEmpty(x) && x != "Cancel")
    		{
    			// Trimming lets input such as " K91 " match an accepted symbol.
    			y=Trim(x);
    			
				// Only the cost document symbols 99, K91, K92 and K93 are accepted here.
				g=Contains(",99,K91,K92,K93,","," + y + ",");
				if(g)
				{
				    ProgressStart();
					ZSDELSD(aaa,y);
					ProgressStop();
					sm=("Dowody sd= "+y+" zostały skasowane");
					ShowM(sm, "Komunikat",0);
				}
				else
				{
					ShowM("Kasować można tylko dokumenty kosztowe","Księgowość",0,2);
				}
    		}
    	}
    }
	// The refresh runs on every path through this method, including Cancel and rejected symbols.
	GridRefreshForm("Księgowość","KR01");
 }

 public override void Init() {
 }
 
}
}
