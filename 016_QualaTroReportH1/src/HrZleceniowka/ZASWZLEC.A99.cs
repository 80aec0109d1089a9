/*
 * Builds the input form for a certificate report. A99 first sets the shared settings fields
 * (lengths, colours, comparison values), then passes them to a series of WARS calls. Each call
 * describes one input by control type, name, optional per.* column and parameter, visibility,
 * label and comparison value. Two SelTextBox text areas finish the form.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZleceniowka {
public partial class ZASWZLEC: ReportBase {
	public void A99() {
		choiceList = "";
		dropDownStyle = 0;
		maskEdit = "";
		widocznosc = 3;
		varName = "sli";
		fieldName = "indek";
		parName = "kkk";

		// These lengths and colours are passed unchanged to every WARS call below, so changing
		// them affects all seven fields.
		maxLength = 14;
		numLength = 10;
		dotLength = 0;
		foreColor = "0;0;0";
		backColor1 ="230;232;222";
		backColor2 = "237;235;224";
		gradientStyle = 0;
		oper = "";
		equal = "";
		lessThen = "";
		greaterThen = "";
		
		// dd holds the current date as yyyy-MM-dd text, used as the Data pisma calendar's value.
		dat = Now();
		dd = String.Format("{0:yyyy-MM-dd}",dat); 
		
		// numer and pieczec pass visibility 1 instead of widocznosc (3). Only nr_zlec and nazwisko
		// name a per.* column and a parameter.
		WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "numer", "", "", 1, "Numer zaświadczenia", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

		WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_zlec", "per.nr_zlec", "nr_zlec", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
		
		WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

		// The calendar passes 3 in place of dropDownStyle and pairs "=" with dd.
		WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
		
		// The checkbox is the only call that passes the integer 1 in the equal slot.
		WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
		
		// zaklad carries a fixed sentence as its value.
		WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "zaklad", "", "", widocznosc, "Tekst", foreColor, backColor1, backColor2, gradientStyle, "", "Zakład Pracy nie znajduje się w likwidacji ani upadłości.", lessThen, greaterThen);
		
		WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "rodzum", "", "", widocznosc, "Rodzaj umowy Z/z/D/d/M/m/K/R/A/C", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
		
		// Both SelTextBox calls differ only in name, label, the fourth number (50 vs 150) and
		// their default text.
		SelTextBox("cel", "Cel wydania zaświadczenia", false, 200, 3, 300, 50, 510, 50, 0, "Na prośbe zainteresowanego");
		SelTextBox("opis_dod", "Opis dodatkowy", false, 200, 3, 300, 150, 510, 50, 0, " ");
	}
}
 // END OF CLASS
}
