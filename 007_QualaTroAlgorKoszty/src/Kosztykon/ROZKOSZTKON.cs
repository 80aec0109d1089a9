/*
 * Runs a cost settlement for the chosen month, refusing archived months and recording the
 * user-month id and document date before the algorithm runs between progress calls. A01 prepares
 * K90 cost postings, A10 and A88 call database functions, and A40 deletes cost documents on
 * request. The field aaa is set only in A00 and read by A01, A10 and A40, so those rely on A00
 * having run first.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.Koszty.Kosztykon
{
public class ROZKOSZTKON : ReportBase
  {

  public void A00()
   {
   _rok = ToInt(rokKal);
   _mc = ToInt(mcKal);

   _r = ToInt(rok);
   _m = ToInt(mc);
   TN = RMArchiw("F1",_r,_m);
   // In an archived month the method stops after the message, so no user-month id, date or
   // algorithm run is set.
   if (TN)
    {
   ShowM("W miesiącu archiwalnym nie można rozliczać kosztów","Księgowość");
    return;
    }

   // aaa keeps the user-month id that A01, A10 and A40 pass to ZSINIT and ZSDELSD.
   aaa = id_users_mc;
   d_ksi = Data();
ZSINIT("d_dowodu",d_ksi);


    ProgressStart();
   RunAlgor(ToInt(r));
    ProgressStop();
   }


  //---------------------
  public void A01() // przygotowanie
   {
    ZSINIT("users",aaa);
    ZSINIT("id_ks_oddzial",o);


    ZSINIT("sdowo","K90");
    ZSINIT("opis","Rozl. kosztow");


    ll = ZSO("sw","521","");
    x1 =  ZSO("mw","500","");
    lm = x1;

    wsp = ZSWSP(ll,lm);

   z1 = ll;
   ZSN("mw","500xxx","",1,"500xxx09",2, "52190",true,true);
   ZSP("sw","555x","",1,"725",2,"555x90");
   ZSPRT("sw","500xxx","",1,"710xxx",2,"500xxx90");
    }

  //-----------------------

  public void A10() // zamkniecie kosztów
   {
   ProgressStart();

   ZSINIT("users",aaa);
   ZSINIT("id_ks_oddzial",o);
   ZSINIT("sdowo","KOS");

  SqlSetCommand(" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");

        SqlOpenDml();
        ProgressStop();
    }

  //-----------------

  public void A88()
   {
   ProgressStart();


        SqlSetCommand(" select  modulf1.rmk(:r::smallint,:m::smallint,:k::smallint"+
        ",:rk::smallint,:mk::smallint,'PK'::varchar,null::bigint)");
        SqlAddParameter<short>("r",  rok);
        SqlAddParameter<short>("m",  mc);
        SqlAddParameter("k", ksiegi);
        SqlAddParameter<short>("mk", mcKal);
        SqlAddParameter<short>("rk", rokKal);

        SqlOpenDml();

   ProgressStop();
   }

  //---------------------
  public void A40() // kasowanie dowodu kosztowego
   {
   ZSINIT("users",aaa);
   ZSINIT("id_ks_oddzial",o);

    x = "";
    x = MyInputBox("TextBox","Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ",x,"");
    // The answer "Cancel" skips all deletion and leaves only the grid refresh.
    if (!(x == "Cancel"))
     {
    // An empty answer deletes both K90 and KOS documents for the stored user-month.
    if (IsEmpty(x))  // cale biezace kosztowe sd
     {
    ProgressStart();
    ZSDELSD(aaa,"K90");
    ZSDELSD(aaa,"KOS");
    ProgressStop();
    sm = "Wszystkie dowody kosztowe zostały skasowane";
    ShowM(sm,"Komunikat");
     }
     else
      {
      if (!IsEmpty(x) && x != "Cancel")
       {
       y  = Trim(x);
       // Both sides are wrapped in commas so only a whole entry matches: "K9" becomes ",K9," and
       // is rejected.
       g = Contains(",KOS,K90,","," + y + ",");
       if (g == true)
        {
       ProgressStart();
      ZSDELSD(aaa,y);
       ProgressStop();


       sm = "Dowody sd= "+y+" zostały skasowane";
       ShowM(sm,"Komunikat");
         }
      else ShowM("Kasować można tylko dokumenty kosztowe","Księgowość",0,2);
       }
      }
     }


   // Runs on every path, including Cancel and a rejected symbol.
   GridRefreshForm("Księgowość","KR01");
   }

  public override void Init()
   {
   }


  }
}
