/*
 * Assigns a set of shared field values, then calls WARS six times, once for each input control:
 * two text boxes, a month calendar, two combo boxes and a check box. The fields are used as
 * default arguments, and some calls pass literals instead, so the fields must be set before the
 * calls.
 */
using System.Resources;
using QualaTro.Algor;


namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODRENTOWA : ReportBase
    {

        public void A99()
        {

            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // The first three controls get this value of 3; the last three pass 1 directly.
            widocznosc = 3;

            varName = "sli";
            fieldName = "indek";
            parName = "kkk";

            maxLength = 14;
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


            dat = Now();
            // Today's date as a yyyy-MM-dd string, passed to the calendar with "=" in the equal
            // position.
            dd = Format(dat, "yyyy-MM-dd");
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac","nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "",  widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            // The choice lists are SQL union queries. Sort offers 'N' and 'E', and the status
            // combo passes "P" in the equal position.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, maskEdit, "prac", "prac", "prac", 1, "Status pracownika ", foreColor, backColor1, backColor2, gradientStyle, "", "P", lessThen, greaterThen);
            // The check box passes "=" and 1 in the operator and equal positions.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);

        }
    }

}
