/*
 * A99 fills the report's shared setting fields and then makes one WARS call per control, passing
 * those fields as arguments: a "TextBox" for the account, four "CheckBox" controls, and a fifth
 * checkbox only for one firm id. It ends with ComboRokMc and ComboRokMc2. The fields must be set
 * before the WARS calls, because each call reads their current values.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class ANALKONTZL3 : ReportBase
    {
        public void A99()
        {
            // These are instance fields, so assigning every one here keeps the calls below from
            // picking up values left by earlier code.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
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
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // This call passes its own literal names, null in place of maskEdit, and the colour
            // "255;119;81" in place of backColor1, rather than the field values set above.
            WARS("TextBox", maxLength, numLength, dotLength,
                 choiceList, dropDownStyle, null, "konto", "s.konto", "konto", widocznosc,
                 "Konto księgowe", foreColor, "255;119;81", backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength,
                 choiceList, dropDownStyle, maskEdit, "pozabil", "", "", 1,
                 "Konta pozabilansowe", foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);
            // Unlike the calls at 31 and 43, this call and the next pass "=" and "1" instead of
            // the empty oper and equal.
            WARS("CheckBox", maxLength, numLength, dotLength,
                 choiceList, dropDownStyle, maskEdit, "druk_490", "", "", 1,
                 "Drukować obroty konta 490", foreColor, backColor1, backColor2, gradientStyle,
                 "=", "1", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength,
                 choiceList, dropDownStyle, maskEdit, "druk_syn", "", "", 1,
                 "Drukować sumy zbiorcze kont", foreColor, backColor1, backColor2, gradientStyle,
                 "=", "1", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength,
                 choiceList, dropDownStyle, maskEdit, "dru", "", "", 1,
                 "Drukować opis w jednej linii", foreColor, backColor1, backColor2, gradientStyle,
                 oper, equal, lessThen, greaterThen);
            // The field is set to true for every firm, even those that never get the checkbox
            // below.
            wersjad = true;

            // The == check is case-sensitive. This call passes the integer 1 where the calls above
            // pass the string "1". The brace block after it is not part of the if, so both combo
            // methods run for every firm.
            if (idfirm == "WPK" )
            { WARS("CheckBox", maxLength, numLength, dotLength,
                     choiceList, dropDownStyle, maskEdit, "wersjad", "", "", 1,
                     "Drukować dane +Bufor", foreColor, backColor1, backColor2, gradientStyle,
                     "=", 1, lessThen, greaterThen); }
            { ComboRokMc(true); ComboRokMc2(true); }
        }
    }
}
