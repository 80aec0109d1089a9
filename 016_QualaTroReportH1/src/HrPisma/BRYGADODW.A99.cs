/*
 * Sets a group of shared field values on the report, then calls WARS eight times, once per input.
 * Each call passes the control kind, field name, label, colours and an optional operator with its
 * default value. The shared fields are read as arguments, so they must be assigned before the
 * calls, and some calls override them with literals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma {
	public partial class BRYGADODW : ReportBase {
		public void A99() {
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			// Most entries pass this 3 as their visibility value, while the number, sort and
			// check-box entries pass a literal 1 instead.
			widocznosc = 3;
			varName = "sli";
			fieldName = "indek";
			parName = "kkk";
			maxLength = 200;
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
			dat = Now();
			// Both date pickers get this year-month-day text as their default, paired with the "="
			// operator.
			dd = Format(dat, "yyyy-MM-dd");
			WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "numer", "", "", 1, "Numer skierowania", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			// Like the other date picker, this passes 3 for dropDownStyle, and like the next entry
			// it replaces backColor1 with "255;119;81".
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "data_p", "", "", widocznosc, "Data odebrania dodatku", foreColor, "255;119;81", backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
			WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "procent_d", "", "", widocznosc, "Procent dodatku", foreColor, "255;119;81", backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
			// The choice list is a query that yields two rows, value 'N' or 'E' each with its
			// display text.
			WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// The default here is the integer 1 rather than text.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "aktywne", "", "", 1, "Pominąć osoby zwolnione T/N?", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
		}
	}
}
