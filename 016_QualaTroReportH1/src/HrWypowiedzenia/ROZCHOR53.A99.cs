/*
 * Builds the parameter form for this report: A99 sets a group of inherited fields to shared
 * default settings, then calls WARS once per control with those fields plus that control's kind,
 * name, label and default operator and value. The fields must be set before the calls, because the
 * calls read them as arguments.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
	public partial class ROZCHOR53 : ReportBase
	{
		public
		void A99()
		{
			// These inherited fields act as shared defaults; a call overrides one only by passing
			// its own argument instead, as the version field does with its choice list and
			// foreground color.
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

			// Today's date in year-month-day form becomes the default value of both calendar
			// controls.
			dat = Now();
			dd = Format(dat, "yyyy-MM-dd");
			WARS("TextBox", maxLength, numLength, dotLength,
				 choiceList, dropDownStyle, maskEdit, "nr_prac",
				 "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny",
				 foreColor, backColor1, backColor2, gradientStyle, oper,
				 equal, lessThen, greaterThen);
			// The literal empty operator here matches oper's current value, so this call differs
			// from the first only in name, source column and label.
			WARS("TextBox", maxLength, numLength, dotLength,
				 choiceList, dropDownStyle, maskEdit, "nazwisko",
				 "per.nazwisko", "nazwisko", widocznosc, "Nazwisko",
				 foreColor, backColor1, backColor2, gradientStyle, "", equal,
				 lessThen, greaterThen);
			// Two-row query with value column v and display column k, used as the version field's
			// choice list.
			punkt = @"
            		select 'a' as v, 'Punkt 1a' as k
            		union
            		select 'b' as v, 'Punkt 1b' as k
            		order by k
            		 ";
			WARS("TextBox", maxLength, numLength, dotLength, punkt, dropDownStyle,
				 maskEdit, "wersja", "", "", widocznosc, "Wersja punktu 1",
				 foreColor, "255;119;81", backColor2, gradientStyle, "", "",
				 lessThen, greaterThen);
			// Both calendars pass 3 instead of dropDownStyle, and '=' with today's date.
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3,
				 maskEdit, "data", "", "", widocznosc, "Data rozwiązania",
				 foreColor, backColor1, backColor2, gradientStyle, "=", dd,
				 lessThen, greaterThen);
			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3,
				 maskEdit, "datap", "", "", widocznosc, "Data pisma",
				 foreColor, backColor1, backColor2, gradientStyle, "=", dd,
				 lessThen, greaterThen);
			// The sort choice offers N or E and passes visibility 1 instead of widocznosc, which
			// is 3.
			WARS("ComboBox", maxLength, numLength, dotLength, @"select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k"
				 , 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor,
				 backColor1, backColor2, gradientStyle, "", equal, lessThen,
				 greaterThen);
			// Each checkbox passes '=' with 1 as its default value.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList,dropDownStyle,
				 maskEdit, "tytul", "", "", 1, "Drukować tytuł pisma",
				 foreColor, backColor1, backColor2, gradientStyle, "=", 1,
				 lessThen, greaterThen);
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle,
				 maskEdit, "pieczec", "", "", 1, "Drukować pieczątke",
				 foreColor, backColor1, backColor2, gradientStyle, "=", 1,
				 lessThen, greaterThen);
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList,dropDownStyle,
				 maskEdit, "aktywne", "", "", 1, "Pominąć osoby zwolnione T/N?",
				 foreColor, backColor1, backColor2, gradientStyle, "=", 1,
				 lessThen, greaterThen);
		}
	}
}
