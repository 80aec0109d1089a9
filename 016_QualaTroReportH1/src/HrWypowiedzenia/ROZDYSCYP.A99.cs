/*
 * Sets shared inherited fields to default values, then passes them into eight WARS calls and one
 * SelTextBox call. Each WARS call also gets a control kind (TextBox, MonthCalendar, ComboBox or
 * CheckBox), field names and a Polish label. The fields serve as defaults, so they must be
 * assigned before the first call. A call overrides a default by passing a literal in that
 * argument's place.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia {
    public partial class ROZDYSCYP : ReportBase {
        
        public void A99() {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            // The first four calls pass this value of 3, while the combo box and check boxes pass
            // a literal 1 instead.
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            // maxLength 14, numLength 10 and dotLength 0 go unchanged to every WARS call.
            maxLength = 14;
            numLength = 10;
            dotLength = 0;

            // Kolorystyka

            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;

            // These four stay empty for the text boxes, while the calendars and check boxes pass
            // "=" for oper and their own value for equal.
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            #region terminy
            dat = Now();
            // dd holds today's date as yyyy-MM-dd text and must be set before the two calendar
            // calls, which pass it as their equal value.
            dd = Format(dat, "yyyy-MM-dd");
            #endregion terminy

            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
                                                            "nr_prac","per.nr_prac","nr_prac",
                                 widocznosc,"Numer ewidencyjny",
                                 foreColor,backColor1,backColor2,gradientStyle,
                                 oper,equal,lessThen,greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                                                           "nazwisko", "per.nazwisko", "nazwisko",
                                widocznosc, "Nazwisko",
                                foreColor, backColor1, backColor2, gradientStyle,
                                "", equal, lessThen, greaterThen);
            // Passes 3 in place of dropDownStyle and empty second and third names, unlike the text
            // boxes, which pass per-qualified columns such as "per.nr_prac".
            WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,3,maskEdit,
                                                        "data", "", "",
                                 widocznosc,"Data rozwiązania",
                                 foreColor,backColor1,backColor2,gradientStyle,
                                 "=", dd,lessThen,greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,
                                                          "datap", "", "",
                                widocznosc, "Data pisma",
                                foreColor, backColor1, backColor2, gradientStyle,
                                "=", dd, lessThen, greaterThen);
            // The choice list is a SQL union of two rows with columns v and k: 'N' paired with
            // Nazwisko and 'E' with Numer ewidencyjny.
            WARS("ComboBox",maxLength,numLength,dotLength,"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k",1,maskEdit,
                                                                "sort","","",
                                 1,"Sort danych",
                                 foreColor,backColor1,backColor2,gradientStyle,
                                 "",equal,lessThen,greaterThen);
            // The check boxes pass an integer 1 as their equal value, where the calendars pass the
            // text in dd.
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
                                                                "tytul","","",
                                 1,"Drukować tytuł pisma",
                                 foreColor,backColor1,backColor2,gradientStyle,
                                 "=", 1, lessThen, greaterThen);
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
                                                                "pieczec","","",
                                 1,"Drukować pieczątke",
                                 foreColor,backColor1,backColor2,gradientStyle,
                                 "=", 1, lessThen, greaterThen);
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
                                                                "aktywne","","",
                                 1,"Pominąć osoby zwolnione T/N?",
                                 foreColor,backColor1,backColor2,gradientStyle,
                                 "=", 1, lessThen, greaterThen);
            // Uses none of the shared fields and takes all of its settings as literals.
            SelTextBox("powod", "Tu wpisz powód rozwiązania",false, 200, 3, 300, 50, 510, 50, 0, "");
        }
    }
}
