/*
 * A99 sets a group of shared fields on the report object and then calls WARS once for each input
 * control. Each call passes a control type, per-control names, a label and a visibility value,
 * along with most of those shared fields. Because the calls read the fields, the fields must be
 * assigned before the first call. A few calls pass literal values in place of some fields. After
 * the controls, ComboRokMc and ComboRokMc2 are each called with true.
 */
using Inf = QualaTro.Algor;
using Edi = QualaTro.Algor;
using Raports = QualaTro.Algor;

namespace QualaTro.Report.M1.Mg01
{
    public partial class MGDOWMAGKONTO : QualaTro.Algor.ReportBase
    {
        public void A99()
        {
            // Every WARS call below reads these fields as arguments, so they must be assigned
            // first. Changing one here alters every call that passes it, but not the calls that
            // pass a literal in its place.
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            // widocznosc is 3 and goes to most calls as the visibility argument. The konto field
            // and the three check boxes pass a literal 1 instead.
            this.widocznosc = 3;
            this.varName = "kon";
            this.fieldName = "magazyn";
            this.parName = "kkk";
            // These three lengths (100, 10 and 0) are passed unchanged to every control, including
            // the check boxes and the calendar.
            this.maxLength = 100;
            this.numLength = 10;
            this.dotLength = 0;
            // Colours are passed as strings of three semicolon-separated numbers: 0;0;0 for the
            // text, and two background values with gradientStyle 0.
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";
            // Unlike the later text boxes, konto passes 1 where they pass widocznosc, and an empty
            // string where they pass oper.
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle,
                 this.maskEdit, "konto", "konto", "konto", 1, "Konto", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            // Check boxes pass empty strings for the two names after the variable name, and "0"
            // where text boxes pass the empty equal field.
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle,
                 this.maskEdit, "konta", "", "", 1, "Drukować opisy kont", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", "0", this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle,
                 this.maskEdit, "typdo", "typdo", "typdo", this.widocznosc, "Typ dokumentu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle,
                 this.maskEdit, "mg", "mg", "mg", this.widocznosc, "Magazyn ", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle,
                  this.maskEdit, "indek", "indek", "indek", this.widocznosc, "Indeks", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle,
                  this.maskEdit, "nazwa", "nazwa", "nazwa", this.widocznosc, "Nazwa asortymentu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            // data is the only MonthCalendar control, and its label states the expected
            // year-month-day format.
            this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle,
                  this.maskEdit, "data", "data", "data", this.widocznosc, "Data dokumentu (RRRR-MM-DD)", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle,
                  this.maskEdit, "numer", "numer", "numer", this.widocznosc, "Numer dokumentu", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle,
                 this.maskEdit, "druk_p", "", "", 1, "Drukować dokumenty przychodowe", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", "0", this.lessThen, this.greaterThen);
            this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle,
                  this.maskEdit, "druk_s", "", "", 1, "Drukować szczegółowo", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", "0", this.lessThen, this.greaterThen);
            // These two calls run only after every WARS call has been made, and each receives
            // true.
            this.ComboRokMc(true);
            this.ComboRokMc2(true);
        }
    }
}
