/*
 * Builds this report's input fields: shared default settings are assigned to inherited members,
 * today's date and a year-month value are derived, and five WARS calls each receive a control
 * type, names, caption, operator and default value.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia{
	public partial class ZASWNAGJUB : ReportBase
	{
		  public void A99()
		{
		// Every WARS call below reads these values, so they must be set first.
		choiceList = "";
		dropDownStyle = 0;
		maskEdit = "";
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
		dd = Format(dat,"yyyy-MM-dd");
		// The month is padded to two digits, so month 7 gives year-07.
		prrmm = rokKal+"-"+PadLeft(mcKal,2,"0");

		// Only this field passes a fixed 1 instead of widocznosc.
		WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"numer","","",1,"Numer zaświadczenia",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
		WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nr_prac","nr_prac","nr_prac",widocznosc,"Numer ewidencyjny",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
		WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"nazwisko","nazwisko","nazwisko",widocznosc,"Nazwisko",foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);
		// The "=" operator goes with today's date from dd.
		WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"datap","","",widocznosc,"Data pisma",foreColor,backColor1,backColor2,gradientStyle,"=",dd,lessThen,greaterThen);
		// The "~*^" operator goes with the year-month value prrmm.
		WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"data","data0","data::date",widocznosc,"Data nabycia",foreColor,backColor1,backColor2,gradientStyle,"~*^",prrmm,lessThen,greaterThen);
				 		
		}
	}
}
