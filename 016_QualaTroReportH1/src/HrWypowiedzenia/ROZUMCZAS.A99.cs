/*
 * A99 fills a set of shared instance fields with default settings and then calls WARS nine times,
 * once per entry, passing a control kind ("TextBox", "MonthCalendar", "ComboBox" or "CheckBox"),
 * the shared defaults, names or expressions, a visibility number and a caption. The WARS calls
 * read these fields as arguments, so the assignments must come first.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
	public partial class ROZUMCZAS : ReportBase
	{
		public void A99()
		{
			this.choiceList = "";
			this.dropDownStyle = 0;
			this.maskEdit = "";
			this.widocznosc = 3;
			this.varName = "sli";
			this.fieldName = "indek";
			this.parName = "kkk";
			this.maxLength = 14;
			this.numLength = 10;
			this.dotLength = 0;
			this.foreColor = "0;0;0";
			this.backColor1 = "230;232;222";
			this.backColor2 = "237;235;224";
			this.gradientStyle = 0;
			this.oper = "";
			this.equal = "";
			this.lessThen = "";
			this.greaterThen = "";
			// Query with two columns, id as v and nazwa as k, sorted by nazwa; it is passed only
			// to the "Stanowisko" ComboBox, in the argument slot where the other calls pass the
			// empty choiceList.
			this.st = "select distinct id as v, nazwa as k from ka_stanowiska order by nazwa";
			this.dat = Now();
			// The current time as year-month-day text, which both MonthCalendar calls pass as
			// their equal value.
			this.dd = Format(this.dat, "yyyy-MM-dd");
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nr_prac", "per.nr_prac", "nr_prac", this.widocznosc, "Numer ewidencyjny", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nazwisko", "per.nazwisko", "nazwisko", this.widocznosc, "Nazwisko", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			// Unlike the shared defaults, both date entries pass 3 for the drop-down style and an
			// operator of "=" with the date from dd.
			this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "data_z", "", "", this.widocznosc, "Data zrealizowania", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", this.dd, this.lessThen, this.greaterThen);
			this.WARS("MonthCalendar", this.maxLength, this.numLength, this.dotLength, this.choiceList, 3, this.maskEdit, "datap", "", "", this.widocznosc, "Data pisma", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", this.dd, this.lessThen, this.greaterThen);
			// Passes 1 in place of both the shared drop-down style and the shared visibility of 3.
			this.WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, 1, this.maskEdit, "mp.prdz2", "mp.prdz2", "mp.prdz2", 1, "Miejsce pracy - aktualne", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, this.st, this.dropDownStyle, this.maskEdit, "st.id", "st.id", "st.id", 1, "Stanowisko", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, this.oper, this.equal, this.lessThen, this.greaterThen);
			// The choices are two literal rows built in the query itself, 'N' and 'E', not read
			// from a table.
			this.WARS("ComboBox", this.maxLength, this.numLength, this.dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, this.maskEdit, "sort", "", "", 1, "Sort danych", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
			// Both CheckBox calls pass "=" with the integer 1 in the slot where the other calls
			// pass the empty equal string.
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", 1, this.lessThen, this.greaterThen);
			this.WARS("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "aktywne", "", "", 1, "Pominąć osoby zwolnione T/N?", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", 1, this.lessThen, this.greaterThen);
		}
	}
}
