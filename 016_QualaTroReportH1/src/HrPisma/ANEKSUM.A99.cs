/*
 * Builds the parameter fields of the ANEKSUM report. A99 sets shared base-class defaults, passes
 * them to WARS once per field with a control type name, field names and a label, then adds two
 * SelTextBox fields. Each WARS call reads the defaults when it runs, so they must be assigned
 * first. Arguments written inline override them for one field only.
 */
using System.Resources;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
{
    public partial class ANEKSUM : ReportBase
    {
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 200;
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
            // dat is read once, so both MonthCalendar calls below get the same dd text.
            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");

            WARS(this,
            "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,
            maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc,
            "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle,
            oper, equal, lessThen, greaterThen);

            WARS(this,
            "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,
            maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc,
            "Nazwisko", foreColor, backColor1, backColor2, gradientStyle,
            oper, equal, lessThen, greaterThen);

            WARS(this,
            "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,
            maskEdit, "zwolnieni", "", "", 1,
            "Pominąć osoby zwolnione T/N?", foreColor, backColor1, backColor2, gradientStyle,
            "=", "1", lessThen, greaterThen);

            // Date fields pass 3 in place of dropDownStyle and "=" with dd as the comparison. They
            // leave both name arguments empty, unlike the TextBox fields, which pass names
            // prefixed with per.
            WARS(this,
            "MonthCalendar", maxLength, numLength, dotLength, choiceList, 3,
            maskEdit, "data_a", "", "", widocznosc,
            "Data aneksu", foreColor, backColor1, backColor2, gradientStyle,
            "=", dd, lessThen, greaterThen);

            WARS(this,
            "MonthCalendar", maxLength, numLength, dotLength, choiceList, 3,
            maskEdit, "data_ob", "", "", widocznosc,
            "Data obowiązywania od", foreColor, backColor1, backColor2, gradientStyle,
            "=", dd, lessThen, greaterThen);

            // The choice list is a SQL union of two literal rows, pairing the codes N and E with
            // labels. This field passes an empty operator.
            WARS(this,
            "ComboBox", maxLength, numLength, dotLength,
            "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k",
            1, maskEdit, "sort", "", "", 1,
            "Sort danych", foreColor, backColor1, backColor2, gradientStyle,
            "", equal, lessThen, greaterThen);

            // These two CheckBox calls pass the integers 1 and 0 as the equal value, while the
            // zwolnieni call passes the string "1".
            WARS(this,
            "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,
            maskEdit, "pieczec", "", "", 1,
            "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle,
            "=", 1, lessThen, greaterThen);

            WARS(this,
            "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,
            maskEdit, "plik", "", "", 1,
            "Korzystać z plików txt ?", foreColor, backColor1, backColor2, gradientStyle,
            "=", 0, lessThen, greaterThen);

            // The two SelTextBox calls differ only in name, label and the fourth numeric argument,
            // 50 versus 110.
            SelTextBox("przyczyna", "Opis przyczyny", false, 200, 3, 300, 50, 560, 50, 0, "");
            SelTextBox("zmiana", "Opis zmiany", false, 200, 3, 300, 110, 560, 50, 0, "");
        }
    }
}
