/*
 * Builds the parameter form for a report that issues an employee certificate by first assigning
 * shared default settings and then registering one input row per WARS call, followed by one
 * SelTextBox call. The settings are inherited fields that each WARS call reads, so they must be
 * set before the first call. Most rows pass these fields unchanged and replace single arguments
 * with literals where a row needs something different.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWPRAC : ReportBase
    {
        public void A99()
        {
            // A changed field value here reaches every later row that still passes that field
            // rather than a literal.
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

            // Today's date is formatted as a four-digit year, month and day joined by hyphens into
            // dd, which becomes the default of the "datap" calendar row.
            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");

            // This row passes 1 where later rows pass widocznosc, which is 3, and passes empty
            // strings in the slots where the next two rows pass names such as "per.nr_prac" and
            // "nr_prac".
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "numer", "", "", 1, "Numer zaświadczenia", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Only this row passes oper. The other rows pass "", "=" or "~" in that position.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // This row overrides maxLength with 80 and supplies its default text in the slot other
            // rows fill with equal.
            WARS("TextBox", 80, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "cel", "", "", widocznosc, "Cel wydania", foreColor, backColor1, backColor2, gradientStyle, "", "Na prośbę zainteresowanego", lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            // The sort choices come from an SQL union whose rows pair a value 'N' or 'E' with a
            // display label. This row also passes 1 instead of dropDownStyle.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Checkbox rows take an integer default in the slot where text rows take a string.
            // tytul and pieczec start at 1, while kurch and nie_kurch start at 0.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "tytul", "", "", 1, "Drukować tytuł pisma", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zaklad", "", "", widocznosc, "Tekst", foreColor, backColor1, backColor2, gradientStyle, "", "Zakład Pracy nie znajduje się w likwidacji ani upadłości.", lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wypowiedzenie", "", "", widocznosc, "Wypowiedzenie", foreColor, backColor1, backColor2, gradientStyle, "", "Pracownik nie znajduje się w okresie wypowiedzenia.", lessThen, greaterThen);
            // The default here is the label "Aktywni", not its value 'P', and it is paired with
            // the "~" operator.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'Aktywni' as k union select 'A' as v, 'Archiwum' as k", dropDownStyle, maskEdit, "aktyw", "", "", 1, "Status  ", foreColor, backColor1, backColor2, gradientStyle, "~", "Aktywni", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kurch", "", "", 1, "Drukować nieobecności", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nie_kurch", "", "", 1, "Drukować inf. o nie korzystaniu z nieobecności.", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);

            // One more "opis_dod" input is added after all the WARS rows, with a single space as
            // its last argument.
            SelTextBox("opis_dod", "Opis dodatkowy", false, 200, 3, 300, 50, 510, 50, 0, " ");
        }
    }
}
