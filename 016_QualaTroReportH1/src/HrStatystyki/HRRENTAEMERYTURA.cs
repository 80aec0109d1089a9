/*
 * Declares the report's filter controls in a fixed order. A99 first loads shared fields with
 * default sizes, colours, visibility and empty comparison strings. Each WARS call then reuses
 * those fields and overrides a few arguments per control: the control kind, the choice query, the
 * names, the label and the comparison. The ComboBox calls take SQL strings built here as their
 * choice list.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class HRRENTAEMERYTURA : ReportBase
    {
        public void A99()
        {
			p1            = 0;
			choiceList    = "";
			dropDownStyle = 0;
			maskEdit      = "";
			widocznosc    = 3;
			varName       = "kon";
			fieldName     = "kontr.nip";
			parName       = "nip";
			maxLength     = 10;
			numLength     = 10;
			dotLength     = 0;
			foreColor     = "0;0;0";
			backColor1    = "230;232;222";
			backColor2    = "237;235;224";
			gradientStyle = 0;
			oper          = "";
			equal         = "";
			lessThen      = "";
			greaterThen   = "";
			// Today's date as eight digits, year then month then day. The first WARS call passes
			// it where the other calls pass the empty equal, so only the date control gets a
			// non-empty value in that position.
			dd            = DataNowS("yyyyMMdd");

			// Each row pairs a value v, the bare code, with a display text k, the code followed by
			// its description. The join on sl.kods limits the rows to one dictionary's entries.
			// distinct on (poz.kods) keeps one row per code. The embedded line breaks and tabs are
			// only SQL whitespace.
			grupstan = "select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k\r\n            \t\t\tfrom ka_slownik sl\r\n            \t\t\tJOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'";
			dz = " select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k\r\n            \t\tfrom ka_slownik sl\r\n            \t\tJOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' ";

			// The date control passes 3 where the other calls pass dropDownStyle, which is 0, and
			// passes empty strings in both name positions.
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,
                 "dzien", "", "", widocznosc,
                 "Na dzień", foreColor, backColor1, backColor2, gradientStyle,
                 oper, dd, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "kategoria", "kategoria", "kategoria", widocznosc,
                "Kategoria", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "plec", "plec", "plec", widocznosc,
                "Płeć", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            // The same text serves as both value and display, and distinct removes repeated
            // position names.
            stan = "select distinct nazwa as v, nazwa as k from ka_stanowiska order by nazwa";

            // The ComboBox calls pass their own query instead of the empty choiceList and "C"
            // instead of the empty maskEdit. This call's field name carries an "x." qualifier.
            WARS("ComboBox", maxLength, numLength, dotLength, stan, dropDownStyle, "C",
                "stanowisko", "x.stanowisko", "stanowisko", widocznosc,
                "Stanowisko", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "imie", "imie", "imie", widocznosc,
                "Imię", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nrprac", "nr_prac", "nrprac", widocznosc,
                "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "nazwisko", "nazwisko", "nazwisko", widocznosc,
                "Nazwisko", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            // Both kartoteka checkboxes pass 1 instead of widocznosc (3) and pass the comparison
            // "=" with "1" instead of the empty oper and equal.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "zawieszony", "", "", 1,
                "Czy uwzględniać kartotekę zawieszonych ?", foreColor, backColor1, backColor2, gradientStyle,
                "=", "1", lessThen, greaterThen);

            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "niepelnosprawnosc", "", "", 1,
                "Czy uwzględniać kartotekę niepełnosprawności ?", foreColor, backColor1, backColor2, gradientStyle,
                "=", "1", lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, "C",
                "dzial", "dzial", "dzial", widocznosc,
                "Dział- aktualny", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            WARS("ComboBox", maxLength, numLength, dotLength, grupstan, dropDownStyle, "C",
                "grupa_st", "grupa_st", "grupa_st", widocznosc,
                "Grupa stanowiskowa - aktualna", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);

            // Unlike the two kartoteka checkboxes, this one keeps the empty oper and equal.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                "an", "", "", 1,
                "Analitycznie", foreColor, backColor1, backColor2, gradientStyle,
                oper, equal, lessThen, greaterThen);
		}
    }
}
