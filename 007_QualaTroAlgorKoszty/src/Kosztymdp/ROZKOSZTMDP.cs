/*
 * Runs a cost-settlement pass over ledger accounts, using helper calls inherited from ReportBase.
 * A00 converts the year and month inputs to integers, stops on an archived month, sets the
 * document date and starts RunAlgor. A01 to A07 each set a document symbol from KO1 to KO7 and a
 * description, then post over account patterns; A03 and A07 hand off to A70 and A71, which read
 * per-group balances from the database. A10 and A88 call database functions, and A40 deletes the
 * generated documents. Within this class, _r, _m and aaa are assigned only in A00.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.Koszty.Kosztymdp
{
    public class ROZKOSZTMDP : ReportBase
    {

        
        public void A00()
        {

    // A70 and A71 bind these integer copies as query parameters, while A88 passes the raw fields
    // and relies on SQL casts.
    _rok = ToInt( rokKal );
    _mc = ToInt( mcKal );
    _r = ToInt( rok );
    _m = ToInt( mc );

    // A true result returns before aaa or the document date is assigned.
    TN = RMArchiw("F1",_r,_m);
    if (TN)	{
        ShowM("W miesiącu archiwalnym nie można rozliczać kosztów","Komunikat",0);
        return;
    }

    // A01 and A10 pass aaa to ZSINIT, and A40 passes it to ZSDELSD.
    aaa = id_users_mc;
    d_ksi = Data();  
    ZSINIT("d_dowodu",d_ksi);
    ProgressStart();
    RunAlgor(ToInt(r));
    ProgressStop();


        }

        public void A01()
        {

    // Of A01 to A07, only this method passes aaa and the branch o to ZSINIT; the others set just
    // sdowo and opis.
    ZSINIT(aaa);
    ZSINIT("id_ks_oddzial",o);

    ZSINIT("sdowo","KO1");
    ZSINIT("opis","Koszty działalności handlowej");

    ZSP("sw",     "504xx", "...", 1,  "7141xx", 2,  "504xx999");


        }

        public void A02()
        {

    ZSINIT("sdowo","KO2");
    ZSINIT("opis","Koszty szkoleń i publikacji");

    ZSP("sw",     "50500", "...", 1,  "714200", 2,  "50500999");
    ZSP("sw",     "50550", "...", 1,  "714250", 2,  "50550999");
    ZSP("sw",     "505xx", "...", 1,  "7141xx", 2,  "505xx999");
    ZSP("sw",     "506xx", "...", 1,  "7161xx", 2,  "506xx999");

        }

        public void A03()
        {

    ZSINIT("sdowo","KO3");
    ZSINIT("opis","Koszty utrzymania samochodów");
    A70();


        }

        public void A04()
        {

    ZSINIT("sdowo","KO4");
    ZSINIT("opis","Koszty zakupu towarów");

    ZSP("sw",     "532xxxxx", "...", 1,  "714101", 2,  "532xxxxx999");


        }

        public void A05()
        {

    ZSINIT("sdowo","KO5");
    ZSINIT("opis","Koszty sprzedazy transportu");

    ZSP("sw",     "533xxxxx", "...", 1,  "714101", 2,  "533xxxxx999");


        }

        public void A06()
        {

    ZSINIT("sdowo","KO6");
    ZSINIT("opis","Koszty reprezentacji i reklamy");

    ZSP("sw",     "54000", "...", 1,  "714200", 2,  "54000999");
    ZSP("sw",     "54050", "...", 1,  "714250", 2,  "54050999");
    ZSP("sw",     "540xx", "...", 1,  "7141xx", 2,  "540xx999");

        }

        public void A07()
        {

    ZSINIT("sdowo","KO7");
    ZSINIT("opis","Koszty zarządu i administracji");
    A71();


        }
        public void A70()
        {

   // Sums wn minus ma per account over months 0 through _m of year _r in book 0, then totals the
   // sums by a slice of konto. With kon 531, start 4 and length 4, account 53101020 falls in group
   // 0102. The wzcpa pattern ... only needs three characters, and the having clause drops groups
   // whose net is zero.
   s1 = @"
              select substring(a.konto,:zlec_start,:zlec_length),coalesce(sum(kw),0)
              from ks_zsz as a
              full join ( SELECT id_ks_zsz, coalesce(sum(wn-ma),0) as kw
                          FROM ks_zsz_m
                          where id_ks_zsz in (select id from ks_zsz where (rok,ksiegi)=(:rok,:ksiegi)
                                                                           and  konto ~ ('^'||:kon) and  konto ~ :wzcpa
                                              )
                                and mc>=0 and mc <= :mc
            	      group by id_ks_zsz
            	    ) as b
                        on (id_ks_zsz = a.id)
              where (a.rok,a.ksiegi)=(:rok,:ksiegi) and a.konto ~ ('^'||:kon) and  a.konto ~ :wzcpa
              group by substring(a.konto,:zlec_start,:zlec_length)
              having coalesce(sum(kw),0) <>0.0
               ";
   SqlSetCommand(s1);
   SqlAddParameter("rok", _r);
   SqlAddParameter("mc", _m);
   SqlAddParameter("ksiegi", 0);
   SqlAddParameter("kon", "531");
   SqlAddParameter("wzcpa", "...");
   SqlAddParameter("zlec_start",4);
   SqlAddParameter("zlec_length",4);
   SqlOpenQuery(5);
   dynamic row;
   // Each group key builds the account string passed to all three ZSN calls, so group 0102 gives
   // 5310102999.
   while(SqlRead(5, out row))	{
      ll =  row[1];
      lm =  ZSO("mm", "732..","..");
      ZSWSP( ll, lm );
      ZSN( "mm", "73200", "..", 1, "714200", 2, "531"+row[0]+"999", true,false );
      ZSN( "mm", "73250", "..", 1, "714250", 2, "531"+row[0]+"999", false,false );
      ZSINIT("pz",4);
      // 00|50 lists the suffixes of the 73200 and 73250 calls above. It is set only for the 732xx
      // call and put back to -- afterwards, so the next row begins with --.
      ZSINIT("cpz","00|50");
      ZSN( "mm", "732xx", "..", 1, "7141xx", 2, "531"+row[0]+"999", false,true );
      ZSINIT("pz",4);
      ZSINIT("cpz","--");
   }


        }

        public void A71()
        {

   
   // Same query as A70, but for accounts starting with 550 and a two-character group, so 55012345
   // gives group 12 and the built accounts become 55012999.
   s1 = @"
              select substring(a.konto,:zlec_start,:zlec_length),coalesce(sum(kw),0)
              from ks_zsz as a
              full join ( SELECT id_ks_zsz, coalesce(sum(wn-ma),0) as kw
                          FROM ks_zsz_m
                          where id_ks_zsz in (select id from ks_zsz where (rok,ksiegi)=(:rok,:ksiegi)
                                                                           and  konto ~ ('^'||:kon) and  konto ~ :wzcpa
                                              )
                                and mc>=0 and mc <= :mc
            	      group by id_ks_zsz
            	    ) as b
                        on (id_ks_zsz = a.id)
              where (a.rok,a.ksiegi)=(:rok,:ksiegi) and a.konto ~ ('^'||:kon) and  a.konto ~ :wzcpa
              group by substring(a.konto,:zlec_start,:zlec_length)
              having coalesce(sum(kw),0) <>0.0
               ";
   SqlSetCommand(s1);
   SqlAddParameter("rok", _r);
   SqlAddParameter("mc", _m);

   SqlAddParameter("ksiegi", 0);
   SqlAddParameter("kon", "550");
   SqlAddParameter("wzcpa", "...");
   SqlAddParameter("zlec_start",4);
   SqlAddParameter("zlec_length",2);
   SqlOpenQuery(5);
   dynamic row;
   while(SqlRead(5, out row))	{
      ll =  row[1];
      lm =  ZSO("mm", "732..","..");
      ZSWSP( ll, lm );
      ZSN( "mm", "73200", "..", 1, "714200", 2, "550"+row[0]+"999", true,false );
      ZSN( "mm", "73250", "..", 1, "714250", 2, "550"+row[0]+"999", false,false );
      ZSINIT("pz",4);
      ZSINIT("cpz","00|50");
      ZSN( "mm", "732xx", "..", 1, "7141xx", 2, "550"+row[0]+"999", false,true );
      ZSINIT("pz",4);
      ZSINIT("cpz","--");
   }


        }

        public void A10()
        {

     ZSINIT(aaa);
     ZSINIT("id_ks_oddzial",o);
     ZSINIT("sdowo","KOS");

     // The closing function is run through SqlOpenDml with an empty first argument, and its result
     // is not read here.
     SqlSetCommand(@" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");

     SqlOpenDml();


        }

        public void A88()
        {

// The smallint casts convert the raw rok, mc, ksiegi, rokKal and mcKal values inside SQL; the last
// argument is always PK.
SqlSetCommand
(" select  koszt.roz_okresowe"
+ "(:r::smallint,:m::smallint,:k::smallint,:rk::smallint,:mk::smallint,'PK'::varchar)"
);

SqlAddParameter("r", rok);
SqlAddParameter("m", mc);
SqlAddParameter("k", ksiegi);
SqlAddParameter("mk", mcKal);
SqlAddParameter("rk", rokKal);

SqlOpenDml();


        }

        public void A40()
        {

 ZSINIT(aaa);
 ZSINIT("id_ks_oddzial",o);
    
 x = "";
 // Cancel skips every branch, so nothing is deleted.
 x = MyInputBox( "TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x,"");
 if (x != "Cancel") {
    if (IsEmpty(x)) {
        ProgressStart();
        // These eight symbols are exactly those set by A01 to A07 and A10.
        ZSDELSD(aaa,"KO1");
        ZSDELSD(aaa,"KO2");
        ZSDELSD(aaa,"KO3");
        ZSDELSD(aaa,"KO4");
        ZSDELSD(aaa,"KO5");
        ZSDELSD(aaa,"KO6");
        ZSDELSD(aaa,"KO7");
        ZSDELSD(aaa,"KOS");
        ProgressStop();
        sm = @"Wszystkie dowody kosztowe zostały skasowane";
		    ShowM(sm,"Komunikat",0);
    } else if  (!IsEmpty(x) && x != "Cancel")   {
      y = Trim(x);
      // Only a symbol found in this list is deleted; the list and the trimmed input are wrapped
      // in commas so only a whole symbol matches.
      g = Contains(",KO1,KO2,KO3,KO4,KO5,KO6,KO7,KOS,", ","+y+",");
      if  ( g ) {
        ProgressStart();
        ZSDELSD(aaa,y);
        ProgressStop();
        sm = "Dowody sd= "+y+" zostały skasowane";
		    ShowM(sm,"Komunikat",0);
		  }
		  else ShowM("Kasować można tylko dokumenty kosztowe","Komunikat",0, 2);
    }
  }

        }

        public override void Init()
        {
        }
    }
}
