/*
 * Runs cost-settlement steps for a ledger. A00 parses the year and month, stops with a message if
 * RMArchiw reports the month as archived, sets the document date and runs the algorithm chosen by
 * r. A01 and A02 post entries under symbols K90 and K91, A10 runs a closing database function
 * under KOS, and A40 deletes documents with those symbols. The other methods pass aaa, which A00
 * assigns from id_users_mc.
 */
using System.Windows;
using QualaTro.Algor;
using Microsoft.Win32;
using QualaTro.Algor.Koszty.Kosztyrea;


namespace QualaTro.Algor.Koszty.Kosztyrea
{
    public class ROZKOSZTREA:ReportBase 
    {
        public void A00()
        {
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            // When TN is true, a message is shown and the method returns before any progress bar
            // or algorithm runs.
            TN = RMArchiw("F1",_r,_m);
            if(TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów","Księgowość",0);
                return;
            }
            aaa = id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu",d_ksi);
            ProgressStart();
            // The algorithm number is parsed from r and runs between ProgressStart and
            // ProgressStop.
            RunAlgor(ToInt(r));
            ProgressStop();
        }
        public void A01()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);
            ZSINIT("sdowo","K90");
            ZSINIT("opis","Koszty ogólne 512");
            // ll and lm from two ZSO calls feed ZSWSP. The same pattern repeats below with the
            // shorter month list "01|03|04|07|08".
            ll = ZSO("sw","5120","");
            x1 = ZSO("nw","502.....","01|02|03|04|05|06|07|08|09|10|11|12");
            lm = x1;
            wsp = ZSWSP(ll,lm);
            ZSN("nw","502xxxxx","01|02|03|04|05|06|07|08|09|10|11|12",1,"502xxxxx40",2,"512080",true,true);
            ZSP("sw","5122","",1,"5022704240",2,"512280");
            ll = ZSO("sw","5125","");
            x1 = ZSO("nw","50225...","01|03|04|07|08");
            lm = x1;
            wsp = ZSWSP(ll,lm);
            ZSN("nw","50225xxx","01|03|04|07|08",1,"50225xxx40",2,"512580",true,true);
        }
        public void A02()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);
            ZSINIT("sdowo","K91");
            ZSINIT("opis","Przen.kosztow");
            ZSP("sw","5022xxxx","",1,"7122xxxx01",2,"5022xxxx80");
            ZSP("sw","555x","",1,"725",2,"555x80");
        }
        public void A10()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);
            ZSINIT("sdowo","KOS");
            // Passes an empty varchar as the first argument, plus the :rok and :ksiegi parameters,
            // and executes through SqlOpenDml.
            SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
            SqlOpenDml();
            ProgressStop();
        }
        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);    
            x="";
            x = MyInputBox("TextBox","Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ",x,""); 
            if(x!="Cancel")
            {    
                // Empty input deletes all three symbols: K90, K91 and KOS.
                if(IsEmpty(x))
                {
                  ProgressStart();
                  ZSDELSD(aaa,"K90");
                  ZSDELSD(aaa,"K91");
                  ZSDELSD(aaa,"KOS");
                  ProgressStop();
                  sm = "Wszystkie dowody kosztowe zostały skasowane";
                  ShowM(sm,"Komunikat",0); 
                }        
                else
                if(!IsEmpty(x) && x!="Cancel")
                {
                  y=Trim(x);
                  // Wrapping y in commas matches only a whole symbol. For example, "K9" becomes
                  // ",K9," and is not found, while "K90" is.
                  g=Contains(",KOS,K90,K91,","," + y + ",");
                  if(g)
                  {
                  ProgressStart();
                  ZSDELSD(aaa,y);      
                  ProgressStop();
                  sm = "Dowody sd= "+y+" zostały skasowane";
                  ShowM(sm,"Komunikat",0);
                  }
                  else
                  ShowM("Kasować można tylko dokumenty kosztowe","Księgowość",0,2);
                }
            }
            // Refreshes the grid on every path, including Cancel.
            GridRefreshForm("Księgowość","KR01");
        }
        public override void Init()
        {
        }
    }

}
