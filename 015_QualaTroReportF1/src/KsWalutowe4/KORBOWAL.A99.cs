/*
 * Sets shared field values that describe an input, then passes them as arguments to three WARS
 * calls for a currency combo box, an account text box and an off-balance checkbox. It ends with
 * ComboRokMc and ComboRokMc2, each called with true. The fields must be assigned before the WARS
 * calls, because those calls read them.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe4
{
    public partial class KORBOWAL : ReportBase
    {
        public void A99()
        {
            //polaStd

            this.choiceList = "";
            this.dropDownStyle = 0;
            this.maskEdit = "";
            // Only the text box call uses widocznosc (3); the other two calls pass a literal 1.
            this.widocznosc = 3;

            this.varName = "kon";
            this.fieldName = "aa.konto";
            this.parName = "kkk";
            this.maxLength = 1000;
            this.numLength = 10;
            this.dotLength = 0;
            this.foreColor = "0;0;0";
            this.backColor1 = "230;232;222";
            this.backColor2 = "237;235;224";
            this.gradientStyle = 0;
            this.oper = "";
            this.equal = "";
            this.lessThen = "";
            this.greaterThen = "";
            //polaStd

            WARS("ComboBox",  maxLength,  numLength, dotLength,  "select distinct symbw as v,symbw as k  from ks_waluta where symbw<>'PLN' order by k", 
            dropDownStyle, maskEdit,"symbw","symbw","symbw",1, "Symbol waluty",  foreColor, backColor1, backColor2, gradientStyle, 
            oper, equal, lessThen, greaterThen);

            //polaStd
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null,
            "konto","konto","konto", widocznosc, "Konto księgowe", foreColor, backColor1, backColor2, gradientStyle, 
            oper, equal, lessThen, greaterThen);

            //polaStd

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pozabil", "", "", 1, "Konta pozabilansowe", foreColor, backColor1, 
            backColor2, gradientStyle, 
            oper, equal, lessThen, greaterThen);


            ComboRokMc(true);
            ComboRokMc2(true);
        }
    }
}
