/*
 * Builds a report's parameter form in A99. Inherited fields are first set to defaults, then WARS
 * is called once per input in a fixed sequence, each time with a control kind (MonthCalendar,
 * ComboBox, TextBox or CheckBox), a field name, a label and styling. Every call reads the shared
 * fields as arguments, so they must be assigned before the first WARS call. Some calls override
 * single arguments inline, such as the operator, default value, visibility or first background
 * colour. ComboBox choices come from SQL text selecting a v and a k column.
 */
#line 1 "UZYTKOWE1"
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZestawienia {
public partial class KADRYWYPOSAZENIE1 : ReportBase {
		/// <summary>
		/// The three SQL strings dz, grupstan and kod_u are each assigned just before the one
		/// ComboBox call that uses them.
		/// </summary>
		public void A99() {				
#line 9
				choiceList = "";					
#line 10
				dropDownStyle = 0;					
#line 21
				maskEdit = "";											
#line 11
				// Default visibility for most inputs; typ_raportu, p.prac, poz.opis and suma pass
				// the literal 1 instead.
				widocznosc = 3;					
#line 1
				varName = @"sli";					
#line 2
				fieldName = @"indek";					
#line 5
				parName = @"kkk";					
#line 12
				maxLength = 100;										
#line 14
				numLength = 10;					
#line 15
				dotLength = 0;					
#line 6
				// Colours are semicolon-separated triplets; backColor1 and backColor2 go to every
				// call together with gradientStyle.
				foreColor = @"0;0;0";						
#line 7
				backColor1 = @"230;232;222";					
#line 8
				backColor2 = @"237;235;224";					
#line 13
				gradientStyle = 0;					
#line 20
				oper = @"";						
#line 17
				equal = @"";						
#line 18
				lessThen = @"";						
#line 19
				greaterThen = @"";						
#line 16
				// dat is only used by the first WARS call, in the slot where later calls pass
				// equal, so d_waznosci starts at the current moment.
				dat = Now();																																					
#line 34
				#line 37
				// Unlike the later inputs, both field-name slots are empty strings here.
				WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"d_waznosci", "", "", widocznosc, @"Stan na dzień (RRRR-MM-DD)", foreColor, backColor1,	backColor2, gradientStyle, oper, dat, lessThen, greaterThen);									
#line 51
				#line 1
				
#line 2					
				
#line 3					
				#line 6
				// The two rows give v 'T' or 'N'; with operator "=" and default "T", an untouched
				// form asks for the list of people without equipment.
				WARS("ComboBox", maxLength, numLength, dotLength, @"select 'T' as v,'Wykaz osób bez wyposażenia' as k union select 'N' as v,'Wykaz osób posiadających wyposażeniem ' as k", 1, @"C", @"typ_raportu", "", "", 1, @"Rodzaj raportu", foreColor, backColor1,	backColor2, gradientStyle, @"=", @"T", lessThen, greaterThen);
#line 68
				#line 1
				
#line 2					
				#line 3
				// The field name is passed three times; concatenating with empty strings leaves
				// plain "nr_prac" in each slot, and the later TextBox and date calls follow the
				// same pattern.
				WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"nr_prac" , @"" + "nr_prac" + "" , @"" + "nr_prac" + "" , widocznosc, @"Numer ewidencyjny", foreColor, backColor1,	backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
#line 17
				#line 1
				
#line 2					
				
#line 3					
				#line 6
				WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"nazwisko" , @"" + "nazwisko" + "" , @"" + "nazwisko" + "" , widocznosc, @"Nazwisko", foreColor, backColor1,	backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
#line 25
				#line 1
				
#line 2					
				
#line 3					
				#line 6
				WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"pesel" , @"" + "pesel" + "" , @"" + "pesel" + "" , widocznosc, @"Pesel", foreColor, backColor1,	backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
#line 30
				#line 1
				
#line 2					
				
#line 3					
				#line 37
				WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"d_start" , @"" + "d_start" + "" , @"" + "d_start" + "" , widocznosc, @"Data zatrudnienia", foreColor, backColor1,	backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
#line 39
				#line 1
				
#line 2					
				
#line 3					
				#line 37
				// d_end passes "=" as its operator, while d_start passes the empty default in
				// oper.
				WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"d_end" , @"" + "d_end" + "" , @"" + "d_end" + "" , widocznosc, @"Data zwolnienia", foreColor, backColor1,	backColor2, gradientStyle, @"=", equal, lessThen, greaterThen);
#line 41
				#line 1
				
#line 2					
				
#line 3					
				#line 6
				// Names such as st.kategoria, p.prac and poz.opis keep a table-alias prefix in
				// every slot.
				WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"st.kategoria" , @"" + "st.kategoria" + "" , @"" + "st.kategoria" + "" , widocznosc, @"Kategoria", foreColor, backColor1,	backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
#line 46
				#line 1
				
#line 2					
				#line 3
				WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"st.nazwa" , @"" + "st.nazwa" + "" , @"" + "st.nazwa" + "" , widocznosc, @"Stanowisko", foreColor, backColor1,	backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
#line 49
				#line 1
				
#line 2		
				// DISTINCT ON keeps one row per poz.kods from the 'DZIAŁ' dictionary; k joins code
				// and description, e.g. code A1 with description X gives "A1 X". With ordering
				// only by kods, which duplicate row survives is not fixed.
				dz = @"
            		SELECT DISTINCT ON (poz.kods) poz.kods AS v, poz.kods||' '||poz.opis AS k
            		FROM ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ'
            		ORDER BY poz.kods
            	";			
#line 7					
				
#line 8					
				#line 6
				WARS("ComboBox", maxLength, numLength, dotLength, dz, dropDownStyle, maskEdit, @"dzial" , @"" + "dzial" + "" , @"" + "dzial" + "" , widocznosc, @"Dział ", foreColor, backColor1,	backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
#line 55
				#line 1
				
#line 2		
				// Same query shape as dz, reading the 'GRUPSTAN' dictionary instead.
				grupstan = @"
            		SELECT DISTINCT ON (poz.kods) poz.kods AS v, poz.kods||' '||poz.opis AS k
            		FROM ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'GRUPSTAN'
            		ORDER BY poz.kods
            	";			
#line 7					
				
#line 8					
				#line 6
				WARS("ComboBox", maxLength, numLength, dotLength, grupstan, dropDownStyle, maskEdit, @"grupa_st" , @"" + "grupa_st" + "" , @"" + "grupa_st" + "" , widocznosc, @"Grupa stanowiskowa", foreColor, backColor1,	backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
#line 63
				#line 6
				// Each choice row carries a third column o; the default 'P' with "=" preselects
				// the first row.
				WARS("ComboBox", maxLength, numLength, dotLength, @"select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, maskEdit, @"p.prac" , @"" + "p.prac" + "" , @"" + "p.prac" + "" , 1, @"Status pracownika", foreColor, backColor1,	backColor2, gradientStyle, @"=", @"P", lessThen, greaterThen);
#line 78
				#line 1
				
#line 2		
				// Value and text are both poz.opis with no DISTINCT or ORDER BY, so repeated
				// descriptions appear as separate rows in the order the database returns.
				kod_u = @"
            		SELECT poz.opis as v, poz.opis as k
            		FROM ka_slownik sl
            		JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'WYPOSAZ'
            		 ";			
#line 7					
#line 1					
				
#line 2					
				#line 6
				// Passes literal dropDownStyle 1 and replaces backColor1 with "255;119;81" for
				// this input only.
				WARS("ComboBox", maxLength, numLength, dotLength, kod_u, 1, maskEdit, @"poz.opis" , @"" + "poz.opis" + "" , @"" + "poz.opis" + "" , 1, @"Rodzaj wyposażenia", foreColor, @"255;119;81",	backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
#line 10
				#line 1
				
#line 2					
				#line 3
				WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"parametr1" , @"" + "parametr1" + "" , @"" + "parametr1" + "" , widocznosc, @"Informacja", foreColor, backColor1,	backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
#line 15
				#line 37
				WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"d_wydania" , @"" + "d_wydania" + "" , @"" + "d_wydania" + "" , widocznosc, @"Data wydania", foreColor, backColor1,	backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
#line 36
				#line 37
				WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"d_do" , @"" + "d_do" + "" , @"" + "d_do" + "" , widocznosc, @"Data do", foreColor, backColor1,	backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
#line 38
				#line 1
				
#line 2					
				#line 6
				// Both name slots are empty, so only the varName "suma" identifies this checkbox.
				WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"suma" , "" , "" , 1, @"Drukować  podsumowanie zbiorcze ", foreColor, backColor1,	backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
#line 1110 "UZYTKOWE1"
		}		
}
}
