/*
 * Builds the parameter form for a staff equipment report. A99 first stores default field
 * attributes on the instance. It then calls WARS once per input control, giving the control kind,
 * lengths, a choice list or SQL query, an edit mask, three column-like names, a visibility value,
 * a caption, colours and comparison values. Where a call passes a literal instead of a shared
 * field, such as a query, a mask "C" or visibility 1, that literal replaces the default for that
 * control only.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZestawienia
{
    public partial class KADRYWYPOSAZENIE : ReportBase
    {
        
/// <summary>
/// The shared fields are assigned before the first WARS call because every call reads its defaults
/// from them.
/// </summary>
public void A99()
			{
                		                choiceList = "";
                		                dropDownStyle = 0;
                		                maskEdit = "";
                		                widocznosc = 3;
                		                varName = "sli";
                		                fieldName = "indek";
                		                parName = "kkk";
			                maxLength = 100;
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
                		                // The query returns id as text (v), kod (k) and nazwa (o),
                		                // ordered by kod. Only the ComboBox on ang.ang[3] uses it.
                		                stan = "select id::text as v,kod as k,nazwa as o  from ka_stanowiska order by kod";
                		                dat = Now();
                		                // The date is formatted as four-digit year, month and day.
                		                // It is the equal value of the d_waznosci calendar only;
                		                // the other calendars get the empty default.
                		                dd = Format(dat,"yyyy-MM-dd");
                		                // Both v and k come from the same rodzaj column, so the
                		                // shown text and the value are identical. Only the Rodzaj
                		                // wyposażenia ComboBox uses this query.
                		                rodz_szkol = "select sl.rodzaj as v, sl.rodzaj as k from ka_wyposazenie_rodzaj sl order by k";
                		                WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				// Unlike the text boxes, where all three names are the same column, this control
				// gives only a first name and leaves the other two empty.
				WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_waznosci", "", "", widocznosc, "Stan na dzień (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, dd, lessThen, greaterThen);
       				// The literal query offers T for people without equipment and N for people
       				// with it. Style 1 and visibility 1 replace the defaults.
       				WARS("ComboBox", maxLength, numLength, dotLength, "select 'T' as v,'Wykaz osób bez wyposażenia' as k union select 'N' as v,'Wykaz osób z wyposażeniem' as k", 1, maskEdit, "typ_raportu", "", "", 1, "Rodzaj raportu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
       				// Here mask "C" replaces the empty default mask.
       				WARS("ComboBox", maxLength, numLength, dotLength, rodz_szkol, 1, "C", "b.rodzaj", "b.rodzaj", "b.rodzaj", 1, "Rodzaj wyposażenia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "b.parametr1", "b.parametr1", "b.parametr1", widocznosc, "Informacja dodatkowa ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "szk.d_wydania", "szk.d_wydania", "szk.d_wydania", widocznosc, "Data wydania (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
    				WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "szk.d_do", "szk.d_do", "szk.d_do", widocznosc, "Data do  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
       				// The sort choices are N, E, D and M, and the oper argument is given as an
       				// empty literal.
       				WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'D' as v, 'Dział' as k union select 'M' as v, 'Miejsce pracy' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
       				// The items come from ka_slownik_poz rows whose parent dictionary has kods
       				// 'DZIAŁ'. This is the only call whose second name (um.um[2]) differs from its
       				// first.
       				WARS("ComboBox", maxLength, numLength, dotLength, "select poz.kods as v, poz.kods||' '||coalesce(poz.opis,' ') as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' order by poz.kods", 1, "C", "dzial", "um.um[2]", "dzial", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
				WARS("TextBox",  maxLength, numLength, dotLength, choiceList, 1, maskEdit, "mp.prdz2", "mp.prdz2", "mp.prdz2", 1, "Miejsce pracy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ang.ang[4]", "ang.ang[4]", "ang.ang[4]", widocznosc, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				// Together with the text box above, the position can be filtered two ways: as text
				// on ang.ang[4], or by choosing from the stan query on ang.ang[3].
				WARS("ComboBox",   maxLength, numLength, dotLength, stan, dropDownStyle, "C","ang.ang[3]", "ang.ang[3]", "ang.ang[3]", 1, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ang.ang[2]", "ang.ang[2]", "ang.ang[2]", widocznosc, "Kategoria", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
				// It passes "P" as its equal value, where most controls pass the empty default.
				WARS("ComboBox",   maxLength, numLength, dotLength, "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, maskEdit, "per.prac", "per.prac", "per.prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, "", "P", lessThen, greaterThen);
				// oper "=" with equal 1 is passed where the defaults are empty.
				WARS("CheckBox",   maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zawiesz", "", "", 1, "Uwzględnić zawieszonych ?", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
				// The second name is an SQL expression that gives false when u.d_end is null and
				// true otherwise. This is the only call with style 3, and its equal value is 0.
				WARS("CheckBox",   maxLength, numLength, dotLength, choiceList, 3, maskEdit, "zwolnienie", "case when u.d_end is null then false else true end", "zwolnieni", 1, "Drukować pracowników zwolnionych ", foreColor, backColor1, backColor2, gradientStyle, "=", 0, lessThen, greaterThen);
				WARS("CheckBox",   maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "suma", "", "", 1, "Drukować  podsumowanie zbiorcze ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			}
    }
}
