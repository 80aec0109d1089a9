/*
 * Sets shared form fields and passes them, with per-control values, to WARS three times under
 * parameter group "kkk": one text box and two check boxes. ComboRokMc and ComboRokMc2 are then
 * called with true. Fields must be set before the calls that read them.
 */
namespace QualaTro.Report.F1.KsZlAnalityka2
{
    public partial class ANALKONTZL2 : QualaTro.Algor.ReportBase
    {
        public void A99()
        {
            choiceList = "";

            dropDownStyle = 0;

            maskEdit = "";

            widocznosc = (3);
            varName = "kon";
            fieldName = "aa.konto";

            parName = "kkk";

            maxLength = 1000;
            numLength = 10;
            dotLength = 0;

            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;

            // These stay empty here; the last check box passes literal values instead.
            oper = "";// ">" "like","<>","!=" ITD.
            equal = ""; //"="
            lessThen = ""; //"<"
            greaterThen = ""; //">"

            // Unlike the check boxes, this passes null for the mask, the widocznosc value 3 and
            // its own second color.
            WARS(parName, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "konto", "s.konto", "konto", widocznosc, "Konto księgowe", foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS(parName, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pozabil", "", "", 1, "Konta pozabilansowe", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Only this control passes operator "=" and value "1".
            WARS(parName, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_490", "", "", 1, "Drukować obroty konta 490", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);

            ComboRokMc(true);
            ComboRokMc2(true);
        }
    }
}
