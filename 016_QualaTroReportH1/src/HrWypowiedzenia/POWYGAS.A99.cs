/*
 * A99 stores shared default settings in fields, then calls WARS seven times, once per on-screen
 * control, passing type, lengths, choice list, names, label, colours, operator and default value;
 * a call departs from these defaults only where it passes a literal.
 */
namespace QualaTro.Report.H1.HrWypowiedzenia
{
    using System.Dynamic;
    using QualaTro.Algor;

    public partial class POWYGAS : ReportBase
    {
        public void A99()
        {
            // Each WARS call that passes one of these variables rather than a literal picks up the
            // value set here.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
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
            // dd is today's date as yyyy-MM-dd text, the default for the Data pisma calendar under
            // operator "=".
            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            // Overrides two defaults with literal 1 and uses mp.prdz2 for all three name
            // arguments.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, 1, maskEdit, "mp.prdz2", "mp.prdz2", "mp.prdz2", 1, "Miejsce pracy - aktualne", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The choice list is a SQL query giving two value/label rows: N for Nazwisko, E for
            // Numer ewidencyjny.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Both CheckBox calls default to the integer 1 under operator "=".
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "aktywne", "", "", 1, "Pominąć osoby zwolnione T/N?", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
        }
    }
}
