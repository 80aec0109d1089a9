/*
 * Registers the report's input parameters. It first sets shared default fields, such as colours,
 * lengths and operator strings. It then makes seven WARS calls, each naming a control kind (combo
 * box, text box, currency or check box) and passing those defaults with per-call overrides. It
 * ends with ComboRokMc(true).
 */
namespace QualaTro.Report.F1.KsDzienniki
{
using QualaTro.Algor;

 public partial class DOWKSIEG : ReportBase
    {
     public void A99()
     {
      // These fields are read as arguments by the WARS calls below, so they must be assigned
      // before the first call.
      choiceList = "";
      dropDownStyle = 0;
      maskEdit = "";
      widocznosc = 3;
      varName = "kon";
      fieldName = "aa.konto";
      parName = "kkk";
      maxLength = 100;
      numLength = 10;
      dotLength = 0;
      foreColor = "0;0;0";
      backColor1 = "230;232;222";
      backColor2 = "237;235;224";
      gradientStyle = 0;
      oper = "";
      equal = "";
      lessThen = "";
      greaterThen = "";
      // Yields two rows, v = 1 and v = 2, ordered by v. It is passed as the choice source of the
      // c_wersja combo box.
      s_wersja = 
     @"
            select 1 as v,  'Wersja - Dowody księgowe' as k
            union
            select 2 as v,  'Wersja - Dziennik dowodów' as k
            order by v
            ";

      wersjad = true; 

      // Overrides the defaults: s_wersja as the choice list, dropdown style 1, visibility 1, and
      // operator "=" with 2 in the equal slot.
      WARS("ComboBox",maxLength, numLength, dotLength, s_wersja, 1, maskEdit,"c_wersja", 
      null,null,1, "1. Dowody księgowe, 2. Dziennik dowodów", foreColor, backColor1, backColor2, gradientStyle, "=", 2, lessThen, greaterThen);

      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "sd", "s.sd", "sd", widocznosc ,"Symbol dowodu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ndowo", "ndowo", "ndowo", 0,"Numer dowodu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

      WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "kb", "kb", "kb",  widocznosc, "Symbol raportu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

      // Unlike ndowo, this call passes empty strings for both names after nr_rap.
      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "nr_rap", "","", 0,"Numer raportu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);


      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wersjad","","",1, "Drukować dane +Bufor", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);

      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_s","","",widocznosc, "Drukować raport szeroki ( Lp dziennika )", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);

      ComboRokMc(true);
     }
    }
}
