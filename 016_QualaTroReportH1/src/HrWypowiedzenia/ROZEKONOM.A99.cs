/*
 * Builds the parameter inputs of the ROZEKONOM report. A99 first assigns the inherited setting
 * fields as shared defaults. It then makes one WARS call per input, passing those fields together
 * with the control kind, the names, a caption and any preset, and finishes with a SelTextBox call
 * for the free-text reason. The calls read the fields when they run, so the defaults must be
 * assigned before the first WARS call. Later calls override single slots with literals and leave
 * the fields unchanged.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZEKONOM : ReportBase
    {
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3; // 1=selection 2=result 3=all
            varName = "sli"; // nazwa zmiennej, do ktorej przekazuje sie wartosc pola
            fieldName = "indek"; // nazwa pola występująca w zapytaniu sql
            parName = "kkk"; // nazwa argumentu wywołania raportu
            maxLength = 14; // maksymalna ilosc wpisywanych znakow w textboxie
            numLength = 10; // okresla ile znakow bedzie przeznaczonych na calkowita część liczby
            dotLength = 0; // ilosc miejsc po kropce
            foreColor = "0;0;0"; // kolor pisma na textboxie selection
            backColor1 = "230;232;222"; // kolor pierwszy tla textboxa - aby pisać bez gradientu należy podać przedostatni i ostatni parametr: 4 i 0
            backColor2 = "237;235;224";
            gradientStyle = 0; // okresla rodzaj gradientu tla textboxa
            //operator porownania stosowany w selection
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";

            // dd holds the current date as text in the form year-month-day, with dashes between
            // the parts.
            dat = Now();
            dd = Format(dat, "yyyy-MM-dd");
            // The Stanowisko combo uses the id column as the value and nazwa as the shown key,
            // sorted by name.
            st = " SELECT id AS v, nazwa AS k FROM ka_stanowiska ORDER BY nazwa";
            // These two text inputs use the full visibility 3 and pass per.nr_prac and
            // per.nazwisko as their SQL field names.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Passes a literal empty string in the oper slot, which is the same as the current
            // value of oper.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Each of the four options has identical v and k text, so the chosen wording is also
            // the stored value; order by k sorts the options alphabetically.
            czas = @"
            		select 'dwutygodniowego' as v, 'dwutygodniowego' as k
            		union
            		select 'jednomiesięcznego' as v, 'jednomiesięcznego' as k
            		union
            		select 'dwumiesięcznego' as v, 'dwumiesięcznego' as k
            		union
            		select 'trzymiesięcznego' as v, 'trzymiesięcznego' as k
            		order by k
            		 ";
            // Passes the czas query as the choice list, a literal 1 for the drop-down style and
            // its own first background colour; the SQL field and argument names are left empty.
            WARS("ComboBox", maxLength, numLength, dotLength, czas, 1, maskEdit, "okres", "", "", widocznosc, "Okres wypowiedzenia", foreColor, "255;119;81", backColor2, gradientStyle, "", "", lessThen, greaterThen);
            // Both date inputs put "=" and dd in the oper and equal slots, so they start at the
            // current date.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "data", "", "", widocznosc, "Data rozwiązania", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
            // The sort choice stores N or E and uses visibility 1.
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, 1, maskEdit, "mp.prdz2", "mp.prdz2", "mp.prdz2", 1, "Miejsce pracy - aktualne", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, st, dropDownStyle, maskEdit, "st.id", "st.id", "st.id", 1, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // The checkboxes pass the number 1 in the equal slot, while the date inputs pass the
            // string dd.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "tytul", "", "", 1, "Drukować tytuł pisma", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "aktywne", "", "", 1, "Pominąć osoby zwolnione T/N?", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);

            // Called after all the WARS calls, with the name "powod" and the prompt text as its
            // caption.
            SelTextBox("powod", "Tu wpisz powód rozwiązania ", false, 200, 3, 300, 50, 510, 50, 0, "");

        }
    }
}
