/*
 * Builds the input form for a report by calling WARS once per input, passing its kind, lengths,
 * choice-list query, name, label, colours, operator and default value. The fields assigned at the
 * start are shared defaults that most calls pass unchanged. Fixed inputs come first. One Currency
 * input follows for each row of a query on pl_skladniki. The date, sort and print options and a
 * free-text box close the form.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
{
	public partial class WYPWAR : ReportBase
	{
		public void A99()
		{
			// Every WARS call that passes these fields instead of a literal picks up the value set
			// here, so changing one affects all those inputs at once.
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			varName = "sli";
			fieldName = "indek";
			parName = "kkk";
			maxLength = 14;
			numLength = 10;
			dotLength = 2;
			foreColor = "0;0;0";
			backColor1 = "230;232;222";
			backColor2 = "237;235;224";
			gradientStyle = 0;
			oper = "";
			equal = "";
			lessThen = "";
			greaterThen = "";

			dat = base.Now();
			// dd holds today's date as yyyy-MM-dd and is the default value of both MonthCalendar
			// inputs, dataw and datap.
			dd = this.Format(dat, "yyyy-MM-dd");
			WARS(@"TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS(@"TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// This checkbox passes a fixed visibility of 1 instead of widocznosc, with operator
			// "=" and the string "1" as its value; the later checkboxes pass the integer 1.
			WARS(@"CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zwolnieni", "", "", 1, "Pominąć osoby zwolnione T/N?", foreColor, backColor1, backColor2, gradientStyle, "=", "1", lessThen, greaterThen);
			// coalesce gives an empty k when opis is null, while v stays null, so such an entry
			// sorts first under order by k.
			czas = @"
            		select poz.opis as v, coalesce(poz.opis,'') as k
            		from ka_slownik_poz poz
            		join ka_slownik sl on sl.id = poz.id_ka_slownik and sl.kods = 'WYPOWIEDZ'
            		order by k
            		 ";
			WARS(@"TextBox", maxLength, numLength, dotLength, czas, dropDownStyle, maskEdit, "okres", "", "", widocznosc, "Okres wypowiedzenia", foreColor, "255;119;81", backColor2, gradientStyle, "", "", lessThen, greaterThen);
			WARS(@"MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "dataw", "", "", widocznosc, "Data wypowiedzenia", foreColor, "255;119;81", backColor2, gradientStyle, "=", dd, lessThen, greaterThen);

			// distinct on (nazwa), with order by nazwa,kod, keeps one row per nazwa, namely the
			// one with the lowest kod. For example, kods 02 and 01 under one nazwa leave only the
			// 01 row.
			var ls = "select distinct on (nazwa) nazwa as v,kod||' '||nazwa as k from ka_stanowiska order by nazwa,kod";
			WARS(@"ComboBox", maxLength, numLength, dotLength, ls, dropDownStyle, maskEdit, "stan", "", "", widocznosc, "Zmiana stanowiska", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			
			// The embedded line breaks and tabs are only whitespace to SQL. If more than one
			// ka_slownik row has this kods, the scalar subquery makes the query fail.
			var wymEtatu = " select poz.opis as v, poz.opis as k from ka_slownik_poz poz\r\n" +
            			   "            \t\t\t   join ka_slownik sl on sl.id = poz.id_ka_slownik and\r\n" +
                                   "            \t \t\t   sl.id =(select id from ka_slownik sl where sl.kods = 'WYM-ETATU')";
			WARS(@"ComboBox", maxLength, numLength, dotLength, wymEtatu, dropDownStyle, maskEdit, "wym_etat", "", "", widocznosc, "Zmiana etatu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			var katZatr = @"select opis as v, opis as k from iksys.sl_literalny where kods='KATEGORIA'
            			order by k
            			";
			WARS(@"ComboBox", maxLength, numLength, dotLength, katZatr, dropDownStyle, maskEdit, "rodz_kat", "", "", widocznosc, "Zmiana kategorii", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			var formZatr = " select poz.opis as v, poz.opis as k from ka_slownik_poz poz\r\n" +
             							"            \t\t\t\t\tjoin ka_slownik sl on sl.id = poz.id_ka_slownik and\r\n" +
                            			"            \t\t\t\t\tsl.id =(select id from ka_slownik sl where sl.kods = 'FORMAZATR')";
			WARS(@"ComboBox", maxLength, numLength, dotLength, formZatr, dropDownStyle, maskEdit, "forma", "", "", widocznosc, "Zmiana formy zatrudnienia", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			// The case uses idfirm from the newest nf_cnf row as a regex pattern against the
			// literal 'PAN,PUP,ZUP'. If it matches, only rows with bpedit true pass; otherwise
			// every row does. A null druk_ang is excluded. lp_druk fixes the order of the inputs.
			SqlSetCommand(@"SELECT kodskl, nazskl FROM pl_skladniki where t_root='ka_angaze' and coalesce(status,false)=false and coalesce(druk_ang,false) and case when 'PAN,PUP,ZUP'~(select idfirm from iksys.nf_cnf order by id desc limit 1  ) then bpedit else true end order by lp_druk", 0);
			// Slot 1 is opened, read and positioned at its first record before the loop reads from
			// it.
			SqlOpenQuery(1);

			ReadSelect(1);
			CurRecordZero(1);
			dynamic rd;
			while (SqlRead(1, out rd))
			{
				// kodskl becomes the input name and nazskl is appended to the label. An empty
				// result adds no inputs.
				WARS(@"Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, rd[0], "", "", widocznosc, "Zmiana " + rd[1], foreColor, backColor1, backColor2, gradientStyle, "=", equal, lessThen, greaterThen);
			}

			WARS(@"MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, @"datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
			// Two fixed options, N and E, come from a union of literals.
			WARS(@"ComboBox", maxLength, numLength, dotLength, @"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, @"sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS(@"CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"tytul", "", "", 1, "Drukować tytuł pisma", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
			WARS(@"CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, @"pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
			SelTextBox("powod", "Tu wpisz powód rozwiązania", false, 200, 3, 300, 50, 510, 50, 0, "");
		}
	}
}
