/*
 * Sets the shared field defaults inherited from ReportBase, then passes them to WARS once for each
 * of five fields: number, employee number, surname, letter date and acquisition date.
 */
using Microsoft.VisualBasic;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWNAGJUBODG : QualaTro.Algor.ReportBase
    {
		
		/// <summary>
		/// The assignments must come first, because every WARS call below reads these fields as
		/// arguments.
		/// </summary>
		public void A99()
		{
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
// dd holds today's date as year-month-day.
dat = Now();
dd = Format(dat, "yyyy-MM-dd");
// prrmm joins rokKal and mcKal, with the month padded to two digits, so a month of 3 gives a "-03"
// ending.
prrmm = rokKal + "-" + PadLeft(mcKal, 2, "0");
// Unlike the other calls, this one passes 1 instead of widocznosc and empty second and third
// names.
WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "numer", "", "", 1, "Numer zaświadczenia", foreColor, backColor1, backColor2, gradientStyle,
 "", equal, lessThen, greaterThen);
WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny", foreColor, backColor1, backColor2, gradientStyle,
 oper, equal, lessThen, greaterThen);
WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "nazwisko", "nazwisko", widocznosc, "Nazwisko", foreColor, backColor1, backColor2, gradientStyle,
 "", equal, lessThen, greaterThen);
WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "datap",
 "", "", widocznosc, "Data pisma", foreColor, backColor1, backColor2, gradientStyle, "=", dd, lessThen, greaterThen);
// Pairs the operator "~*^" with prrmm, whereas datap pairs "=" with dd.
WARS("MonthCalendar", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "data",
 "jubileusz_rec[2]::date::text", "data::date", widocznosc, "Data nabycia", foreColor, backColor1, backColor2, gradientStyle, "~*^", prrmm, lessThen, greaterThen);

		}
    }
}
