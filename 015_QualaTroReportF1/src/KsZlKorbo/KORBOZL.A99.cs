/*
 * Assigns a set of shared control attributes to fields on the report object, then calls WARS once
 * for a "TextBox" and three times for "CheckBox" entries, taking most arguments from those fields,
 * and finally calls ComboRokMc and ComboRokMc2 with true.
 */
namespace QualaTro.Report.F1.KsZlKorbo {
    using QualaTro.Algor;
    
    
    public partial class KORBOZL : ReportBase {
        
        public void A99() {
            // These fields are set before any WARS call because every call below reads its shared
            // arguments from them, so a field left unassigned would pass on whatever value it
            // already held.
            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            this.widocznosc = 3;
            this.varName = "kon";
            this.fieldName = "aa.konto";
            this.parName = "kkk";
            this.maxLength = 1000;
            this.numLength = 10;
            this.dotLength = 0;
            // Colours are strings of three semicolon-separated numbers, such as "230;232;222".
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";
            // Unlike the check boxes, this call passes null instead of maskEdit, the literal
            // "255;119;81" instead of backColor1, and widocznosc (3) instead of 1.
            WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, null, "konto", "konto", "konto", this.widocznosc, "Konto księgowe", this.foreColor, "255;119;81", this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "pozabil", "", "", 1, "Konta pozabilansowe", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "druk_490", "", "", 1, "Drukować obroty konta 490", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "druk_full", "", "", 1, "Drukować tylko konta występujące w bm", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
            this.ComboRokMc(true);
            this.ComboRokMc2(true);
        }
    }
}
