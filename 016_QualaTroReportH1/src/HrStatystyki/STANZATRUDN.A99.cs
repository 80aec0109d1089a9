/*
 * Declares the inputs of a staff-on-roll report by calling WARS once per input, in the order
 * listed. Shared fields first get sizes, colours and visibility, and most calls pass those same
 * fields, so they must be set before any call, and changing one affects every input that uses it.
 * Combo boxes receive a SQL query whose columns are a value v and a label k. Two inputs are added
 * only for certain idfirm values.
 */
using QualaTro.Algor;
using System.Linq;
using System.Data.SqlClient;
namespace QualaTro.Report.H1.HrStatystyki
{public partial class STANZATRUDN : ReportBase
{ public void A99()
 {
            // These values are reused by most WARS calls below. A call that needs a different
            // value passes a literal in that position rather than changing the field.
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
            lessThen = "";
            greaterThen = "";
            // DISTINCT ON over poz.kods is PostgreSQL syntax and gives one choice per code even if
            // the code repeats. The label is the code and the description joined with ||.
            grupstan = @"select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            			from ka_slownik sl
            			JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'";
			dz = @" select distinct on (poz.kods) poz.kods as v, poz.kods||' '||poz.opis as k
            		from ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' ";
			// Each position name serves as both value and label, deduplicated and sorted by name.
			st = "select distinct nazwa as v, nazwa as k from ka_stanowiska order by nazwa";
			gr = @"select poz.kods as v, poz.kods||':  '||poz.opis as k from ka_slownik sl
            			 JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPAPRAC' order by poz.kods";
			// The function yields untyped records, so the column definition list x(v text, k text)
			// names the two columns the combo reads.
			zad = "select v,v||'-'||k as k from kadry.tortanex_angaz_zadanie() x( v text, k text)";
            // dd holds today's date as yyyy-MM-dd text and is passed only to the final call.
            d = Now();
            dd = Format(d, "yyyy-MM-dd");
            // The three strings after maskEdit fill the positions of varName, fieldName and
            // parName. For nrprac and etat the middle one differs, giving nr_prac and etatc.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"nazwisko","nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen); 
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,"imie","imie", "imie", widocznosc, "Imię", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen); 
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nrprac", "nr_prac", "nrprac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen); 
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "kategoria", "kategoria", "kategoria", widocznosc, "Kategoria", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen); 
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "etat", "etatc", "etat", widocznosc, "Etat", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen); 
            // A ComboBox call passes its query in place of choiceList and "C" in place of
            // maskEdit.
            WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, "C", "dzial", "dzial", "dzial", widocznosc, "Dział- aktualny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// Grupa and Zadanie are added only when idfirm is exactly ODG or WPK. For any other
			// firm both are skipped, and the later inputs keep their order.
			if (idfirm == "ODG" || idfirm == "WPK")
			{ WARS("ComboBox", maxLength, numLength, dotLength, gr, dropDownStyle, "C", "grupa", "grupa", "grupa", widocznosc, "Grupa", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			  WARS("ComboBox", maxLength, numLength, dotLength, zad, dropDownStyle, "C", "sub8", "sub8","sub8", widocznosc, "Zadanie", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			}
			// Passes 1 for both dropDownStyle and widocznosc instead of the defaults, and x.prdz2
			// in the fieldName position.
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, 1, maskEdit, "prdz2","x.prdz2", "prdz2", 1, "Miejsce pracy - aktualne", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen); 
			WARS("ComboBox", maxLength, numLength, dotLength, grupstan, dropDownStyle, "C", "grupa_st", "grupa_st", "grupa_st", widocznosc, "Grupa stanowiskowa - aktualna", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("ComboBox", maxLength, numLength, dotLength, st, dropDownStyle, "C", "stanowisko", "stanowisko", "stanowisko", widocznosc, "Stanowisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // A fixed list of sort keys. ORDER BY k sorts them by label, not by code, and the two
            // names after sort are passed empty.
            WARS("ComboBox", maxLength, numLength, dotLength,
                "select 'N' as v, 'Nazwisko' as k union " +
                "select 'E' as v, 'Numer ewidencyjny' as k union " +
                "select 'D' as v, 'Dział' as k union " +
                "select 'DN' as v, 'Dział nazwa' as k union " +
                "select 'S' as v, 'Stanowisko' as k union " +
                "select 'M' as v, 'Miejsce pracy' as k union " +
                "select 'G' as v, 'Grupa' as k union "+
                "select 'Z' as v, 'Zadanie' as k union " +
                "select 'W' as v, 'Wydział' as k " +
                            "order by k",
                  1, "C", "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_start", "d_start", "d_start", widocznosc, "Data zatrudnienia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "d_end", "d_end", "d_end", widocznosc, "Data zwolnienia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // Each check box passes "=" in the oper position with empty field and par names. The
            // summary options pass "0" and zawieszony passes "1" in the equal position.
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "podsumowanie", "", "", 1, "Drukować dodatkowe podsumownaie ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "podsumowanie_only", "", "", 1, "Drukować tylko podsumownaia ?", foreColor, backColor1, backColor2, gradientStyle, "=", "0", lessThen, greaterThen);
            WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zawieszony", "", "", 1, "Czy uwzględniać kartotekę zawieszonych ?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
            // Unlike the other inputs, this one passes 21 as maxLength, 3 as dropDownStyle and dd
            // in the equal position, so the date computed from Now() reaches only this input.
            WARS("MonthCalendar", 21, numLength, dotLength, choiceList, 3, maskEdit, "datastan", "", "", widocznosc, "Stan zatrudnienia na", foreColor, backColor1, backColor2, gradientStyle, oper, dd, lessThen, greaterThen);
} } }
