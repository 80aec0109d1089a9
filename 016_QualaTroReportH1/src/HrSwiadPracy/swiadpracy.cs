/*
 * Builds the parameter form for a report: A99 sets shared fields to default values, then calls
 * WARS once per input control, passing those shared values along with that control's own name,
 * column, label, operator and default. The calls reuse the same fields, so the defaults must be
 * assigned before the first WARS call. One extra text box is added only for certain firm
 * identifiers, and ComboRokMc(true) runs last.
 */
namespace QualaTro.Report.H1.HrSwiadPracy
{

	public partial class SWIADPRACY : Eden.Algor.ReportBase
	{
		public void A99()
		{
			// Every WARS call below reads these shared defaults; a call that needs something else
			// passes a literal instead, such as 3 for dropDownStyle or 1 in place of widocznosc.
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			widocznosc = 3;
			varName = "sli";
			fieldName = "indek";
			parName = "kkk";
			maxLength = 150;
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

			idf = IdFirm();
			dat = Now();
			// dd holds today's date as year-month-day text and becomes the default value of the
			// letter date control.
			dd = Format(dat, "yyyy-MM-dd");

			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
				 "nr_prac","per.nr_prac", "nr_prac",widocznosc, "Numer ewidencyjny",
				 foreColor, backColor1, backColor2, gradientStyle, oper,
				 equal, lessThen, greaterThen);

			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
				 "nazwisko","per.nazwisko",  "nazwisko",  widocznosc, "Nazwisko",
				 foreColor, backColor1, backColor2, gradientStyle, "",
				 equal, lessThen, greaterThen);

			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
				 "imie","per.imie", "imie",widocznosc, "Imię",
				 foreColor, backColor1, backColor2, gradientStyle, "",
				 equal, lessThen, greaterThen);

			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
				 "d_end","um.d_end","d_end", widocznosc, "Data zwolnienia",
				 foreColor, backColor1, backColor2, gradientStyle, "",
				 equal, lessThen, greaterThen);

			WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit,
				 "datap", "", "", widocznosc, "Data pisma",
				 foreColor, backColor1, backColor2, gradientStyle, "=",
				 dd, lessThen, greaterThen);

			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
				"pieczec", "", "", 1, "Drukować pieczątke",
				foreColor, backColor1, backColor2, gradientStyle, "=",
				1, lessThen, greaterThen);

			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
				 "warszczeg", "", "", widocznosc, "Warunki szczególne ",
				 foreColor, backColor1, backColor2, gradientStyle, oper,
				 equal, lessThen, greaterThen);

			// The choice list is a SQL union returning two rows, each with a value K or D and its
			// caption.
			WARS("ComboBox", maxLength, numLength, dotLength, "select 'K' as v,'Korekta' as k union " +
			 " select 'D' as v,'Duplikat' as k", dropDownStyle, maskEdit,
			 "rodzaj_w", "", "", widocznosc, "Rodzaj wydruku świadectwa",
			 foreColor, backColor1, backColor2, gradientStyle, oper,
			 equal, lessThen, greaterThen);


			
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
				 "zalacznik", "", "", widocznosc, "Czy okresy nieskładkowe drukować osobno?",
				 foreColor, backColor1, backColor2, gradientStyle, "=",
				0, lessThen, greaterThen);
		

			// pkt4dni is cleared for every firm, so it is empty even when its text box is not
			// added.
			pkt4dni = ""; 
			// The comma-separated list comes first and idf second.
			if (Contains("MNT,FAC", idf))
			{
				
				WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
					"pkt4dni", "", "", widocznosc, "Punkt 4 - dni niezdolności do pracy",
					foreColor, backColor1, backColor2, gradientStyle, oper,
					equal, lessThen, greaterThen);
			}

			ComboRokMc(true);
		}
	}

}
