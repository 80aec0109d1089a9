/*
 * Prints a summary block of report rows through DruP and sets up an input definition through WARS
 * and the year/month combos. Both methods work by assigning inherited fields such as maska,
 * maskEdit and backColor1 before their calls.
 */
namespace QualaTro.Report.M1.MgStrefa
{
	using RuntimeBinder = Microsoft.CSharp.RuntimeBinder;

	using System.Runtime.CompilerServices;

	using QualaTro.Algor;
	public partial class MGSTREFAAB : ReportBase
	{
		public void A03()
		{
			DruP(new string[] { "p03", "", "", "", "", "" });
			DruP(new string[] { "p03", "", "", "", "", "" });
			// Each mask has three sections (positive, negative, zero), so negatives get a leading
			// minus.
			maska = "####### ### ##0.;-####### ### ##0.;0.";
			maska1 = "####### ### ##0.00;-####### ### ##0.00;0.00";
			// rozpiska
			DruP(new string[] { "p21", "Łącznie abonamenty", "", "", "", "" });
			// t3[9] is added into both of the last two values.
			DruP("p01", "dzienne, tygodniowe i miesięczne ", t3[5], "", t3[7] + t3[9], t3[8] + t3[9]);
		}
		//############################################################
		public void A99()
		{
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
			// The fields assigned above are passed as arguments here, and are overwritten on each
			// call.
			WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wart2hide", "", "", 1, "Kolumna wartości z rabatem", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			ComboRokMc(true);
			ComboRokMc2(true);
		}
	}
}
