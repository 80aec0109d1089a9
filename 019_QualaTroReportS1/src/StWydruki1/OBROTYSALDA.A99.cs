/*
 * Builds the parameter controls for the OBROTYSALDA report. A99 first fills shared default fields,
 * then calls WARS once per control, passing the control kind, the length limits, a choice query,
 * three names, the visibility, a label, the colours and the comparison values. Most calls pass
 * those fields through unchanged and replace only a few positions with literals, so the defaults
 * must be assigned before the first call. Seven extra text controls are added only for three
 * idfirm values, and ComboRokMc(true) runs after all of them.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
   public partial class OBROTYSALDA : ReportBase
   {
      public void A99()
      {
         // These fields are the defaults shared by the WARS calls below. Changing one here changes
         // every call that passes the field instead of a literal.
         choiceList="";
         dropDownStyle=0;
         maskEdit="";
         widocznosc=3;
         varName="kon";
         fieldName="s.konto";
         parName="kkk";
         maxLength=100 ;
         numLength=10 ;
         dotLength=0 ;
         foreColor = "0;0;0";
         backColor1="230;232;222";
         backColor2="237;235;224";
         gradientStyle= 0;
         oper="";
         equal="";
         lessThen ="";
         greaterThen="";

         // The options come from a two-row union, B and P. B is passed in the equal position, and
         // the dropdown style is the literal 1 instead of the field.
         WARS("ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'B' as k union select 'P' as v, 'P' as k", 1, maskEdit,
            "atypam", "typam","btypam", widocznosc, "Typ amortyzacji", foreColor, backColor1,backColor2,gradientStyle, oper, "B", lessThen ,greaterThen);

         WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, 
            "anrinw", "nrinw", "bnrinw", widocznosc, "Numer inwentarzowy", foreColor,backColor1,backColor2,gradientStyle, oper, equal, lessThen, greaterThen);

         WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "anazwa", "nazwa", "bnazwa", widocznosc, "Nazwa ŚT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

         // The coalesce keeps the label as the bare rodzk when opis is null, because concatenating
         // null with || in SQL gives null. The visibility here is the literal 3.
         WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,rodzk||' '||coalesce(opis,'') as k from st_zrodla", dropDownStyle, maskEdit,
            "aid_st_zrodla", "id_st_zrodla", "bid_st_zrodla", 3, "Źródła finansowania", foreColor,backColor1,backColor2,gradientStyle, oper, equal, lessThen, greaterThen);

         WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,kods||' '||opis as k from st_rodzs", dropDownStyle, maskEdit,
            "aid_st_rodzs", "id_st_rodzs", "bid_st_rodzs", 3, "S-ŚT, W-Wyposaż. N-WNiP", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

         // The distinct on clause keeps one row per kods: the first one ordered by prrmm, with
         // nulls last. For example, rows (A,2), (A,1) and (A,null) yield only the A row with prrmm
         // 1. The mask is the literal C, and the field name is qualified with k.
         WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (kods) kods as v,kods||' '||opis as k from st_kst order by kods,prrmm nulls last", dropDownStyle, "C",
            "akods", "k.kods", "bkods", 3, "Klasyfikacja KŚT", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

         // The same name is passed in all three name positions, instead of the a-prefixed, plain
         // and b-prefixed triple used elsewhere.
         WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
             "grupa", "grupa", "grupa", widocznosc, "Grupa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

         WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, 
            "aanalityka", "analityka", "banalityka", widocznosc, "Analityka 010/070", foreColor,backColor1,backColor2,gradientStyle, oper, equal, lessThen, greaterThen);

         WARS("ComboBox", maxLength, numLength, dotLength, "select id as v,kods||' '||opis as k from st_wlas order by k", dropDownStyle, maskEdit,
            "aid_st_wlas", "id_st_wlas", "bid_st_wlas",  3,"Typ własności", foreColor,backColor1,backColor2,gradientStyle, oper, equal, lessThen, greaterThen);

         // The options are N and T from a two-row union. Both name positions after bo are empty,
         // and N goes in the equal position.
         WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'N' as k union select 'T' as v, 'T' as k", 1, maskEdit,
            "bo", "", "", widocznosc, "Bez rat umorzenia", foreColor,backColor1,backColor2,gradientStyle, oper, N, lessThen,greaterThen);

         WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "nr_fabryczny", "nr_fabryczny", "nr_fabryczny", widocznosc, "Numer fabryczny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

         // This checkbox compares e.pozabil with the operator = against the value 0. It uses the
         // literal style 3 and the visibility 1, and its last name is empty.
         WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit,
            "pozabil", "e.pozabil", "",1, "Ewidencja pozabilansowa ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);

         // The coalesce turns a missing b_datli into a far-future date, so that rows without a
         // b_datli still meet the >= comparison with rok.
         WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
         "b_datli", "coalesce(b_datli,'2099-12-31')", "b_datli",1, "Data likwidacji ", foreColor, backColor1, backColor2, gradientStyle, ">=", rok, lessThen, greaterThen);

         // Unlike the call above, this date and the next one keep the default empty operator and
         // value, and only the visibility is set to the literal 1.
         WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
         "dataf", "dataf", "dataf",1, "Data nabycia ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

         WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
         "b_dat1p", "b_dat1p", "b_dat1p", 1, "Data przyjęcia ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

         // These seven text controls on e-qualified fields are registered only when idfirm equals
         // one of the three codes tested here. For any other value they are left out entirely.
         if(idfirm=="DEM" || idfirm=="ODG" || idfirm=="WPK") 
         {
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "nrinw_2", "e.nrinw_2", "",widocznosc, "Numer inwentarzowy 2", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "nr_dzialki", "e.nr_dzialki", "", widocznosc, "Numer działki", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "wojewodztwo", "e.wojewodztwo", "",widocznosc, "Województwo", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
                  
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "powiat", "e.powiat", "",widocznosc, "Powiat", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "gmina", "e.gmina", "",widocznosc, "Gmina", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "obreb", "e.obreb", "",widocznosc, "Obręb", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "miejscowosc", "e.miejscowosc", "",widocznosc, "Miejscowość", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
         }

         // This runs last, after every WARS call, including the conditional ones.
         ComboRokMc(true);
      } 
   }
}
