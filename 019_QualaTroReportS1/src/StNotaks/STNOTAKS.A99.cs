/*
 * Builds the report's starting parameter screen. A99 first sets defaults in fields inherited from
 * ReportBase, then makes one WARS call for each control (a combo box, four text boxes and five
 * check boxes), and finally calls ComboRokMc(true). Most WARS arguments come from those fields, so
 * they must be assigned before the calls.
 */
using QualaTro.Algor;
namespace QualaTro.Report.S1.StNotaks //<<zm<Generator=GNr
{
    /// <summary>
    /// Mikrostruktura raportu
    /// </summary>
    public partial class STNOTAKS : QualaTro.Algor.ReportBase //<<zm<Generator=GNr
    {         
        /// <summary>
        /// Budowanie struktury raportu SI oraz pocz&#261;tkowego ekranu.
        /// </summary>
        public void A99()
        {
            // The empty choice list, drop-down style 0 and empty edit mask are passed unchanged to
            // every text box and check box below.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";

            // Only the combo box at the next WARS call reads widocznosc (3); every other call
            // passes 1 directly.
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;

            // The comparison fields start empty, so any call that passes them through carries no
            // condition.
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // The list values come from an SQL union with two rows, 'B' labelled Bilansowo and 'P'
            // labelled Podatkowo; this call passes drop-down style 1 instead of the field's 0.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'B' as v, 'Bilansowo' as k union select 'P' as v, 'Podatkowo' as k", 1, maskEdit, "typ", "typ", "typ", widocznosc, "Typ amortyzacji", "0;0;0", "230;232;222", "237;235;224", gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "s_n_w", "s_n_w", "s_n_w", 1, "S=śr.trw. N=wart.niemat. W=wyposaż.", "0;0;0", "230;232;222", "237;235;224", gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "gr", "gr", "gr", 1, "Grupa", "0;0;0", "230;232;222", "237;235;224", gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kst", "kst", "kst", 1, "KŚT", "0;0;0", "230;232;222", "237;235;224", gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nrinw", "nrinw", "nrinw", 1, "Nr inwentarzowy", "0;0;0", "230;232;222", "237;235;224", gradientStyle,"", "", lessThen, greaterThen);
            // Each check box passes the operator "=" with a value ("0" here, "1" or 1 in the
            // following calls) instead of the empty comparison fields.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "dekret", "", "", 1, "Dopisać notę do księgowości", "0;0;0", "230;232;222", "237;235;224", gradientStyle, "=","0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "r_dekr", "", "", 1, "Raport z dekretami", "0;0;0", "230;232;222", "237;235;224", gradientStyle, "=","1", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sk", "", "", 1, "Nota z amortyzacji ", "0;0;0", "230;232;222", "237;235;224", gradientStyle, "=", 1, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sd", "", "", 1, "Nota z dokumentów ", "0;0;0", "230;232;222", "237;235;224", gradientStyle, "=", 1, lessThen, greaterThen);   
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sp", "", "", 1, "Nota z podatku ", "0;0;0", "230;232;222", "237;235;224", gradientStyle, "=", 1, lessThen, greaterThen);         
            ComboRokMc(true);
        }
    }
}
