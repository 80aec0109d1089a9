/*
 * Builds the input parameters of a report form. It sets shared fields once and then calls WARS
 * once per control, passing the control kind, lengths, choice query, names, visibility, label,
 * colors and comparison values. Calls that need other values pass them inline instead of the
 * shared fields.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODPOSMIERT : ReportBase
    {
        public void A99()
        {
			// These fields are the defaults reused by every WARS call below; none of them is
			// reassigned between calls.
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
			// The current date, formatted as yyyy-MM-dd, is passed with "=" in the "datap" call.
			dat = Now();
			dd = Format(dat, "yyyy-MM-dd");
			WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			WARS(this, "TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// This is a three-row query with keys 1 to 3, ordered by k. It goes in the choice-list
			// position of the "wysokosc" call in place of the empty choiceList.
			il_mc = @"
            		select 'jednomiesięcznego' as v, '1' as k
            		union
            		select 'dwumiesięcznego' as v, '2' as k
            		union
            		select 'trzymiesięcznego' as v, '3' as k
            		order by k
            		 ";
			// Passes its own color instead of backColor1, and empty strings for oper and equal.
			WARS(this, "TextBox", maxLength, numLength, dotLength, il_mc, dropDownStyle, maskEdit, "wysokosc", "", "", widocznosc, "Za ile miesięcy odprawa", foreColor, "255;119;81", backColor2, gradientStyle, "", "", lessThen, greaterThen);
			WARS(this, "MonthCalendar", maxLength, numLength, dotLength, choiceList, 3, maskEdit, "datap", "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
			// Passes an inline two-row query, dropDownStyle 1 and visibility 1 instead of the
			// shared defaults.
			WARS(this, "ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// Passes "P" in the equal position.
			WARS(this, "ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'P' as k, 'Aktywni' as o union select 'A' as v, 'A' as k, 'Archiwum' as o", dropDownStyle, maskEdit, "prac", "prac", "prac", 1, "Status pracownika P Aktywni/A Archiwum", foreColor, backColor1, backColor2, gradientStyle, "", "P", lessThen, greaterThen);
			// Passes "=" and the integer 1 in the oper and equal positions.
			WARS(this, "CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "pieczec", "", "", 1, "Drukować pieczątke", foreColor, backColor1, backColor2, gradientStyle, "=", 1, lessThen, greaterThen);
		}
	}
}
