/*
 * Builds the parameter form for a report whose labels cover disability degree, names, department,
 * position and employment dates. A99 first sets shared fields of the partial class and then calls
 * WARS once per control, in display order. Each call reads those fields as they stand at that
 * moment, so every assignment at the top must run before the first call. Choice controls receive
 * SQL text whose v column is the stored value and k column the shown text, while text boxes,
 * calendars and checkboxes receive the empty choiceList.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class HISNIEPELNO : ReportBase
    {
        public void A99()
        {
            // These values are the common arguments for every WARS call below. A call that needs
            // something different passes a literal in that position rather than changing the
            // field, so later calls still get the defaults.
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
            // Colors are written as three numbers separated by semicolons. The two background
            // values differ slightly, and gradientStyle 0 is passed alongside them.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // DISTINCT ON (poz.kods) keeps one row per code, so a code listed twice in the
            // GRUPSTAN dictionary yields one choice. The k column joins code and description with
            // a space: code X with description Y shows as "X Y" while v stays X.
            grupstan = @"select distinct on (poz.kods) poz.kods as v,poz.kods||' '||poz.opis as k
            			from ka_slownik sl
            			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'";
            // This uses the same pattern as grupstan but restricted to the DZIAŁ dictionary, again
            // one row per code with the code kept as the value.
            dz =
                @" select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            		from ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' ";
            // Both columns are the description here, so the selected value is the text itself, and
            // duplicates are removed by description rather than by code.
            etat = @"select distinct on (poz.opis) poz.opis as v, poz.opis as k
            		 from ka_slownik sl
            		 JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'WYM-ETATU' ";
            // Plain DISTINCT on nazwa with ORDER BY gives unique position names sorted
            // alphabetically, used as both value and display text.
            st = @"select distinct nazwa as v, nazwa as k from ka_stanowiska order by nazwa";

            // The current time is captured once here. It goes only to the first call, in the slot
            // that the other calls fill with equal.
            d = Now();

            // This call passes 3 instead of dropDownStyle and empty strings for the two names
            // after "datastan". The koniec call below also leaves those two names empty, whereas
            // most other calls repeat one name three times.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datastan", "", "",
                widocznosc, "Stan na dzień", foreColor, backColor1, backColor2, gradientStyle, oper, d, lessThen,
                greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "koniec", "",
                "", widocznosc, "Drukuj kończące się w RRRR-MM", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_wpisu",
                "d_wpisu", "d_wpisu", widocznosc, "Data wpisu", foreColor, backColor1, backColor2, gradientStyle, oper,
                equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_od", "d_od",
                "d_od", widocznosc, "Data od", foreColor, backColor1, backColor2, gradientStyle, oper, equal,
                lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_do", "d_do",
                "d_do", widocznosc, "Data do", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "stopien", "stopien",
                "stopien", widocznosc, "Stopień niepełnosprawności", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "np.grupa",
                "np.grupa", "np.grupa", widocznosc, "Grupa inwalidzka", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);
            // Both checkboxes pass 1 where the other controls pass widocznosc (3), and 3 where
            // they pass dropDownStyle.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "szczeg_n", "szczeg_n",
                "szczeg_n", 1, "Szczególna niepełnosprawność", foreColor, backColor1, backColor2, gradientStyle, oper,
                equal, lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "skr_norma", "skr_norma",
                "skr_norma", 1, "Skrócona norma czasu pracy", foreColor, backColor1, backColor2, gradientStyle, oper,
                equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko",
                "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal,
                lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "imie", "imie", "imie",
                widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac",
                "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper,
                equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kategoria",
                "kategoria", "kategoria", widocznosc, "Kategoria", foreColor, backColor1, backColor2, gradientStyle, oper,
                equal, lessThen, greaterThen);
            // The four combo boxes put their SQL in the choiceList slot and "C" in the maskEdit
            // slot. Everything else matches the text box calls.
            WARS("ComboBox", maxLength, numLength, dotLength, etat, dropDownStyle, "C", "etatc", "etatc", "etatc",
                widocznosc, "Etat", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, "C", "dzial", "dzial", "dzial",
                widocznosc, "Dział- aktualny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen,
                greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, grupstan, dropDownStyle, "C", "grupa_st", "grupa_st",
                "grupa_st", widocznosc, "Grupa stanowiskowa - aktualna", foreColor, backColor1, backColor2,
                gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, st, dropDownStyle, "C", "stanowisko", "stanowisko",
                "stanowisko", widocznosc, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal,
                lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_start",
                "d_start", "d_start", widocznosc, "Data zatrudnienia", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_end",
                "d_end", "d_end", widocznosc, "Data zwolnienia", foreColor, backColor1, backColor2, gradientStyle, oper,
                equal, lessThen, greaterThen);
            // This is the only call that sets oper and equal, to "=" and "1". It keeps the default
            // dropDownStyle, passes 1 in the widocznosc slot like the other checkboxes, and leaves
            // the second and third names empty.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zawieszony", "",
                "", 1, "Czy uwzględniać kartotekę zawieszonych ?", foreColor, backColor1, backColor2, gradientStyle,
                "=", "1", lessThen, greaterThen);
        }
    }
}
