/*
 * Fills the inherited field-description members, then passes them to WARS once for a text box and
 * four check boxes, overriding some per call, and ends with ComboRokMc and ComboRokMc2 called with
 * true. The assignments must come first, since each WARS call reads these members.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalit
{
    public partial class ANALKONTZL : ReportBase
    {
        public void A99()
        {
            //describe field begins here
            choiceList= "";
            dropDownStyle =  0;
            maskEdit =  "";
            widocznosc =  3;
            varName =  "kon";
            fieldName =  "aa.konto";
            parName =  "kkk";
            maxLength =  1000;
            numLength =  10;
            dotLength =  0;
            foreColor =  "0;0;0";
            backColor1 =  "230;232;222";
            backColor2 =  "237;235;224";
            gradientStyle =  0;
            oper =  "";
            equal =  "";
            lessThen =  "";
            greaterThen =  "";
            //describe field ends here
            WARS("TextBox" , maxLength, numLength, dotLength, choiceList , dropDownStyle, null,"konto", "aa.konto", "konto", widocznosc,"Konto księgowe", foreColor, "255;119;81", backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("CheckBox" , maxLength, numLength, dotLength, choiceList , dropDownStyle, maskEdit,"pozabil", "", "", 1,"Konta pozabilansowe", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // This box and druk_dl_opis pass the operator "=" with a value ("1" here, "0" below)
            // instead of the empty oper and equal.
            WARS("CheckBox" , maxLength, numLength, dotLength, choiceList , dropDownStyle, maskEdit,"druk_490", "", "", 1,"Drukować obroty konta 490", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS("CheckBox" , maxLength, numLength, dotLength, choiceList , dropDownStyle, maskEdit,"druk_full", "", "", 1,"Drukować tylko konta występujące w bm", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("CheckBox" , maxLength, numLength, dotLength, choiceList , dropDownStyle, maskEdit,"druk_dl_opis", "", "", 1,"Drukować opis w oddzielnej lini?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            ComboRokMc(true);
            ComboRokMc2(true);
        }
    }
}
