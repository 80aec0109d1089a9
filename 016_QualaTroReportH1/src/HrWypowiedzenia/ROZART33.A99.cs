/*
 * Builds a report's list of input controls. A99 first sets shared fields of the class to default
 * settings, then calls WARS once per control, ten times in order. Where a control differs from the
 * defaults, the call passes a literal in that argument's place. Because the defaults live in
 * shared fields, changing one before a call affects every later call that passes that field
 * unchanged.
 */
using System.Resources;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrWypowiedzenia
{
	public partial class ROZART33 : ReportBase
	{
		public void A99()
		{
			// These defaults are passed to most WARS calls below. A call can override any of them
			// by passing a literal instead, as the ComboBox, MonthCalendar and CheckBox calls do.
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

			// dd is passed as the equal argument of both MonthCalendar calls, so both receive
			// today's date as yyyy-MM-dd text.
			dat = Now();
			dd = Format(dat, "yyyy-MM-dd");
			
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// Each of the four union branches uses the same text for v and k. The order by k
			// therefore sorts the options by that text, not by length of period.
			czas = "\r\n            \t\tselect 'dwutygodniowego' as v, 'dwutygodniowego' as k\r\n            \t\tunion\r\n            \t\tselect 'jednomiesięcznego' as v, 'jednomiesięcznego' as k\r\n            \t\tunion\r\n            \t\tselect 'dwumiesięcznego' as v, 'dwumiesięcznego' as k\r\n            \t\tunion\r\n            \t\tselect 'trzymiesięcznego' as v, 'trzymiesięcznego' as k\r\n            \t\torder by k\r\n            \t\t ";
			// This call passes the czas query as the choice list, 1 as drop-down style, its own
			// second colour, and empty field and parameter names.
			WARS("ComboBox", maxLength, numLength, dotLength, czas, 1, maskEdit, "okres", "", "", widocznosc, "Okres wypowiedzenia", foreColor, "255;119;81", backColor2, gradientStyle, "", "", lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "punkt_u", "", "", widocznosc, "Punkt umowy o pracę", foreColor, backColor1, backColor2, gradientStyle, "", "", lessThen, greaterThen);
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "data", "", "", widocznosc, "Data rozwiązania", foreColor, backColor1, backColor2, gradientStyle, "", dd, lessThen, greaterThen);
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
			// This control uses visibility 1 instead of widocznosc, and its query returns N or E
			// as values.
			WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// The three check boxes pass the number 1 as equal, where the other calls pass a
			// string.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "tytul", "", "", 1, "Drukować tytuł pisma", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "aktywne", "", "", 1, "Pominąć osoby zwolnione T/N?", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
		}
	}
}
