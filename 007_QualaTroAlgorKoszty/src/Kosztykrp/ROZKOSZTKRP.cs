using System.Windows.Forms;
using QualaTro.Algor;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Data.SqlTypes;



namespace QualaTro.Algor.Koszty.Kosztykrp
{
  public class ROZKOSZTKRP: ReportBase
  {
    public void A00()
    {
      _rok=ToInt(rokKal);   _mc=ToInt(mcKal);   
      _r=ToInt(rok);       _m=ToInt(mc);   
      // The archive check runs before any posting is made, so an archived month is left without
      // changes.
      TN=RMArchiw("F1",_r,_m);   
      // ZachodzĄca jest archiwalna?      wtedy STOP. 
      if (TN)
      { 
        ShowM("W miesiącu archiwalnym nie można rozliczać kosztów","Komunikat",0); 
        return;
      }

      aaa=id_users_mc; 
      d_ksi=Data();   
      ZSINIT("d_dowodu",d_ksi); 
      RunAlgor(ToInt(r));
    }   // void A00()

    public void A01()
    {   
      ProgressStart(); 
      ZSINIT(aaa); 
      ZSINIT("id_ks_oddzial",o); 
      // -------------------------------------------------------- "hw" --------
      ZSINIT("sdowo","KOS");   ZSINIT("opis","Przeniesie k-tów bezp.");   
      // Direct costs are carried over before overhead is split, so they go to the result accounts
      // on their own.
      ZSP("hw","501xx","",1,"711xx1",2,"501xx999"); 
      ZSP("hw","502xxxx","",1,"712xxxx1",2,"502xxxx999"); 
      ZSP("hw","503","",1,"713",2,"503999"); 
    
      // ------------------------------------------------------- o550, o551---
      // Rozliczenie kosztów ogólnych-podziału na 701, 702 
      ZSINIT("opis","Rozliczenie k-tów 550"); 
      p1=ZSO("mw","550",""); 
      p11=ZSO("mm","701..","");    
      p12=ZSO("mm","702....",""); 
      //PRZENIESIENIE DO mm PROCENTÓW KPA WG W_SAM. 
      ZSWSP(p1,p11 + p12);   // Jeżeli w hisa brakuje: ok. 
      // The last two flags differ between the pair of calls, so the 701 call and the 702 call each
      // play a different part in the split.
      ZSN("mm","701xx","",1,"711xx2",2,"550999",true,false);           
      ZSN("mm","702xxxx","",1,"712xxxx2",2,"550999",false,true);   
                                   
      ZSINIT("opis","Koszty administracji 551"); 
      p1=ZSO("mw","551",""); 
      p11=ZSO("mm","701..",""); 
      p12=ZSO("mm","702....",""); 
      //PRZENIESIENIE DO mm PROCENTÓW KPA WG W_SAM. 
      ZSWSP(p1,p11 + p12);   
      ZSN("mm","701xx","",1,"711xx2",2,"551999",true,false);           
      ZSN("mm","702xxxx","",1,"712xxxx2",2,"551999",false,true);   

      ProgressStop();    
    }

    //---------------------------------------------------------------------
    // Met. kasowania wszystkich dowodów sd="KOS". Jest apriori pewność, że to dowody księg. 
    //     przeniesienia k-tów
    public void A40()
    {
      ZSINIT(aaa); 
      ZSINIT("id_ks_oddzial",o); 
      x=""; 
      x=MyInputBox("TextBox","Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ",x,""); 
      if (x=="Cancel") return;
      // An empty symbol deletes every "KOS" document for this scope, not just one.
      if (IsEmpty(x)) 
      {
        ZSDELSD(aaa,"KOS"); 
        sm="Wszystkie dowody kosztowe zostały skasowane";  
        ShowM(sm,"Komunikat",0);
        return; 
      }   // Kasowanie globalne. 
      y = Trim(x); 
      // Only the symbol "KOS" can be deleted; any other symbol falls through to the
      // refusal message below.
      g = (y == "KOS");   
      if (g)
      {
        ZSDELSD(aaa,y); 
        sm="Dowody sd= " + y + " zostały skasowane";  
        ShowM(sm,"Komunikat",0);
        return; 
      }     // Nie KOS
      ShowM("Kasować można tylko dokumenty kosztowe","Komunikat",0,2); 
    }







    

    //---------------------------------------------------------
    public override void Init() 
    {  
    } //    Init() 
    //---------------------------------------------------------------------



  }   // class. 
}     // namespace
