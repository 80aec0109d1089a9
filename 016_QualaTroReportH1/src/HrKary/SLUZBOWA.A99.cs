/*
 * Builds the input form for a report by declaring its controls in order. The shared fields are set
 * first and then passed into each WARS call, while per-control values such as control type, name,
 * label and default are given inline. There are two text boxes, two calendars defaulting to today,
 * a sort combo box and two check boxes. A free-text field is added last through SelTextBox.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrKary
{
	public partial class SLUZBOWA : ReportBase
	{
		public void A99()
		{
			// These fields feed every WARS call below, so they must be assigned before the first
			// call.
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

			// dd is today's date as year-month-day text, and the "=" operator makes it the default
			// value of both calendars.
			dat = Now();
			dd = Format(dat, "yyyy-MM-dd");
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "per.nr_prac", "nr_prac",
			   widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko",
			   widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "data", "", "",
			   widocznosc, "Data przewinienia", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);

			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "",
			   widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);

			// The choices come from a SQL union returning two v/k rows, N and E; here 1 replaces
			// the shared visibility of 3 and the drop-down style of 0.
			WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k",
			   1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

			// Both check boxes start at 1 under "=".
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 1,
			   "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);

			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "aktywne", "", "", 1,
			   "Pominąć osoby zwolnione T/N?", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);

			// SelTextBox takes none of the shared fields set above.
			SelTextBox("opis", "Tu wpisz rodzaj przewinienia", false, 200, 3, 300, 50, 510, 50, 0, "");

		}


	}
}
