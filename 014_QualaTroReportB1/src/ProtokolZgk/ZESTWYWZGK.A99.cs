/*
 * A99 sets shared descriptor fields on the report instance and then calls WARS once per report
 * parameter, passing most of those fields as arguments. Nine parameters are registered in order: a
 * MonthCalendar date, a TextBox with a SQL choice list, two plain TextBoxes, three Currency fields
 * and a CheckBox, after which ComboRokMc and ComboRokMc2 are each called with true.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.ProtokolZgk
{
  public partial class ZESTWYWZGK : ReportBase
  {
    public void A99()
    {
      // These assignments must come before the WARS calls, because the calls read these fields
      // when they run; changing one value here changes every call that passes that field
      // unchanged.
      choiceList       = "";
      dropDownStyle    = 0;
      maskEdit         = "";
      // The value 3 reaches only the first four WARS calls; the three Currency calls and the
      // CheckBox pass a literal 1 in this position.
      widocznosc       = 3;
      varName          = "sli";

      fieldName        = "indek";

      parName          = "kkk";
      maxLength        = 14;
      numLength        = 10;
      dotLength        = 0;
      foreColor        = "0;0;0";
      backColor1       = "230;232;222";
      backColor2       = "237;235;224";
      gradientStyle    = 0;
      oper             = "";
      equal            = "";
      lessThen         = "";
      greaterThen      = "";
      WARS("MonthCalendar", maxLength, numLength, dotLength,
                                  choiceList, dropDownStyle, maskEdit,
                                  "w.data", "w.data", "w.data",          // field
                                  widocznosc, 
                                  "Data wywozu (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle,
                                  oper, equal, lessThen, greaterThen);
      
      // This is the only call that passes a SQL query in the choice-list position; the query
      // returns cykl as v and a numer-plus-cykl label as k, ordered by numer. It also passes empty
      // literals for oper and equal.
      WARS( "TextBox", maxLength, numLength, dotLength,
        "select cykl as v, numer||'  '||cykl as k from sl_trasa order by numer ", dropDownStyle, maskEdit,
                                  "sl.cykl", "sl.cykl", "sl.cykl",          // field
                                   widocznosc,
                                  "Trasa", foreColor, backColor1, backColor2, gradientStyle,
                                  "", "", lessThen, greaterThen);

      WARS("TextBox", maxLength, numLength, dotLength,
                                  choiceList, dropDownStyle, maskEdit,
                                  "skrot", "skrot", "skrot",          // field
                                  widocznosc,
                                  "Skrót nazwy kontrahenta", foreColor, backColor1, backColor2, gradientStyle,
                                  oper, equal, lessThen, greaterThen);

      WARS("TextBox", maxLength, numLength, dotLength,
                                  choiceList, dropDownStyle, maskEdit,
                                  "s.ulica_odb", "s.ulica_odb", "s.ulica_odb",          // field
                                   widocznosc,
                                  "Ulica odbioru", foreColor, backColor1, backColor2, gradientStyle,
                                  oper, equal, lessThen, greaterThen);
      // Passing "" for oper gives the same value the oper field already holds at this point.
      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                                "s.ilosc1", "s.ilosc1", "s.ilosc1", 1, "Ilość 120l", foreColor, backColor1, backColor2, gradientStyle,
                                "", equal, lessThen, greaterThen);
      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                                "s.ilosc2", "s.ilosc2", "s.ilosc2", 1, "Ilość 240l", foreColor, backColor1, backColor2, gradientStyle,
                                "", equal, lessThen, greaterThen);
      WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                                "s.ilosc3", "s.ilosc3", "s.ilosc3", 1, "Ilość 1,1m3", foreColor, backColor1, backColor2, gradientStyle,
                                "", equal, lessThen, greaterThen);
  
      // The name ceny is passed only in the first of the three field positions. This is the only
      // call with a non-empty comparison: oper "=" and equal "1".
      WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                              "ceny", "", "", 1, "Drukować ceny jednostkowe ?", foreColor, backColor1, backColor2, gradientStyle,
                              "=", "1", lessThen, greaterThen);
      ComboRokMc(true);
      ComboRokMc2(true);

    }
  }
}
