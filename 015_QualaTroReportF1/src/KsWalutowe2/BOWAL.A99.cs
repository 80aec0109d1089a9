/*
 * Sets up a report's input parameters. A99 first fills shared instance fields with default limits,
 * colours and empty operators, then passes them to WARS to register five inputs in order, and ends
 * with ComboRokMc(true).
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe2
{
    public partial class BOWAL: ReportBase
    {
        public void A99()
        {
            // These fields must be set before the WARS calls, because those calls read their
            // values as arguments.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // The value 3 reaches only the konto text box; every other WARS call passes a literal
            // 1 in that position.
            widocznosc = 3;
            // varName, fieldName and parName are not passed to WARS here; they only stay set on
            // the instance.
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
            // The choices come from an SQL query returning distinct symbw values other than 'PLN',
            // sorted, with the same column as both v and k.
            WARS("ComboBox", maxLength, numLength, dotLength, "select distinct symbw as v,symbw as k  from ks_waluta where symbw<>'PLN' order by k", dropDownStyle, maskEdit, "symbw", "symbw", "symbw", 1, "Symbol waluty", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "konto", "konto", "konto", widocznosc, "Konto księgowe", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Both currency inputs pass empty strings for the two names after p31 or p32, and a
            // literal empty string for the operator.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "p31", "", "", 1, "Kumulacja  I stopień", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "p32", "", "", 1, "Kumulacja II stopień", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pk_poza_bil", "pk_poza_bil", "pk_poza_bil", 1, "Konta pozabilansowe", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // This runs only after all five inputs are registered.
            ComboRokMc(true);
        }
    }
}
