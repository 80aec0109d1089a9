
/*
 * Runs a monthly cost settlement as a set of steps, each writing under its own "sdowo" series code
 * from KO1 to KO9. A00 first checks the period with RMArchiw on "F1" and stops with a message if
 * it returns true. Otherwise it stores aaa, sets the document date and passes the converted r to
 * RunAlgor. Steps A01 to A09 share one header (progress start, ZSINIT with aaa, then o under
 * "id_ks_oddzial", series code and description) before their own posting calls, and they end with
 * progress stop. A40 calls ZSDELSD for all nine series codes under aaa.
 */
namespace QualaTro.Algor.Koszty.Kosztynfb
{
    public class ROZKOSZTNFB:ReportBase
    {
        public void A00()
        {
            // Both the calendar pair (rokKal, mcKal) and the period pair (rok, mc) are converted,
            // but only the period pair _r/_m goes to the archive check.
            _rok=ToInt(rokKal);
            _mc=ToInt(mcKal);
            _r=ToInt(rok);
            _m=ToInt(mc);
            TN=RMArchiw("F1",_r,_m);
            // An archived period ends the run before aaa, the date or RunAlgor are touched, so no
            // step runs for that month.
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów","Komunikat",0);
                return;
            }
            // aaa is read by every later step's ZSINIT, so it must be set here before RunAlgor.
            aaa=id_users_mc;
            d_ksi=Data();
            // "d_dowodu" gets the value of Data(), taken once per run.
            ZSINIT("d_dowodu",d_ksi);
            RunAlgor(ToInt(r));
        }

        public void A40()
        {
            // One ZSDELSD call per series code, matching the codes set by A01 to A09; a new step
            // with a new code needs its own line here.
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSDELSD(aaa,"KO1");
            ZSDELSD(aaa,"KO2");
            ZSDELSD(aaa,"KO3");
            ZSDELSD(aaa,"KO4");
            ZSDELSD(aaa,"KO5");
            ZSDELSD(aaa,"KO6");
            ZSDELSD(aaa,"KO7");
            ZSDELSD(aaa,"KO8");
            ZSDELSD(aaa,"KO9");
        }    
                
        public void A01()
        {           
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo","KO1");
            ZSINIT("opis","Koszty transportu");

            // Tr ends up with 40 suffixes. Only the listed codes are handled, so "201", for
            // example, is not in the list and account 531201 gets no entry.
            Tr=Tabl("001","100","101","102","103","104","105","106","107","108","109");
            Tr=TablAdd(Tr,"110","111","112","113","114","115","116","117","118","119");
            Tr=TablAdd(Tr,"120","200","202","203","204","205","206","207","208","209");
            Tr=TablAdd(Tr,"210","211","212","213","214","215","216","217","218");

            foreach(var i in Tr)
            {
                // Each pass overwrites "opis" before the call. For i = "105" it becomes "Koszty
                // transportu  531105" and the call gets "531105" with "999".
                ZSINIT("opis","Koszty transportu  531"+i);
                ZSNTABWSP("531"+i, "999", "");
            }

            ProgressStop();
         }

        public void A02()
        {           
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);
            
            ZSINIT("sdowo","KO2");
            ZSINIT("opis","Koszty zakupu 523");

            // The whole 523 step is this one ZSK call, with positions 1 and 2 given as
            // "501xxxxxx523" and "523999".
            ZSK("sw", "523" , "", "mw", "501yyyyyy", "111|112", 1, "501xxxxxx523", 2, "523999");
            
            ProgressStop();
        }

        public void A03()
        {  
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);
            
            ZSINIT("sdowo","KO3");
            ZSINIT("opis","Koszty wydziałowe 521");

            //OTWARCIE POZYCJI SYNTETYCZNEJ
            x=ZSO("hw","521","");
            y=ZSO("mw","501......","501|505|506|651|652|653|654|655");
            // ZSWSP is called on x and y before the ZSN that follows, so both ZSO results must
            // exist first.
            ZSWSP(x,y);

            //KOSZTY WŁASNE 
            ZSN("mw","501xxxxxx","501|505|506|651|652|653|654|655", 1, "501xxxxxx521", 2, "521999",true,true);
            
            ProgressStop();
        }
        
        public void A04()
        {  
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);
            ZSINIT("sdowo", "KO4");
            
            ZSINIT("opis","Koszty wydziałowe 522");
   
            // Rozliczanie kosztów wydziałowych w wydziałach rozliczanych na kosztach wydziałowych
            
            ZSP("hw","522xxx","",1,"7810204",2,"522xxx999");
            
            ProgressStop();
        }
                
       public void A05()
        {  
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);
            ZSINIT("sdowo","KO5");
            
            ZSINIT("opis","Koszty zarządu 555");

            //INICJACJA
             x=ZSO("hw","555","");
             
            //OTWARCIE POZYCJI SYNTETYCZNYCH 
             y1=ZSO("mm","701","");
             y2=ZSO("mm","702","");
             y3=ZSO("mm","703","");
            
            //INICJACJA POZYCJI SYNTETYCZNE
             y=y1+y2+y3;

             ZSWSP(x,y);
             
            // Analitycznie       
            
            ZSN("mm","701xx.xxx","", 1, "911xxxxx", 2, "911xxxxx",true,false);
            ZSN("mm","702xx.xxx","", 1, "912xxxxx", 2, "912xxxxx",false,false);
            ZSN("mm","703xx.xxx","", 1, "913xxxxx", 2, "913xxxxx",false,true);
 
            // The ZSP on 555 runs after all three ZSN calls.
            ZSP("hw","555","",1,"715",2,"555999");
 
              ProgressStop();
        }
        
        public void A06()
        {  
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);
            ZSINIT("sdowo", "KO6");
            
            ZSINIT("opis","Koszty zarządu 556");
   
            // Rozliczanie kosztów zarządu
            
            ZSP("hw", "556xxx","", 1, "7810202", 2, "556xxx999");
           
            ProgressStop();
        } 

        public void A07()
        {  
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);
            ZSINIT("sdowo","KO7");     
            ZSINIT("opis","Przeniesienie kosztów");
            
            // Source accounts 501011 to 501019 go to target "71101xxx" and 501021 to 501029 go to
            // "71102xxx". Each source keeps its own position-2 pattern made of its prefix plus
            // "999", for example "501014xxx" gives "501014xxx999".
            ZSP("hw","501011xxx","",1,"71101xxx",2,"501011xxx999");
            ZSP("hw","501012xxx","",1,"71101xxx",2,"501012xxx999");
            ZSP("hw","501013xxx","",1,"71101xxx",2,"501013xxx999");
            ZSP("hw","501014xxx","",1,"71101xxx",2,"501014xxx999");
            ZSP("hw","501015xxx","",1,"71101xxx",2,"501015xxx999");
            ZSP("hw","501016xxx","",1,"71101xxx",2,"501016xxx999");
            ZSP("hw","501017xxx","",1,"71101xxx",2,"501017xxx999");
            ZSP("hw","501018xxx","",1,"71101xxx",2,"501018xxx999");
            ZSP("hw","501019xxx","",1,"71101xxx",2,"501019xxx999");

            ZSP("hw","501021xxx","",1,"71102xxx",2,"501021xxx999");
            ZSP("hw","501022xxx","",1,"71102xxx",2,"501022xxx999");
            ZSP("hw","501023xxx","",1,"71102xxx",2,"501023xxx999");
            ZSP("hw","501024xxx","",1,"71102xxx",2,"501024xxx999");
            ZSP("hw","501025xxx","",1,"71102xxx",2,"501025xxx999");
            ZSP("hw","501026xxx","",1,"71102xxx",2,"501026xxx999");
            ZSP("hw","501027xxx","",1,"71102xxx",2,"501027xxx999");
            ZSP("hw","501028xxx","",1,"71102xxx",2,"501028xxx999");
            ZSP("hw","501029xxx","",1,"71102xxx",2,"501029xxx999");
           
            // These three calls use the same pattern: source prefix plus "999" at position 2, for
            // example "531xxx" gives "531xxx999".
            ZSP("hw","502xxx","",1,"7810203",2,"502xxx999");
            ZSP("hw","509xxxx","",1,"719xxxx",2,"509xxxx999");
            ZSP("hw","531xxx","",1,"716xxx",2,"531xxx999");
     
           ProgressStop();
        }

        public void A08()
        {  
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial",o);
            ZSINIT("sdowo","KO8");      
            ZSINIT("opis","Koszty sprzedaży 537");
            
            //INICJACJA
             x=ZSO("hw","537","");
             
             //OTWARCIE POZYCJI SYNTETYCZNYCH 
             y1=ZSO("mm","70102","");
             // There is only one source here, so y is simply y1.
             y=y1;

             ZSWSP(x,y);
             
            // Analitycznie       
            ZSN("mm","70102.xxx","", 1, "93702xxx", 2, "93702xxx",true,true);

            ZSP("hw","537","",1,"720",2,"537999");
            
             ProgressStop();        
             }

        public void A09()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO9");
            {
                // The query calls koszt.zamkniecie with an empty varchar and :rok and :ksiegi cast
                // to int2, so their values must fit the smallint range of -32768 to 32767.
                base.SqlSetCommand(@" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)",0);
            }
            base.SqlOpenDml();


            ProgressStop();
        }

        public override void Init()
        {


            // The empty body does no initialisation and does not call base.Init.
            return;

        }

     }
}
