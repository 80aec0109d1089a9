/*
 * A99 fills inherited description fields with shared defaults, then passes them with per-control
 * names and captions to WARS for one text box and four check boxes, and ends with
 * ComboRokMc(true). The fields must be set before the WARS calls that read them, and a change to
 * one field reaches every call passing it.
 */
namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class xxxxANALKONTZL3:QualaTro.Algor.ReportBase
    {
        public void A99()
        {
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
            // Unlike the check boxes, this text box passes null instead of maskEdit and its own
            // colour string where they pass backColor1.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, null, "konto", "s.konto", "konto", widocznosc, "Konto księgowe", foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pozabil", "", "", 1, "Konta pozabilansowe", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // This call and the next pass "=" and "1" where the other check boxes pass the empty
            // oper and equal.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_490", "", "", 1, "Drukować obroty konta 490", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "druk_syn", "", "", 1, "Drukować sumy zbiorcze kont", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dru",    "", "", 1, "Drukować opis w jednej linii", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            ComboRokMc(true);
        }
    }
}
