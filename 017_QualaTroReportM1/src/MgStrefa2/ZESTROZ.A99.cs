/*
 * Fills inherited input settings, passes them to WARS to set up a date calendar and a text box
 * with identical settings, then calls ComboRokMc and ComboRokMc2 with true.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgStrefa2
{
    public partial class ZESTROZ : ReportBase
    {
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;

            // These names are set but not passed to WARS; they remain in the inherited fields.
            varName = "sli";

            fieldName = "indek";
            parName = "kkk";

            maxLength = 14;
            numLength = 10;
            dotLength = 0;

            // Colors are three semicolon-separated numbers.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;

            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wpl.data", "wpl.data", "wpl.data", widocznosc, "Data wpłaty (RRRR-MM-DD)",
                foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // Reuses every value set above unchanged, so editing one affects both controls.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "parkomat", "parkomat", "parkomat", widocznosc, "Parkomat",
                foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            ComboRokMc(true);
            ComboRokMc2(true);
        }
    }
}
