#pragma warning disable 1591
#pragma warning disable 169

namespace QualaTro.Report.H1.HrBadaniaBhp {

    using System;

    using QualaTro.Algor;

    public partial class SZKOLBHP : QualaTro.Algor.ReportBase {
	
		/// <summary>
		/// Builds the filter form: sets shared defaults, then registers each filter with WARS in
		/// the order written. Later calls may reuse the defaults, so defaults must be assigned
		/// first.
		/// </summary>
		public void A99(){

			choiceList = @"";			//sql 2/1 - powoduje że lista wyboru tworzona jest z sql z pola reszta
			dropDownStyle = 0;			//0/1/2/3 - style listy wyboru DropDownStyle
			maskEdit = @"";		//maska wyświetlania lub typ w formacie vb#=D
			widocznosc = 3;				//1/3 1=widoczne 3=prompt 2=niewidoczne jako objekt tekstowy 5=niewidoczne jako obiekt kalendarza
			varName = @"sli";			//nazwa zmiennej
			fieldName = @"indek";		//nazwa pola
			parName = @"kkk";			//reszta dla zmiennej raportu a dla tekstu jest to etykieta 
	
			maxLength = 100;			//100 max ilośc znaków dla pola tekstowego
			numLength = 10;				//20 całkowita ilość cyfr dla pola numerycznego (razem z przecinkiem)
			dotLength = 0;				//2 ilość cyfr po przecinku dla pola numerycznego
			foreColor = @"0;0;0";		//kolor tekstu RRR;GGG;BBB
			backColor1 = @"230;232;222";//kolor tła1 RRR;GGG;BBB
			backColor2 = @"237;235;224";//kolor tła2 RRR;GGG;BBB
			gradientStyle = 0;			//0-7


			oper = @"";                 //(maska konwersji)   np:TextBox#=I:+1:=1  -To jest operator znakowy i jeżeli edycja nowego rekordu i nie będzie wstawione w polu "oper" = lub> to wstawi wartość domyślną w zależności od typu tj. = lub >. W konsekwencji oper może być "=" lub ">" lub "<"  gdy "oper#..." > oznacza zmienna użytkownika znakowa , if "oper#..." = oznacza zmienna użytkownika numeryczna    
			equal = @"";                //(maska konwersji)  np:TextBox#=I:+1:=1 <- pierwsza liczba  +1 jest to operator arytmetyczny: może być - lub + za nimi muszi stać wyrażenie numeryczne /cyfra, nazwa zmiennej int lub Int32 lub Double/
			lessThen = @"";             //(maska konwersji)  np:TextBox#=I:+1:=1 <- druga liczba  =1 jest równa 1 gdy = lub 2 też równa 1 gdy  jest =. Jeżeli nie jest to F czyli False
			greaterThen = @"";          //(maska konwersji)  np:TextBox#=I:+1:=1
			
			
			
			//=================================================
			stan=@"select id::text as v,kod as k,nazwa as o  from ka_stanowiska order by kod";//v - zmienna SQL wybrana z pierwszego pola tabeli z akiej pobrany jest kod dzialu
			// Today's date, formatted as yyyy-MM-dd in dd, is passed as the equal value of the
			// d_waznosci calendar, so the "state as of" date starts at today, e.g. 2024-03-05.
			dat=Now();
			dd=Format(dat,"yyyy-MM-dd");
			rodz_szkol=@"select poz.opis as v, poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'NAZWASZKOL'";// pola z wyboru program szkolenia
			string szk_val=@"select poz.opis as v, poz.opis as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'STSZK'";// pola z wyboru program szkolenia
			//=================================================
	// warunek przyjmujemy (choiceList,dropDownStyle,maskEdit,varName,fieldName,parName,widocznosc,prompt,foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen)s
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"nr_prac", @"nr_prac", @"nr_prac", widocznosc, @"Numer ewidencyjny" , foreColor, backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"nazwisko", @"nazwisko", @"nazwisko", widocznosc, @"Nazwisko" , foreColor, backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, @"d_waznosci", @"", @"", widocznosc, @"Stan na dzień (RRRR-MM-DD)" , foreColor, backColor1,backColor2,gradientStyle,oper,dd,lessThen,greaterThen);
			// The report type combo has no field name, so it selects which list is built rather
			// than adding a column filter. Its default is passed as the display text "Wykaz osób
			// bez aktualnych szkoleń", not the code 'T'.
			WARS("ComboBox", maxLength, numLength, dotLength, @"select 'T' as v,'Wykaz osób bez aktualnych szkoleń' as k union select 'N' as v,'Wykaz osób z aktualnymi szkoleniami' as k", 1, maskEdit, @"typ_raportu", @"", @"", 1, "Rodzaj raportu" , foreColor, backColor1,backColor2,gradientStyle,"=","Wykaz osób bez aktualnych szkoleń",lessThen,greaterThen);
			// Training dates come from positions 1 and 3 of the szk.szk array, cast to date for
			// comparison. Changing the array layout means changing both calls.
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"szk.szk[1]", @"szk.szk[1]::date", @"szk.szk[1]", widocznosc, @"Data szkolenia (RRRR-MM-DD)" , foreColor, backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"szk.szk[3]", @"szk.szk[3]::date", @"szk.szk[3]", widocznosc, @"Data szkolenia następnego  (RRRR-MM-DD)" , foreColor, backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            WARS("ComboBox", maxLength, numLength, dotLength, rodz_szkol, 1, "C", @"szk.rodzaj", @"szk.rodzaj", @"szk.rodzaj", 1, "Rodzaj szkolenia", foreColor, backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// The field name is stopien but the rest value is rodzaj, unlike the other combos,
			// where all three names match.
			WARS("ComboBox", maxLength, numLength, dotLength, szk_val, 1, "C", @"stopien", @"stopien", @"rodzaj", 1, "Stopień szkolenia", foreColor, backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// Sort has an empty field name and empty oper, so it only carries the chosen order
			// code (N, E, D or M) and adds no condition.
			WARS("ComboBox", maxLength, numLength, dotLength, @"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k union select 'D' as v, 'Dział' as k union select 'M' as v, 'Miejsce pracy' as k", 1, maskEdit, @"sort", @"", @"", 1, "Sort danych" , foreColor, backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
			// Departments are limited by kadry.where_dzial. The chosen code is compared with
			// um.um[2], but the variable name is dzial.
			WARS("ComboBox", maxLength, numLength, dotLength, @"select poz.kods as v, poz.kods||' '||coalesce(poz.opis,' ') as k from ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'DZIAŁ' where kadry.where_dzial(poz.kods||' '||poz.opis::text)  order by poz.kods", 1, "C", "dzial", "um.um[2]", "dzial", 1, "Dział" , foreColor, backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
			WARS("ComboBox", maxLength, numLength, dotLength,"select prdz2 as v, prdz2||' '||coalesce(miejsce,'') as k from ka_miejsce_prac order by prdz2", 1, "C", "mp.prdz2", "mp.prdz2", "mp.prdz2", 1, "Miejsce pracy" , foreColor, backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// Checkboxes pass a numeric default in the equal slot. Here 0 starts with the position
			// column left off the printout.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"druk_stan", @"", @"", 1, "Drukować stanowisko", foreColor, backColor1,backColor2,gradientStyle,"=",0,lessThen,greaterThen);
            // This is the only combo that passes dropDownStyle (0) instead of 1. The list comes
            // from stan: the position id as text is the value, the code is shown.
            WARS("ComboBox", maxLength, numLength, dotLength, stan, dropDownStyle, "C", @"ang.ang[3]", @"ang.ang[3]", @"ang.ang[3]", 1, "Stanowisko" , foreColor, backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen); //wymaganie in dodatkowe formy
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"ang.ang[2]", @"ang.ang[2]", @"ang.ang[2]", widocznosc, "Kategoria" , foreColor, backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// Employee status defaults to "P" (active). "A" selects archived staff.
			WARS("ComboBox", maxLength, numLength, dotLength,"select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", 1, maskEdit, @"per.prac", @"per.prac", @"per.prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1,backColor2,gradientStyle,"","P",lessThen,greaterThen);
			// The suspended-staff checkbox defaults to 1, so suspended staff are included unless
			// it is cleared.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"zawiesz", @"", @"", 1, "Uwzględnić zawieszonych ?", foreColor, backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);//nowe
			// Dismissal is worked out from um[3]: a null value counts as not dismissed. The
			// default of 0 leaves dismissed staff out.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"zwolnienie", @"case when um[3] is null then false else true end", @"zwolnieni", 1, "Drukować pracowników zwolnionych ", foreColor, backColor1,backColor2,gradientStyle,"=",0,lessThen,greaterThen);

			
		}
        

    }
}
