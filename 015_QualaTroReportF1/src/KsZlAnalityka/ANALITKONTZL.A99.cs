/*
 * Defines A99 on the report class. It assigns a set of inherited fields, then passes them to WARS,
 * along with per-entry names and captions, for one TextBox and three CheckBox entries. Finally it
 * calls ComboRokMc and ComboRokMc2 with true. The fields must be assigned first because the WARS
 * calls read them as arguments.
 */
namespace QualaTro.Report.F1.KsZlAnalityka
{
    public partial class ANALITKONTZL : QualaTro.Algor.ReportBase
    {
        
       public void A99()
        {
            // These inherited fields act as shared defaults, and every WARS call below reads them,
            // so changing one here affects each entry that passes it.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            // varName, fieldName and parName are stored on the instance but are not passed to any
            // call in this method.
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

            // The TextBox entry passes null where the check boxes pass maskEdit, and the literal
            // "255;119;81" where they pass backColor1.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList,
                                    dropDownStyle, null,
                                    "konto", "s.konto", "konto",
                                    widocznosc, "Konto księgowe", foreColor, "255;119;81", backColor2,
                                    gradientStyle, oper, equal, lessThen, greaterThen);

            // Each CheckBox entry passes empty strings for both field arguments and a literal 1
            // where the TextBox passes widocznosc (3).
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList,
                                dropDownStyle, maskEdit,
                                "pozabil", "", "", 1,
                                "Konta pozabilansowe", foreColor, backColor1, backColor2,
       gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList,
                                dropDownStyle, maskEdit,
                                "druk_490", "", "", 1,
                                "Drukować obroty konta 490", foreColor, backColor1, backColor2,
      gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList,
                                dropDownStyle, maskEdit,
                                "druk_full", "", "", 1,
                                "Drukować tylko konta występujące w bm", foreColor, backColor1, backColor2,
       gradientStyle, oper, equal, lessThen, greaterThen);

            ComboRokMc(true);
            ComboRokMc2(true);
        }
        
        
    }
}
