//init
//compilator 
//alias CPILER = QualaTro.Algor.Compiler

//endinit
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgOdziez
{
	public partial class HRODZIEZPRZET : ReportBase
	{
		/// <summary>
		/// Sets the inherited form fields to default values, then calls WARS once for each report
		/// parameter, in the order they are listed. Each call passes a control kind, the length
		/// settings, a choice source, a drop-down style, a mask, three name strings, a visibility
		/// value, a caption, colours and the oper, equal, lessThen and greaterThen values. Most
		/// calls pass the shared fields unchanged. Per-parameter differences are passed as literals
		/// in the call, so the fields must be set before the first WARS call reads them.
		/// </summary>
		public void A99()
		{
			// Empty defaults for the choice source, drop-down style and mask; ComboBox calls
			// replace them with a query, 1 and "C".
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			// Default visibility for ordinary fields; several later calls pass the literal 1
			// instead.
			widocznosc = 3;
			varName = "sli";
			fieldName = "indek";
			parName = "kkk";
			maxLength = 100;
			numLength =10; 
			dotLength = 0;
			foreColor = "0;0;0";
			backColor1 = "230;232;222";
			backColor2 = "237;235;224";
			gradientStyle = 0;
			// The four comparison values default to empty strings; only a few calls below override
			// oper or equal.
			oper ="";
			equal = "";
			lessThen = "";
			greaterThen = "";
			// Choice query for the ComboBox on ang.ang[3]; its rows carry v, k and o columns.
			stan = @"select id::text as v,kod as k,nazwa as o  from ka_stanowiska order by kod";
			// The current time becomes the equal value of the d_waznosci calendar.
			dat = Now();
			rodz_szkol = @"select sl.rodzaj as v, sl.rodzaj as k from ka_wyposazenie_rodzaj sl order by k";
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// Empty second and third names, as also for sort, zawiesz and suma.
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_waznosci", "", "", widocznosc, "Stan na dzień (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, dat, lessThen, greaterThen);
			// Uses the rodz_szkol query with drop-down style 1, mask "C" and visibility 1.
			WARS("ComboBox", maxLength, numLength, dotLength, rodz_szkol, 1, "C", "wr.rodzaj","wr.rodzaj","wr.rodzaj", 1, "Rodzaj wyposażenia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wyd.wyd[4]", "wyd.wyd[4]", "wyd.wyd[4]", widocznosc, "Informacja dodatkowa ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wyd.wyd[1]", "wyd.wyd[1]", "wyd.wyd[1]", widocznosc, "Data wydania (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wyd.wyd[2]", "wyd.wyd[2]", "wyd.wyd[2]", widocznosc, "Data do  (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// The four sort choices are built from a union of literal rows, with an empty oper.
			WARS("ComboBox", maxLength, numLength, dotLength, @"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'D' as v, 'Dział' as k union select 'M' as v, 'Miejsce pracy' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// The choice list is limited to entries of the ka_slownik dictionary whose kods is
			// 'DZIAŁ'. The second name, um.um[2], differs from the first and third.
			WARS("ComboBox", maxLength, numLength, dotLength, @"select poz.kods as v, poz.kods||' '||coalesce(poz.opis,' ') as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' order by poz.kods", 1,"C", "dzial", "um.um[2]", "dzial", 1, "Dział", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList,1, maskEdit, "mp.prdz2","mp.prdz2","mp.prdz2",1, "Miejsce pracy", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ang.ang[4]", "ang.ang[4]", "ang.ang[4]", widocznosc, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// Has the same caption as the ang.ang[4] TextBox above but a different column, filled
			// from the stan query.
			WARS("ComboBox", maxLength, numLength, dotLength, stan, dropDownStyle, "C", "ang.ang[3]", "ang.ang[3]", "ang.ang[3]", 1, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "ang.ang[2]", "ang.ang[2]", "ang.ang[2]", widocznosc, "Kategoria", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// Passes "P" as equal and an empty oper; the choices are P and A.
			WARS("ComboBox", maxLength, numLength, dotLength, @"select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, maskEdit, "per.prac", "per.prac","per.prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, "","P", lessThen, greaterThen);
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zawiesz", "", "",1, "Uwzględnić zawieszonych ?", foreColor, backColor1, backColor2, gradientStyle, "=",1, lessThen, greaterThen);
			// The second name is an SQL case expression that yields false when u.d_end is null and
			// true otherwise. It is passed with oper "=" and equal 0.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList,3, maskEdit, "zwolnienie", "case when u.d_end is null then false else true end", "zwolnieni", 1, "Drukować pracowników zwolnionych ", foreColor, backColor1, backColor2, gradientStyle, "=",0, lessThen, greaterThen);
			// Unlike the two checkboxes above, this one keeps the default empty oper and equal.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "suma", "", "", 1, "Drukować  podsumowanie zbiorcze ", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
		}		
	}
}
