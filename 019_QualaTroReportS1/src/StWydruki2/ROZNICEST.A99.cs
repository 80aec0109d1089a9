/*
 * Builds the filter inputs for this report. A99 first sets a group of shared defaults in inherited
 * fields, then calls WARS once per filter, in order. Each call passes a control type, a choice
 * source, three names, a visibility value, a caption, colours and comparison arguments. Combo
 * boxes take their choices from SQL queries that return a value column v and a label column k. The
 * defaults must be set before the first WARS call, because every call reads them; single arguments
 * are overridden inline where a filter needs something different.
 */
namespace QualaTro.Report.S1.StWydruki2
{
    using System.Linq;
    using QualaTro.Algor;

    public partial class ROZNICEST:ReportBase {

      public void A99() {
        // These are plain fields, so changing a value here changes every later WARS call that
        // passes that field unchanged.
        choiceList = ""; dropDownStyle=0; maskEdit =""; 
        widocznosc =3; varName="kon";
        fieldName="s.konto"; parName="kkk";
        maxLength=100; numLength=10; dotLength=0;
        foreColor="0;0;0"; backColor1="230;232;222"; backColor2="237;235;224";
        gradientStyle=0;
        oper=""; equal=""; lessThen=""; greaterThen="";  
        WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
              "anrinw","nrinw","bnrinw",widocznosc,
              "Numer inwentarzowy",foreColor,backColor1,backColor2,gradientStyle,
              oper,equal,lessThen,greaterThen);
              
        WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
              "anazwa","nazwa","bnazwa",widocznosc,
              "Nazwa ŚT",foreColor,backColor1,backColor2,gradientStyle,
              oper,equal,lessThen,greaterThen);

        // For combo boxes the SQL text takes the place of choiceList, and visibility is given as a
        // literal 3.
        WARS("ComboBox",maxLength,numLength,dotLength,
              @"select id as v,kods||' '||opis as k from st_rodzs",
              dropDownStyle,maskEdit,
              "aid_st_rodzs","id_st_rodzs","bid_st_rodzs",3,
              "S-ŚT, W-Wyposaż. N-WNiP",foreColor,backColor1,backColor2,gradientStyle,
              oper,equal,lessThen,greaterThen);

        // Distinct on (kods) with order by kods, prrmm nulls last keeps one row per code: if a
        // code has rows with prrmm null and 5, the row with 5 is kept. This call also overrides
        // maskEdit with "C".
        WARS("ComboBox",maxLength,numLength,dotLength,
              "select distinct on (kods) kods as v,kods||' '||opis as k from st_kst order by kods,prrmm nulls last",
              dropDownStyle,"C",
              "akods","k.kods","bkods",3,
              "Klasyfikacja KŚT",foreColor,backColor1,backColor2,gradientStyle,
              oper,equal,lessThen,greaterThen);

        WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
              "grupa","grupa","grupa",widocznosc,
              "Grupa",foreColor,backColor1,backColor2,gradientStyle,
              oper,equal,lessThen,greaterThen);

        WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
              "aanalityka","analityka","banalityka",widocznosc,
              "Analityka 010/070",foreColor,backColor1,backColor2,gradientStyle,
              oper,equal,lessThen,greaterThen);
        
        WARS("ComboBox",maxLength,numLength,dotLength,
              @"select id as v,kods||' '||opis as k from st_wlas order by k",
              dropDownStyle,maskEdit,
              "aid_st_wlas","id_st_wlas","bid_st_wlas",3,
              "Typ własności",foreColor,backColor1,backColor2,gradientStyle,
              oper,equal,lessThen,greaterThen);
        
        // A fixed two-row choice, N or T, each used as both value and label; the field names are
        // empty, and N is passed where the other calls pass equal.
        WARS("ComboBox",maxLength,numLength,dotLength,
              @"select 'N' as v, 'N' as k union select 'T' as v, 'T' as k",dropDownStyle,maskEdit,
              "bo","","",widocznosc,
              "Bez rat umorzenia",foreColor,backColor1,backColor2,gradientStyle,
              oper,N,lessThen,greaterThen);

        WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
              "nr_fabryczny","nr_fabryczny","nr_fabryczny",widocznosc,
              "Numer fabryczny",foreColor,backColor1,backColor2,gradientStyle,
              oper,equal,lessThen,greaterThen);
        
        // Compares e.pozabil with "=" against "0", using its own visibility of 1 and dropDownStyle
        // of 3.
        WARS("CheckBox",maxLength,numLength,dotLength,choiceList,3,maskEdit,
              "pozabil","e.pozabil","",1,
              "Ewidencja pozabilansowa ?",foreColor,backColor1,backColor2,gradientStyle,
              "=","0",lessThen,greaterThen);
        
        // Coalesce turns a missing b_datli into a far-future date, so rows with no liquidation
        // date still pass the ">=" comparison against rok.
        WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,
              dropDownStyle,maskEdit,
              "b_datli","coalesce(b_datli,'2099-12-31')","b_datli",1,
              "Data likwidacji ",foreColor,backColor1,backColor2,gradientStyle,
              ">=",rok,lessThen,greaterThen);
              
        ComboRokMc(true);

      }
   }
}
