/*
 * Sets up a report's input fields: A99 fills the inherited settings, passes them with per-entry
 * names and labels to WARS for five entries (an account text box bound to s.konto, two currency
 * values and two check boxes), then calls ComboRokMc(true). Every WARS call reads the shared
 * settings as they stand, so changing one before a call affects that call and all later ones.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois3kal
{
	public partial class ZOISZL3KAL : ReportBase
	{
        public void A99()
        {
            #region TextData bs
            choiceList="";
            dropDownStyle = 0; 
            maskEdit = "";
            // Visibility 3 reaches only the account text box; the other four calls pass 1
            // directly.
            widocznosc = 3;
            varName = "kon";
            fieldName = "s.konto";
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
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "konto", "s.konto", "konto", widocznosc, "Konto księgowe", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Both currency entries pass an empty operator and empty field and parameter names,
            // unlike the account entry, which names s.konto.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "p31", "", "", 1, "Kumulacja  I stopień",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "p32", "", "", 1, "Kumulacja II stopień",foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pozabil", "", "", 1, "Konta pozabilansowe", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b_name", "", "", 1, "Skrócić nazwy kont",foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            #endregion

            ComboRokMc(true);
        }
    }
	}
