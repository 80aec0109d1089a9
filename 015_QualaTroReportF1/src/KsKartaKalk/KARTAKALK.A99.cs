/*
 * Sets the report's shared input-field settings, then registers four input controls through WARS:
 * a calculation chooser, two N/T choice lists and a free-text field. ComboRokMc(true) is called
 * last. The lengths, colours and comparison strings assigned first go unchanged into every WARS
 * call, so changing one of them changes all four controls.
 */
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk
{
    public partial class KARTAKALK : ReportBase
    {
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "s.konto";
            parName = "kkk";
            maxLength = 10;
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

            // The union adds a row with value 0 and text 'Wybierz', and ordering by v places it
            // before any positive calculation number. 'Wybierz' is also passed as the default
            // value.
            WARS("ComboBox", maxLength, numLength, dotLength, "SELECT nrkal AS v,nrkal||' '||nazwa as k " +
                     " FROM KS_KALK_DEKL  union  select  0 as v, 'Wybierz' as k order by v", dropDownStyle, maskEdit, "nrkalk", "", "", 1, "Wybierz kalkulacje", foreColor, backColor1, backColor2, gradientStyle, oper, "Wybierz", lessThen, greaterThen);
            // Both N/T lists use the same two-row query and default to 'N'.
            WARS("ComboBox", maxLength, numLength, dotLength, "SELECT 'N' AS v,'N' as k union" +
                     " SELECT 'T' AS v,'T' as k", dropDownStyle, maskEdit, "zbior", "", "", 1, "Drukuj zbiorcze ukł. kalkulcyjne", foreColor, backColor1, backColor2, gradientStyle, oper, "N", lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, "SELECT 'N' AS v,'N' as k union" +
                     " SELECT 'T' AS v,'T' as k", dropDownStyle, maskEdit, "strona", "", "", 1, "Drukuj jeden układ na stronie", foreColor, backColor1, backColor2, gradientStyle, oper, "N", lessThen, greaterThen);
            // The text field gets the empty choice list and a single space as its default.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "analit", "", "", 1, "Analityka", foreColor, backColor1, backColor2, gradientStyle, oper, " ", lessThen, greaterThen);
            ComboRokMc(true);
        }
    }
}
