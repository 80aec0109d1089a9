/*
 * Builds the parameter form of a report. A99 first fills shared fields with default lengths,
 * colours and empty operator values, then calls WARS once per control. Each call passes those
 * fields by position, along with the control's type, its names and its label. Every call reads the
 * fields when it runs, so a field must be assigned before any call that uses it, and the SQL
 * strings in grupstan, dz and stan must be set before their ComboBox calls.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class HRGRUPAINW : ReportBase
    {
        public void A99()
        {
            p1 = 0;
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "kon";
            fieldName = "kontr.nip";
            parName = "nip";
            maxLength = 10;
            numLength = 10;
            dotLength = 0;
            // Colours are three semicolon-separated numbers, and the same colours and
            // gradientStyle go to every control.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // dd holds today's date as yyyyMMdd, eight digits with no separators. Only the
            // MonthCalendar call uses it, in the slot where the other calls pass equal.
            dd = DataNowS("yyyyMMdd");
            // PostgreSQL DISTINCT ON (poz.kods) keeps one row per code, so a repeated code in the
            // GRUPSTAN dictionary appears once. v is the bare code and k is the code, a space, and
            // its description.
            grupstan = " select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k\r\n            \t\t\t from ka_slownik sl\r\n            \t\t\t join ka_slownik_poz poz on poz.id_ka_slownik = sl.id and sl.kods = 'GRUPSTAN'";



            // Same shape as grupstan, limited to entries of the 'DZIAŁ' dictionary.
            dz = " select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k\r\n            \t\tfrom ka_slownik sl\r\n            \t\tjoin ka_slownik_poz poz on poz.id_ka_slownik = sl.id and sl.kods = 'DZIAŁ' ";


            // The calendar passes a literal 3 instead of dropDownStyle and empty second and third
            // names, while the text boxes repeat one name in all three name slots.
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,
            "dzien", "", "", widocznosc, "Na dzień",
            foreColor, backColor1, backColor2, gradientStyle, oper, dd, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "kategoria", "kategoria", "kategoria", widocznosc, "Kategoria",
            foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "plec", "plec", "plec", widocznosc, "Płeć",
            foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // v and k are both the position name, so the stored value equals the shown text.
            // DISTINCT drops repeated names, and the list is sorted by name.
            stan = "select distinct nazwa as v, nazwa as k from ka_stanowiska order by nazwa";

            // ComboBoxes put their SQL query in the slot where text boxes pass choiceList, and
            // pass "C" instead of maskEdit.
            WARS("ComboBox", maxLength, numLength, dotLength, stan, dropDownStyle, "C",
            "stanowisko", "x.stanowisko", "stanowisko", widocznosc, "Stanowisko",
            foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "imie", "imie", "imie", widocznosc, "Imię",
            foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko",
            foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // The second name here, nr_prac, differs from the first and third, nrprac.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "nrprac", "nr_prac", "nrprac", widocznosc, "Numer ewidencyjny",
            foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            // These two checkboxes pass 1 as visibility and the operator "=" with value "1". The
            // last checkbox, an, keeps the empty oper and equal.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "zawieszony", "", "", 1, "Czy uwzględniać kartotekę zawieszonych ?",
            foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "niepelnosprawnosc", "", "", 1, "Czy uwzględniać kartotekę niepełnosprawności ?",
            foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, "C",
            "dzial", "dzial", "dzial", widocznosc, "Dział- aktualny",
            foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, grupstan, dropDownStyle, "C",
            "grupa_st", "grupa_st", "grupa_st", widocznosc, "Grupa stanowiskowa - aktualna",
            foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
            "an", "", "", 1, "Analitycznie",
            foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
        }
    }
}
