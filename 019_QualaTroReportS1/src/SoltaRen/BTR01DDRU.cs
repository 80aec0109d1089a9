/*
 * A99 sets shared base-class settings to defaults, then calls WARS once per control. Each call
 * passes those settings with a control type, a variable name, a data field, a parameter name, a
 * visibility value and a Polish caption. Five controls are described this way, and grid is then
 * set to "selekcja".
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTR01DDRU : ReportBase
    {
        /// <summary>
        /// These untyped fields start as null, and A99 does not assign them.
        /// </summary>
        private dynamic flagaa94 = null;
        private dynamic nowas = null;
        private dynamic nr_data = null;
        private dynamic podpis_osoby = null;
        private dynamic TDaneS = null;
        private dynamic TDaneS1 = null;
        private dynamic TDaneS2 = null;
        private dynamic tresc1 = null;
        private dynamic tresc2 = null;
        private dynamic warinw = null;


      public void A99() {
  // Defaults come first because the WARS calls below read these values by position, so changing
  // one here changes it for every control that passes the shared variable.
  choiceList = "";
  dropDownStyle = 0;
  maskEdit = "";
  widocznosc = 3;
  varName = "kon";
  fieldName = "s.konto";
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
  WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "typdow", "typ.typdow", "typdow", widocznosc, "Typ Dowodu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
  // Unlike the other calls, the date control passes 1 instead of widocznosc (3), its own operator
  // string, and rokKal as the equal argument.
  WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_dowodu", "velsavik.d_dowodu", "d_dowodu", 1, "Data dowodu ", foreColor, backColor1, backColor2, gradientStyle, "~^", rokKal, lessThen, greaterThen);
  WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "rok", "rok", "rok", widocznosc, "Rok startu amortyzacji", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
  WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "mc", "mc", "mc", widocznosc, "Miesiąc startu amortyzacji", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
  WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_dowodu", "nr_dowodu", "nr_dowodu", widocznosc, "Numer dowodu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
  grid = "selekcja";



}

    }
}
