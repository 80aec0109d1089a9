/*
 * Builds a form's input list: it sets inherited default attributes once, then calls WARS for each
 * input in a fixed order. The inputs are two text filters, checkboxes, three calendars, two text
 * boxes and a sort combo box. Any argument a call passes as a literal replaces the shared field
 * value for that call only.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
{
    public partial class POROZZM : ReportBase
    {
        public void A99()
        {
            // These defaults have to be set before the first WARS call, because every call reads
            // them from the fields.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 14;
            numLength = 10;
            dotLength = 2;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            dat = Now();
            // dd is today's date as a dash-separated year-month-day string, used as the preset
            // value of the agreement-date and letter-date calendars.
            dd = Format(dat, "yyyy-MM-dd");
            // Only the two text filters fill the next two slots after the name, with per-qualified
            // values. Every later call passes empty strings there.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Checkboxes pass 1 in place of widocznosc, and their default sits in the slot after
            // "=".
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zwolnieni", "", "", 1, "Pominąć osoby zwolnione T/N?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            // The calendars pass 3 in the dropDownStyle slot. Only this calendar overrides
            // backColor1, giving it a distinct background.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datapor", "", "", widocznosc, "Data porozumienia", foreColor, "255;119;81", backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "uwz_ang", "", "", 1, "Czy uwzględnić angaż ?", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "uwz_um", "", "", 1, "Czy uwzględnić umowę ?", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "old_mscp", "", "", widocznosc, "Stare miejsce pracy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "new_mscp", "", "", widocznosc, "Nowe miejsce pracy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // This calendar keeps oper and equal empty, so unlike the other two it gets no preset
            // date.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "data_zm", "", "", widocznosc, "Data zmiany miejsca pracy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The choice list is an SQL union that yields two rows, value N labelled Nazwisko and
            // value E labelled Numer ewidencyjny.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "tytul", "", "", 1, "Drukować tytuł pisma", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            // This is the last input, and it follows the same pattern as the title checkbox with a
            // default of 1.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
        }
    }
}
