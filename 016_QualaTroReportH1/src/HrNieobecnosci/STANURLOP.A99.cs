/*
 * Describes a series of report input controls: A99 first assigns shared control settings, then
 * calls WARS once per control with its kind, those settings, its names and its caption, and ends
 * with ComboRokMc(true). Each WARS call reads the shared fields when it runs, so the assignments
 * must come before the first call. Where a control differs, a call passes a literal instead of the
 * shared field, for example visibility 1 instead of 3 or mask "C" for combo boxes.
 */
using QualaTro.Algor;

using System.Linq;
namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class STANURLOP: ReportBase
    {
        public void A99()
        {            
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
			lessThen="";
			greaterThen="";
					WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
                 , "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2
                 , gradientStyle, oper, equal, lessThen, greaterThen);

			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
                 , "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2
                 , gradientStyle, oper, equal, lessThen, greaterThen);

			// Choice lists are SQL returning a value column v and a label column k. Here k is the
			// code and description joined by a space, so code 01 with description X gives "01 X",
			// and only rows that kadry.where_dzial accepts for that label are kept.
			WARS("ComboBox", maxLength, numLength, dotLength, "select poz.kods as v, poz.kods||' '||poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' where  kadry.where_dzial(poz.kods||' '||poz.opis::text)  order by poz.kods", dropDownStyle, "C",
					 "dzial", "dzial", "dzial", widocznosc, "Dział", foreColor, backColor1, backColor2
                     , gradientStyle, oper, equal, lessThen, greaterThen);

			// coalesce keeps the label from turning null when miejsce is null: prdz2 "A" with no
			// place gives "A ".
			WARS("ComboBox", maxLength, numLength, dotLength, "select prdz2 as v, prdz2||' '||coalesce(miejsce,'') as k from ka_miejsce_prac order by prdz2", dropDownStyle, "C",
					 "prdz2", "prdz2", "prdz2", 1, "Miejsce pracy", foreColor, backColor1, backColor2
                     , gradientStyle, oper, equal, lessThen, greaterThen);

			// DISTINCT ON keeps one row per code, and PostgreSQL requires ORDER BY to begin with
			// that same expression, so the order by poz.kods cannot be dropped.
			WARS("ComboBox", maxLength, numLength, dotLength, "select distinct on (poz.kods) poz.kods as v,poz.kods||' '||poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'  order by poz.kods", dropDownStyle, "C",
					 "grupa_st", "grupa_st", "grupa_st", widocznosc, "Grupa Stanowiskowa", foreColor, backColor1, backColor2
                     , gradientStyle, oper, equal, lessThen, greaterThen);

			// The options are four fixed rows built with union, not read from a table, and this
			// call passes empty names and an empty operator.
			WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'D' as v, 'Dział' as k union select 'M' as v, 'Miejsce pracy' as k", 1, "C",
					 "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2
                     , gradientStyle, "", equal, lessThen, greaterThen);

			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
                 , "prac", "prac", "prac", 1, "Drukować pracowników z archiwum ?", foreColor, backColor1, backColor2
                 , gradientStyle, "=", "0", lessThen, greaterThen);

			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
                 , "kategoria", "kategoria", "kategoria", widocznosc, "Kategoria", foreColor, backColor1, backColor2
                 , gradientStyle, oper, equal, lessThen, greaterThen);

			// The second name is an SQL expression that is true once d_end has a value, compared
			// with "=" against 0.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit
                 , "zwolnienie", "case when d_end is null then false else true end", "zwolnieni", 1, "Drukować pracowników zwolnionych ", foreColor, backColor1, backColor2
                 , gradientStyle, "=", 0, lessThen, greaterThen);

			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit
                 , "dod_opis", ""
                 , "", 1, "Drukować dodatkowe informacje", foreColor, backColor1, backColor2
                 , gradientStyle, "=", 0, lessThen, greaterThen);

			ComboRokMc(true);
        }
    }
}
