/*
 * Builds the filter fields for a fixed-asset account report by calling WARS once per entry, in a
 * fixed order, with a control kind, a list query or empty string, three identifiers, a visibility
 * value and a Polish label. The method first sets shared instance fields that serve as default
 * arguments. Individual calls override those defaults with literals. Seven extra text entries are
 * added only for three company codes, and ComboRokMc(true) is called after every entry has been
 * added.
 */
using System.Linq;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.S1.StWydruki3
{
  public partial class STKONTAKOSZT : ReportBase
  {

  public void A99()
  { 
    // These defaults are the values passed by every plain TextBox entry; ComboBox entries replace
    // the empty choiceList with an SQL query.
    choiceList="";
    dropDownStyle=0;
    maskEdit="";
    widocznosc=3;
    // These three fields are set on the instance but are not passed as arguments to any WARS call
    // below, so any use of them goes through shared state.
    varName="kon"; fieldName="s.konto";parName="kkk";
    // The colour strings each hold three semicolon-separated numbers and are passed unchanged to
    // every entry.
    maxLength=100;numLength=10;dotLength=0;foreColor="0;0;0";backColor1="230;232;222";backColor2="237;235;224";gradientStyle=0;
    oper="";equal="";lessThen="";greaterThen="";
    // Unlike the other entries, this CheckBox passes "=" and "0" where the rest pass the empty
    // oper and equal fields, and it uses a literal visibility of 1.
    WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"analit","","",1,"Syntetycznie ?",foreColor,backColor1,backColor2,gradientStyle,"=","0",lessThen,greaterThen);     
    // The union query yields exactly two rows whose value and key are the same letter. The literal
    // dropDownStyle 1 overrides the default 0, and "B" is passed in the equal position.
    WARS("ComboBox",maxLength,numLength,dotLength,"select 'B' as v, 'B' as k union select 'P' as v, 'P' as k",1,maskEdit,"atypam","typam","btypam",widocznosc,"Typ amortyzacji",foreColor,backColor1,backColor2,gradientStyle,oper,"B",lessThen,greaterThen);
    WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"konto","konto","konto",widocznosc,"Konto księgowe",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);   
    WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"anrinw","nrinw","bnrinw",widocznosc,"Numer inwentarzowy",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"anazwa","nazwa","bnazwa",widocznosc,"Nazwa ŚT",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);   
    // The PostgreSQL || concatenation is wrapped with coalesce on opis, so a row with a null
    // description still shows rodzk followed by a space.
    WARS("ComboBox",maxLength,numLength,dotLength,"select id as v,rodzk||' '||coalesce(opis,'') as k from st_zrodla",dropDownStyle,maskEdit,"aid_st_zrodla","id_st_zrodla","bid_st_zrodla",3,"Źródła finansowania",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    WARS("ComboBox",maxLength,numLength,dotLength,"select id as v,kods||' '||opis as k from st_rodzs",dropDownStyle,maskEdit,"aid_st_rodzs","id_st_rodzs","bid_st_rodzs",3,"S-ŚT, W-Wyposaż. N-WNiP",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    // DISTINCT ON (kods) with ORDER BY kods, prrmm NULLS LAST keeps one row per kods: the one with
    // the smallest prrmm, or a null-prrmm row only when no other exists. The mask argument is "C"
    // here instead of the empty default.
    WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (kods) kods as v,kods||' '||opis as k from st_kst order by kods,prrmm nulls last",dropDownStyle,"C","akods","k.kods","bkods",3,"Klasyfikacja KŚT",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"grupa","grupa","grupa",widocznosc,"Grupa",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);   
    WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"aanalityka","analityka","banalityka",widocznosc,"Analityka 010/070",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    WARS("ComboBox",maxLength,numLength,dotLength,"select id as v,kods||' '||opis as k from st_wlas order by k",dropDownStyle,maskEdit,"aid_st_wlas","id_st_wlas","bid_st_wlas",3,"Typ własności",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_fabryczny","nr_fabryczny","nr_fabryczny",widocznosc,"Numer fabryczny",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);  
    // This entry passes dropDownStyle 3 and an empty third identifier, and its field refers to the
    // e-qualified column.
    WARS("CheckBox",maxLength,numLength,dotLength,choiceList,3,maskEdit,"pozabil","e.pozabil","",1,"Ewidencja pozabilansowa ?",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);   
    // The field argument is an SQL expression rather than a column: coalesce replaces a null
    // b_datli with the literal date, so undated rows still have a value to compare.
    WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"b_datli","coalesce(b_datli,'2099-12-31')","b_datli",1,"Data likwidacji ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"dataf","dataf","dataf",1,"Data nabycia ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"b_dat1p","b_dat1p","b_dat1p",1,"Data przyjęcia ",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    // The description and number entries come in pairs for person, place and department. Each
    // DISTINCT ON query orders by its own key, so among duplicates the paired column shown in k is
    // not fixed by the ordering.
    WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (opis) opis as v,opis||' '||kods as k from st_osoba order by v",dropDownStyle,"C","aosoba","osoba.opis","bosoba",3,"Osoba odpowiedzialna (opis)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (kods) kods as v,kods||' '||opis as k from st_osoba order by v",dropDownStyle,"C","osoba","osoba.kods","osoba",3,"Osoba odpowiedzialna (numer)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (opis)  opis as v,opis||' '||kods as k from st_miejsce order by v",dropDownStyle,"C","amiejsce","miejsce.opis","bmiejsce",3,"Miejsce użytkowania (opis)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);   
    WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (kods)  kods as v,kods||' '||opis as k from st_miejsce order by v",dropDownStyle,"C","miejsce","miejsce.kods","miejsce",3,"Miejsce użytkowania (numer)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);   
    WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (opis)  opis as v,opis||' '||kods as k from st_dzial order by v",dropDownStyle,"C","adzial","dzial.opis","bdzial",3,"Dział (opis)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    WARS("ComboBox",maxLength,numLength,dotLength,"select distinct on (kods)  kods as v,kods||' '||opis as k from st_dzial order by v",dropDownStyle,"C","dzial","dzial.kods","dzial",3,"Dział (numer)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
    // Exact, case-sensitive comparison against three codes; any other idfirm skips these seven
    // entries.
    if(idfirm=="DEM" || idfirm=="ODG" || idfirm=="WPK")
    {
      // Like pozabil, these entries use e-qualified columns and an empty third identifier.
      WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nrinw_2","e.nrinw_2","",widocznosc,"Numer inwentarzowy 2",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);   
      WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_dzialki","e.nr_dzialki","",widocznosc,"Numer działki",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);   
      WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"wojewodztwo","e.wojewodztwo","",widocznosc,"Województwo",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);   
      WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"powiat","e.powiat","",widocznosc,"Powiat",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);   
      WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"gmina","e.gmina","",widocznosc,"Gmina",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);   
      WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"obreb","e.obreb","",widocznosc,"Obręb",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);   
      WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"miejscowosc","e.miejscowosc","",widocznosc,"Miejscowość",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);   
    }
    // This runs only after all WARS calls, whichever idfirm branch was taken.
    ComboRokMc(true);
  }
  }
}
