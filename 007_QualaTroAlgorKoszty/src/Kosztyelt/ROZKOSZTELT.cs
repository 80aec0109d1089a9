
namespace QualaTro.Algor.Koszty.Kosztyelt
{
	public class ROZKOSZTELT : ReportBase
	{
		#region ZRED
		public void A00()
		{ _rok=ToInt(rokKal); _mc=ToInt(mcKal); _r=ToInt(rok); _m=ToInt(mc); 
			// Settlement stops here when the chosen year and month are archived; nothing is
			// initialised or run after the message.
			TN=RMArchiw("F1",_r,_m);
			if(TN)
			  { ShowM("W miesiącu archiwalnym nie można rozliczać kosztów","Księgowość",0); return; }
			aaa=id_users_mc; d_ksi=Data(); ZSINIT("d_dowodu",d_ksi);
         ProgressStart(); RunAlgor(ToInt(r));  ProgressStop();
		}
		public void A01()  // Funk - zsNastawiaki tworzenia algorytmu 
		{ ZSINIT(aaa); ZSINIT("id_ks_oddzial",o); ZSINIT("sdowo","K40"); ZSINIT("opis","Rozliczenie kosztów 507."); ll=ZSO("sw","507",""); lm=ZSO("mw","501..","20|30|31"); ZSWSP(ll,lm);
			ZSN("mw","501xx","20|30|31",1,"501xx50",2,"50799",true,true);  
  		   ZSINIT("opis","Rozliczenie kosztów ogólnych budowy 506.");ZSP("sw","506xx","",1,"501xx50",2,"506xx99");   
 		  ZSINIT("opis","Rozliczenie kosztów zarządu 550."); ll=ZSO("sw","550",""); lm=ZSO("mw","501..","20|30|31"); ZSWSP(ll,lm);
		   ZSN("mw","501xx","20|30|31",1,"711xx2",2,"55099",true,true);
  		   ZSINIT("opis","Przeniesienie kosztów.");ZSPRT("mw","501xx","",1,"711xx1",2,"501xx99");  
		}
		public void A10()  //  Funk-Zamknięcie miesiąca budżetowego w rachunku kosztów
		{           ProgressStart(); ZSINIT(aaa); ZSINIT("id_ks_oddzial",o);
         ZSINIT("sdowo","K99");
         // The year and ledger are passed as bound parameters and cast to int2, so values must fit
         // a 16-bit integer.
         this.SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)",0);
         this.SqlOpenDml(); ProgressStop();
		}
		public void A40()  //  Skasowanie dowodów kosztowych
		{ ZSINIT(aaa); ZSINIT("id_ks_oddzial",o); x="";
		  x=MyInputBox("TextBox","Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ",x,"");
		  if(x=="Cancel")
		    { } 
         else if(IsEmpty(x))
           { 
        		// An empty symbol deletes every voucher of type K40, the symbol that settlement
        		// assigns in A01, and of type K99, the symbol of the month closing in A10.
        		ProgressStart(); ZSDELSD(aaa,"K40"); ZSDELSD(aaa,"K99");  ProgressStop();
      		   sm="Wszystkie dowody kosztowe zostały skasowane";
		        ShowM(sm,"Komunikat",0);
           } 
         else if(!IsEmpty(x) && x!="Cancel")
           { y=Trim(x); g=Contains(",K40,K99,","," + y + ",");
             // The typed symbol must pass the Contains check with "K40" or "K99" before anything is
             // deleted; any other symbol only shows a message and nothing is removed.
             if(g)
               {        ProgressStart(); ZSDELSD(aaa,y); ProgressStop();     
                        sm="Dowody sd= "+y+" zostały skasowane";
                  ShowM(sm,"Komunikat",0);
               }
             else
               { ShowM("Kasować można tylko dokumenty kosztowe","Księgowość",0,2);  }
           }
        // The grid refresh runs on every path, including Cancel, so the form always reflects the
        // current vouchers.
        GridRefreshForm("Księgowość","KR01");           
		} 
		public override void Init()
		{
		}
     #endregion
  } 
}
