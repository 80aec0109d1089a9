/*
 * Produces a printed list of advances read from v_zaliczka, each one followed by its settlement
 * rows joined from v_rozliczenie_zaliczki. A99 declares the selection fields. A00 drives
 * generation: it defaults the cancelled-records flag, runs the main query in A90 and prints the
 * page heading through A91. It then passes 91 and 92, the numbers of A91 and A92, to Header and
 * Footer, and hands the main result to SqlSorti under the name "t". A01 runs a detail query for
 * one advance id under the name "t2", A20 and A21 print detail and advance rows, and A21 and A02
 * feed and print the PODSUM total. Init declares the column layout of every row style these
 * methods name.
 */
using System;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Drawing;
namespace QualaTro.Report.F1.Zaliczki {
  /// <summary>
  /// Holds no fields of its own; every variable the methods assign (s1, s2, anul, astatus, poc_rap
  /// and the others) comes from ReportBase, so values set in one method are seen by the next.
  /// </summary>
  public class RAPORTA6 : ReportBase {
    /// <summary>
    /// Declares the selection fields in display order. Each WARS call reuses the shared style
    /// variables set above, overriding only the control type, lengths, names, caption and, for some
    /// fields, the comparison arguments.
    /// </summary>
    public void A99() {
      //Description RAPORTA6
      choiceList = "";
      // Most WARS calls pass these shared values unchanged; the status combo below passes its own
      // dropDownStyle 1 and mask "C" instead.
      dropDownStyle = 00;
      maskEdit = "";
      widocznosc = 3;  
      varName = "rej";
      fieldName = "rej.rejestr";
      parName = "naz";
      // numLength and dotLength are shared defaults; the Currency fields pass their own literals
      // (4/0, 7/0, 10/2) in those positions.
      maxLength = 100;numLength=10; dotLength=0;
      foreColor="0;0;0";backColor1="230;232;222";backColor2="237;235;224";gradientStyle=0;
      oper = ""; equal = ""; lessThen = ""; greaterThen = "";
      // Selects the :rokKal parameter straight back as a one-column row on query slot 0, with no
      // table involved.
      SqlSetCommand(" select :rokKal ",0);
      SqlOpenQuery(0);
      // The first element of that row is later passed in the equal position of the year field,
      // where every other field passes the empty equal variable.
      RM = (object[])ReadSelect(0);
      // The choice list SQL returns an id as v and the code joined with the description as k,
      // filtered to the ZALICZKA entries of iksys.sl_literalny and ordered by that label.
      WARS("ComboBox", maxLength, numLength, dotLength, "select id as v, wartosc || ' ' || opis as k from iksys.sl_literalny where kods='ZALICZKA' order by k", dropDownStyle, maskEdit, "a.rodz", "zal.rodz", "", widocznosc, "Rodzaj zaliczki",foreColor,backColor1,backColor2,gradientStyle,oper, equal, lessThen, greaterThen);
      // This field and the rodzaj combo above pass an empty third name, unlike the paired a/b
      // names of the text, number and date fields below.
      WARS("Currency", maxLength, 4, 0, choiceList, dropDownStyle, maskEdit, "rokpit", "zal.rok", "", widocznosc, "Rok zaliczki",foreColor, backColor1, backColor2,gradientStyle,oper, RM[0], lessThen, greaterThen);
      WARS("TextBox", maxLength, 0,0, choiceList, dropDownStyle, maskEdit, "anip", "kont.nip", "bnip",  widocznosc, "Nip pracownika", foreColor,backColor1,backColor2,gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("TextBox", maxLength, 0, 0, choiceList, dropDownStyle, maskEdit, "anr_pridep", "kont.nr_pridep", "bnr_pridep", widocznosc, "Numer pracownika", foreColor,backColor1,backColor2,gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "anazwisko", "kont.nazwisko", "bnazwisko",  widocznosc, "Nazwisko pracownika", foreColor,backColor1, backColor2,gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("Currency", maxLength, 7, 0, choiceList, dropDownStyle, maskEdit, "anr_zal", "zal.nr_zal", "bnr_zal", widocznosc, "Numer zaliczki",  foreColor, backColor1,backColor2,gradientStyle, oper, equal, lessThen, greaterThen); 
     
      // Passes an empty field name, so astatus reaches no column directly. A90 reads it instead
      // and turns '1' or '2' into a zal.status condition. The union of two literal rows supplies
      // the only choices.
      WARS("ComboBox", maxLength, numLength, dotLength, "select '1' as v, '1' as k, '1 - rozliczone' as o union select '2' as v, '2' as k, '2 - nierozlicznone' as o",1,"C","astatus","","",widocznosc,"Status 1/2 (roz/nieroz)",foreColor,backColor1,backColor2,gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ad_pobrania", "zal.d_pobrania", "bd_pobrania",  widocznosc, "Data pobrania", foreColor, backColor1,backColor2,gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "akwota", "zal.kwota", "bnr_prac",  widocznosc, "Kwota zaliczki", foreColor,backColor1, backColor2,gradientStyle, oper, equal, lessThen, greaterThen);
      WARS("Currency", maxLength, 10, 2, choiceList, dropDownStyle, maskEdit, "akw_roz", "zal.kw_roz", "bkw_roz",widocznosc, "Kwota rozliczona", foreColor,backColor1,backColor2,gradientStyle, oper, equal, lessThen, greaterThen);
      // Takes no mask (null) and no field name. It supplies "=" and "0" as its own oper and equal,
      // and A90 and A00 read the resulting anul value directly.
      WARS("CheckBox",maxLength,numLength,dotLength, choiceList, dropDownStyle,null,"anul","","",widocznosc,"Drukować zaliczki anulowane?",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);
     }
    /// <summary>
    /// Builds the main query as s1 (columns and joins), s2 (WHERE) and s3 (ORDER BY) and opens it
    /// on slot 0. Counted from zero, column 4 is the advance amount, 5 the settled amount defaulted
    /// to 0.0, and 14 the advance id.
    /// </summary>
    public void A90() {
      //ASource A90
      s1=@"select
            	zal.nr_zal::varchar  								as nr_zal,
            	case when kope.kp='K' then kontr.nip::varchar
            		when kope.kp='P' then kont.nr_pridep
            		when kope.kp='Z' then kont.nr_pridez end					as nr_pridep,
            	case when kope.kp='K' then kontr.skrot::varchar
            	when kope.kp~'P|Z' then coalesce(kont.imie,'')||' '||coalesce(kont.nazwisko,'')  end	as prac,
            	to_char(zal.d_pobrania,'dd.mm.yyyy'::text),
            	zal.kwota 										as kwota_zal,
            	coalesce(zal.kw_roz,0.0) 							as kw_roz,
            	zal.status										as ststus,
            	''::varchar,
            	''::varchar,
            	zal.kods::varchar 									as kods,
            	zal.nr_rap::varchar 								as nr_rap,
            	zal.pozyc::varchar 									as pozyc,
            	zal.sd::varchar 									as sd,
            	zal.ndowo::varchar 									as ndowo,
            	zal.id		 									as id,
            	0::int 											as lp,
            	0::numeric 										as kwota1,
            	coalesce(zal.kwota,0.00)							as kwotaroz1,
            	zal.rodz											as rodz,
            	zal.rok											as rok
            	FROM v_zaliczka zal
            	left join kontr_perso kope on zal.id_kontr_perso=kope.id
            	left join kontr kontr on kope.id_kontr=kontr.id
            	left join ka_perso kont on kope.id_perso=kont.id
            ";
      // anul must already hold a boolean here; A00 sets it to false when empty before calling this
      // method, and the cast would fail on a non-boolean value.
      if((Boolean)!anul) {
        s2=" WHERE true and zal.anul=false ";
      } else {
        s2=" WHERE true ";
      }
      // Any value other than "1" or "2", including the "3" substituted for an empty field, matches
      // neither branch below, so s2 keeps only the cancelled filter.
      zmien = astatus; if((Boolean)IsEmpty(zmien))zmien = "3";
      // Each status branch rebuilds s2 completely rather than appending, so the anul test is
      // repeated. Example: astatus "1" with anul false gives " WHERE true and zal.anul=false and
      // zal.status= '*' ".
      if((Boolean)(zmien=="1")) { if((Boolean)!anul) { s2=" WHERE true and zal.anul=false and zal.status= '*' ";} else { s2=" WHERE true and zal.status= '*' ";}}
      if((Boolean)(zmien=="2")) { if((Boolean)!anul) { s2=" WHERE true and zal.anul=false and zal.status= '-' ";} else { s2=" WHERE true and zal.status= '-' ";}}
      s3=@"order by zal.nr_zal,rodz ";
      // Every s2 variant contains " WHERE true", so the replace always finds its target and the
      // extra selection sits ahead of "true". Example: WarSelekt "x=1" turns " WHERE true " into "
      // WHERE x=1 AND true ".
      if((Boolean)(WarSelekt!="")) { s2=Replace(s2," WHERE "," WHERE " + WarSelekt + " AND "); }
      // s2 starts and ends with spaces, so plain concatenation keeps the clauses separated.
      h1 = s1 + s2 + s3;  SqlSetCommand(h1); SqlOpenQuery(0);
    }

    /// <summary>
    /// Sets the report flags and name, runs the NAGLOWEK1 algorithm, then prints the opening line
    /// and the two-row column heading.
    /// </summary>
    public void A91() {
      //Neighbors A91
      raport_strona=true;
      raport_move=true;
      raport_nazwa="Zaliczki razem";
      raport_selekcja=true;
      raport_nazwa_rm1="";
      raport_nazwa_rm2="";
      // Runs after the raport_* values above are set, which keeps them in place for whatever
      // NAGLOWEK1 reads.
      RunAlgor("NAGLOWEK1");

      // Prints whatever poc_rap holds at call time; A00 sets it to "Poczatek raportu" before its
      // own call and to a single space afterwards.
      DruP("p07", poc_rap);
      LineMove(1,2);
      // The first array element names the row style and the remaining 14 strings fill the 14
      // columns declared for p01 in Init. The p02 array below follows the same layout, and
      // together they form a two-line heading.
      DruP(new String[]{"p01","Nr","NIP","K - kontrahent / P - paracownik","Data rozl.","Kwota","Kwota","Status","Faktura"," ","K/B","R kasowy"," ","Dowód K/B"," "});
      DruP(new String[]{"p02","zal.","Nr prac","Nazwisko i imię","Data pobr.","zaliczka","rozliczona","R/N","Nr","Poz"," ","Nr","Poz","SD","Nr"});
    }
    
    /// <summary>
    /// Prints kon_rap with style p08; the text depends on when it runs, because A00 sets kon_rap to
    /// "" at the start and "Koniec raportu" at the end.
    /// </summary>
    public void A92() {
      //Footer A92      
      DruP("p08", kon_rap);
    }
    
    /// <summary>
    /// The order of steps matters: anul is defaulted before A90 reads it, poc_rap is set before A91
    /// prints it, and the query is opened before its result goes to SqlSorti.
    /// </summary>
    public void A00() {
      //Generate A00
      if((Boolean)IsEmpty(anul)) { anul=false; }
      // These values are what A91 and A92 print if they run at this point; both are replaced
      // further down.
      poc_rap="Poczatek raportu";
      kon_rap="";
      raport="RAPORTA6";
      A90();
      // selekcja is true only for the duration of this A91 call and is cleared right after.
      selekcja = true;
      A91();
      selekcja = false;
      // 91 and 92 are the numbers of A91 and A92, and raport supplies the name "RAPORTA6" set
      // above.
      Header(raport,91);
      Footer(raport,92);
      // From here on A91 prints a blank p07 line instead of the opening text.
      poc_rap=@" ";                                                                             
      // Both arguments come from Tabl(0), and the same calls appear in A01 before its SqlSorti.
      TOrder=Tabl(0);            
      TKumul=Tabl(0);            
      SqlSorti("t",TOrder,TKumul);
      // Set last, so only A92 calls made after this line print the closing text.
      kon_rap="Koniec raportu";
    }
    /// <summary>
    /// Selects the settlement rows of one advance. Because the join from v_zaliczka is a left join,
    /// an advance with no settlements still yields one row with the coalesce defaults, and one with
    /// several yields one row each. Columns 4 (a blank) and 5 (the settled amount) fall on the two
    /// numeric-format columns of p03.
    /// </summary>
    public void A01() {
      //ISource A01
      s2=@"
            select
            	' '::varchar								as nr_zali,
            	case when kope.kp='K' then kontr.nip::varchar
            		when kope.kp='P' then prac.nr_pridep
            		when kope.kp='Z' then prac.nr_pridez end					as nr_pridep,
            	case when kope.kp='K' then kontr.skrot::varchar
            	when kope.kp~'P|Z' then prac.nazwisko  end	as prac,
            	to_char(zal.d_dowodu,'dd.mm.yyyy'::text)			as d_dowodu,
            	' '::varchar 									as kwota,
            	coalesce(zal.kwota,0.00) 						as kwotaroz,
            	''::varchar									as status,
            	coalesce(zal.nr_dowodu,' ')						as nr_dowodu,
            	coalesce(zal.lpfak,0)::varchar					as lp_fak,
            	coalesce(zal.kods,' ') 							as kods,
            	coalesce(zal.nr_rap::varchar,'') 					as nr_rap,
            	coalesce(zal.pozrap::varchar,'') 					as pozycrap,
            	coalesce(zal.sd,'') 							as sd,
            	coalesce(zal.ndowo::varchar,'')					as ndowo,
            	coalesce(zali.id::varchar,'') 					as id,
            	zal.rok						               	as rok,
            	0::numeric 										as kwota1,
            	coalesce(zal.kwota,0.00)						as kwotaroz1,
            	coalesce(zali.id_kontr_perso::varchar,'')			as id_kontr_perso,
            	( select count(1) from ks_zaliczka_roz where ks_zaliczka_roz.id_ks_zaliczka=zali.id) as lp,
            	coalesce(kope.kp,' ') 						as kp
            	FROM v_zaliczka zali
            	left join v_rozliczenie_zaliczki zal on zali.id=zal.id_ks_zaliczka
            	left join kontr_perso kope on zal.id_kontr_perso=kope.id
            	left join kontr kontr on kope.id_kontr=kontr.id
            	left join ka_perso prac on kope.id_perso=prac.id  where zali.id=:id ";
      // Opens the query on slot 1, so the main result on slot 0 is left in place.
      SqlSetCommand(s2);
      // Bound as a long, so the value at t[14] must convert to one; index 14 of the A90 column
      // list is zal.id.
      SqlAddParameterT<long>("id",t[14]);
      SqlOpenQuery(1);
      TOrder=Tabl(0);            

      TKumul=Tabl(0);            
      // Works on slot 1 under the name "t2", which A20 later prints; the extra 20 has no
      // counterpart in the other SqlSorti call.
      SqlSorti(1,"t2",TOrder,TKumul,20);         
    }
    
    /// <summary>
    /// Prints the accumulated PODSUM values with style p05, whose fifth and sixth columns are the
    /// numeric formats.
    /// </summary>
    public void A02() {
      //Summary A02
      tp=Tabl(-1,-1,-1,1,2,3);
      DTVDru("PODSUM","p05","tp");
    }      
    /// <summary>
    /// Calls LineMin with the p04 style before printing the detail rows held under "t2" with style
    /// p03.
    /// </summary>
    public void A20() {
      LineMin(1,"p04");
      DruT("p03",t2);
    }
    /// <summary>
    /// Prints the current advance row with style p04, then adds positions 4 and 5 under the label
    /// "Razem:". In the A90 column list those are the advance amount and the settled amount.
    /// </summary>
    public void A21() {
      DruT("p04",t);
      DTVAdd("PODSUM","Razem:",t[4],t[5]);
    }
    
    /// <summary>
    /// Declares the columns of each style with one Rtf call per column, in print order, then the
    /// page settings, row formats and borders. Each p01 to p06 style gets 14 columns, p07 and p08
    /// get 10, and each x style gets 3.
    /// </summary>
    public override void Init() {
      // The x00 to x04 styles share the CourierNew10 font and DarkSlateGray colours and differ in
      // alignment and the boolean flag. No method in this class prints them directly.
      Rtf ("x00","37X",Fonts.CourierNew10,Alignment.bottomRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x00","5X",Fonts.CourierNew10,Alignment.bottomRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x00","43X",Fonts.CourierNew10,Alignment.bottomRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x01","37X",Fonts.CourierNew10,Alignment.left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x01","5X",Fonts.CourierNew10,Alignment.left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x01","43X",Fonts.CourierNew10,Alignment.left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x02","37X",Fonts.CourierNew10,Alignment.bottom,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x02","5X",Fonts.CourierNew10,Alignment.left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x02","43X",Fonts.CourierNew10,Alignment.bottomRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x03","37X",Fonts.CourierNew10,Alignment.bottom,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x03","5X",Fonts.CourierNew10,Alignment.left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x03","43X",Fonts.CourierNew10,Alignment.bottom,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x04","37X",Fonts.CourierNew10,Alignment.bottom,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x04","5X",Fonts.CourierNew10,Alignment.bottomRight,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      Rtf ("x04","43X",Fonts.CourierNew10,Alignment.bottomRight,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
      // The p00 style has 14 columns; it is listed with p07 and p08 below as styles with no
      // separator before the first column.
      Rtf ("p00","3X",Fonts.Arial8,Alignment.bottomRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p00","12X",Fonts.Arial8,Alignment.bottomRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p00","25X",Fonts.Arial8,Alignment.bottomRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p00","8X",Fonts.Arial8,Alignment.bottomRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p00","10X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p00","11X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p00","4X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p00","20X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p00","5X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p00","5X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p00","3X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p00","3X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p00","4X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p00","4X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The 14 columns of p01 and, below, of p02 match the 14 texts A91 prints in each heading
      // row.
      Rtf ("p01","3X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p01","12X",Fonts.Arial8,Alignment.bottomRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p01","19X",Fonts.Arial8,Alignment.bottomRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p01","11X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p01","9X",Fonts.Arial8,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p01","10X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p01","5X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p01","6X",Fonts.Arial8,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p01","6X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p01","6X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p01","7X",Fonts.Arial8,Alignment.top,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p01","6X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p01","6X",Fonts.Arial8,Alignment.top,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p01","6X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // Unlike p01, p02 uses Arial8Bold for its second to fourth columns.
      Rtf ("p02","3X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p02","12X",Fonts.Arial8Bold,Alignment.bottomRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p02","24Z",Fonts.Arial8Bold,Alignment.bottomRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p02","11X",Fonts.Arial8Bold,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p02","12X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p02","14X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p02","6X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p02","6X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p02","6X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p02","6X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p02","7X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p02","6X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p02","6X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p02","6X",Fonts.Arial8,Alignment.top,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The p03 style formats A20's detail rows; its fifth and sixth columns are numeric formats,
      // matching the numeric columns 4 and 5 of A01's query.
      Rtf ("p03","3X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p03","12X",Fonts.Arial8,Alignment.bottomRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p03","22Z",Fonts.Arial8,Alignment.bottomRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p03","11X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The three semicolon-separated sections cover positive, negative and zero values, and zero
      // prints as 0.00 here and in p04 to p06.
      Rtf ("p03","{## ### ### ##0.00;-## ### ### ##0.00;0.00}",Fonts.Arial8,Alignment.bottom,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p03","{## ### ### ##0.00;-## ### ### ##0.00;0.00}",Fonts.Arial8,Alignment.bottom,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p03","6X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p03","7X",Fonts.Arial8,Alignment.bottomRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p03","8X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p03","9X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p03","8X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p03","7X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p03","7X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p03","8X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The p04 style is used by A20's LineMin and A21's print. It is bold in the columns before
      // the amounts and numeric in the fifth and sixth columns, like p03.
      Rtf ("p04","3X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p04","12X",Fonts.Arial8Bold,Alignment.bottomRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p04","23Z",Fonts.Arial8Bold,Alignment.bottomRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p04","11X",Fonts.Arial8Bold,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p04","{## ### ### ##0.00;-## ### ### ##0.00;0.00}",Fonts.Arial8,Alignment.bottom,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p04","{## ### ### ##0.00;-## ### ### ##0.00;0.00}",Fonts.Arial8,Alignment.bottom,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p04","6X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p04","7X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p04","7X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p04","7X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p04","8X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p04","7X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p04","7X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p04","7X",Fonts.Arial8,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The p05 style is used by A02 for the PODSUM total and sets its two amount columns in
      // Arial9Bold.
      Rtf ("p05","3X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p05","12X",Fonts.Arial9,Alignment.bottomRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p05","22Z",Fonts.Arial9Bold,Alignment.bottomRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p05","11X",Fonts.Arial9Bold,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p05","{## ### ### ##0.00;-## ### ### ##0.00;0.00}",Fonts.Arial9Bold,Alignment.bottom,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p05","{## ### ### ##0.00;-## ### ### ##0.00;0.00}",Fonts.Arial9Bold,Alignment.bottom,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p05","6X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p05","7X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p05","7X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p05","7X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p05","8X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p05","7X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p05","7X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p05","7X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The p06 style keeps p05's first four columns but has one top-aligned 17X column and a
      // single numeric column, where p05 has two.
      Rtf ("p06","3X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p06","12X",Fonts.Arial9Bold,Alignment.bottomRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p06","22Z",Fonts.Arial9Bold,Alignment.bottomRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p06","11X",Fonts.Arial9Bold,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p06","17X",Fonts.Arial9Bold,Alignment.top,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p06","{## ### ### ##0.00;-## ### ### ##0.00;0.00}",Fonts.Arial9Bold,Alignment.bottom,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p06","6X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p06","7X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p06","7X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p06","7X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p06","8X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p06","7X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p06","7X",Fonts.Arial9,Alignment.left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
      Rtf ("p06","7X",Fonts.Arial9,Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
      // The p07 style, used by A91 for the opening line, and p08, used by A92 for the closing
      // line, have identical column lists.
      Rtf ("p07","10X",Fonts.Arial9,Alignment.bottomRight,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p07","1X",Fonts.Arial9,Alignment.left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p07","18X",Fonts.Arial9,Alignment.top,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p07","3X",Fonts.Arial9,Alignment.top,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p07","3X",Fonts.Arial9,Alignment.left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p07","19X",Fonts.Arial9,Alignment.bottomRight,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p07","19X",Fonts.Arial9,Alignment.bottomRight,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p07","2X",Fonts.Arial9,Alignment.top,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      // The third section of this format is a blank, so a zero amount prints as a space, unlike
      // the 0.00 of the p03 to p06 formats.
      Rtf ("p07","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial9,Alignment.bottom,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p07","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial9,Alignment.bottom,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p08","10X",Fonts.Arial9,Alignment.bottomRight,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p08","1X",Fonts.Arial9,Alignment.left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p08","18X",Fonts.Arial9,Alignment.top,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p08","3X",Fonts.Arial9,Alignment.top,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p08","3X",Fonts.Arial9,Alignment.left,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p08","19X",Fonts.Arial9,Alignment.bottomRight,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p08","19X",Fonts.Arial9,Alignment.bottomRight,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p08","2X",Fonts.Arial9,Alignment.top,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p08","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial9,Alignment.bottom,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      Rtf ("p08","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial9,Alignment.bottom,false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
      // Applies page-level settings and removes the separator before the first column of x04; p00,
      // p07 and p08 get the same treatment further down.
      Orientacja(true);Skala(1,93);SeparatorBeforeFirstColumn("x04",false);
      // Each styled row gets a FormatRow call and, where needed, top and bottom border calls
      // naming the same style key.
      FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
      BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
      FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
      BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
      SeparatorBeforeFirstColumn("p00",false);
      SeparatorBeforeFirstColumn("p07",false);
      SeparatorBeforeFirstColumn("p08",false);
      // From p01 to p06 the row formats use CourierNew12 and Black, and the borders span column
      // range 0 to 14.
      FormatRow("p01",2,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("p01",0,14,0,3,KnownColor.Black);
      BottomBorder("p01",0,14,0,3,0,KnownColor.Black);
      FormatRow("p02",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("p02",0,14,0,3,KnownColor.Black);
      BottomBorder("p02",0,14,0,3,0,KnownColor.Black);
      FormatRow("p03",0,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("p03",0,14,0,3,KnownColor.Black);
      BottomBorder("p03",0,14,0,3,0,KnownColor.Black);
      FormatRow("p04",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("p04",0,14,0,3,KnownColor.Black);
      BottomBorder("p04",0,14,0,3,0,KnownColor.Black);
      FormatRow("p05",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("p05",0,14,0,3,KnownColor.Black);
      // The bottom border of p05, like that of p06 below, ends at 6 instead of 14.
      BottomBorder("p05",0,6,0,3,0,KnownColor.Black);
      FormatRow("p06",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
      TopBorder("p06",0,14,0,3,KnownColor.Black);
      BottomBorder("p06",0,6,0,3,0,KnownColor.Black);

     }
  }
}
