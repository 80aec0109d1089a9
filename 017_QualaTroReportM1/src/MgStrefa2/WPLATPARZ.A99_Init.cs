/*
 * Configures a report class: A99 fills a set of inherited input-field settings and registers two
 * controls through WARS, and Init lays out row templates. Init first registers entries per row key
 * through Rtf, three for each x-row and six for each p-row. It then applies FormatRow, TopBorder,
 * BottomBorder and SeparatorBeforeFirstColumn calls to a subset of those keys. The keys are plain
 * strings repeated across all these calls, so renaming a row means changing every call that uses
 * it.
 */
using System.Drawing;
using QualaTro.Algor;
using Sd = System.Drawing.KnownColor;
using Fi = System.Drawing.FontStyle;
namespace QualaTro.Report.M1.MgStrefa2 {
	public partial class WPLATPARZ : ReportBase {
		/// <summary>
		/// The fields are assigned before the WARS calls because those calls read them as arguments
		/// at call time; reassigning a field after a call does not change what that call already
		/// received.
		/// </summary>
		new public void A99() {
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
			// Compared with the call below, this one passes literals where that one passes
			// choiceList, dropDownStyle, widocznosc and oper. Here they are an SQL union yielding
			// three rows of columns v and k ('P', 'R', 'K' with their labels), then 1, 1 and an
			// empty string.
			WARS("ComboBox", maxLength, numLength, dotLength, "select 'P' as v, 'Parkomat' as k union select 'R' as v, 'Różnica' as k union select 'K' as v, 'Kwota' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
			// Both calls read the same length, mask and colour fields, so changing maxLength,
			// numLength or any colour above affects both controls.
			WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "parkomat", "parkomat", "parkomat", widocznosc, "Parkomat", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
			ComboRokMc(true);
			ComboRokMc2(true);
		}
		public override void Init() {
			// Each x-row key gets three entries with the same Tahoma font and DarkSlateGray
			// colours. Only the alignments and the boolean argument differ between rows, and the
			// boolean is false only for the x04 entries.
			Rtf("x00", "37X", Fonts.Tahoma10, Alignment.MiddleCenter, true, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x00", "5X", Fonts.Tahoma10, Alignment.MiddleCenter, true, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x00", "43X", Fonts.Tahoma10, Alignment.MiddleCenter, true, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x01", "37X", Fonts.Tahoma10, Alignment.BottomCenter, true, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x01", "5X", Fonts.Tahoma10, Alignment.BottomCenter, true, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x01", "43X", Fonts.Tahoma10, Alignment.BottomCenter, true, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x02", "37X", Fonts.Tahoma10, Alignment.TopCenter, true, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x02", "5X", Fonts.Tahoma10, Alignment.BottomCenter, true, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x02", "43X", Fonts.Tahoma10, Alignment.MiddleCenter, true, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x03", "37X", Fonts.Tahoma10, Alignment.TopCenter, true, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x03", "5X", Fonts.Tahoma10, Alignment.BottomCenter, true, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x03", "43X", Fonts.Tahoma10, Alignment.TopCenter, true, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x04", "37X", Fonts.Tahoma10, Alignment.TopCenter, false, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x04", "5X", Fonts.Tahoma10, Alignment.MiddleCenter, false, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			Rtf("x04", "43X", Fonts.Tahoma10, Alignment.MiddleCenter, false, Sd.DarkSlateGray, Sd.DarkSlateGray, Sd.White);
			// Each p-row key gets six entries: three width codes followed by three copies of one
			// numeric pattern. p00 differs from p01 only in using red instead of black for both
			// colour arguments.
			Rtf("p00", "3X", Fonts.CourierNew8, Alignment.MiddleCenter, true, Sd.Red, Sd.Red, Sd.White);
			Rtf("p00", "6X", Fonts.CourierNew8, Alignment.MiddleCenter, true, Sd.Red, Sd.Red, Sd.White);
			Rtf("p00", "26Y", Fonts.CourierNew8, Alignment.MiddleCenter, true, Sd.Red, Sd.Red, Sd.White);
			Rtf("p00", "#### ### ##0.00", Fonts.CourierNew8, Alignment.TopCenter, true, Sd.Red, Sd.Red, Sd.White);
			Rtf("p00", "#### ### ##0.00", Fonts.CourierNew8, Alignment.TopCenter, true, Sd.Red, Sd.Red, Sd.White);
			Rtf("p00", "#### ### ##0.00", Fonts.CourierNew8, Alignment.TopCenter, true, Sd.Red, Sd.Red, Sd.White);
			Rtf("p01", "3X", Fonts.CourierNew8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p01", "6X", Fonts.CourierNew8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p01", "26Y", Fonts.CourierNew8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p01", "#### ### ##0.00", Fonts.CourierNew8, Alignment.TopCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p01", "#### ### ##0.00", Fonts.CourierNew8, Alignment.TopCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p01", "#### ### ##0.00", Fonts.CourierNew8, Alignment.TopCenter, true, Sd.Black, Sd.Black, Sd.White);
			// P01 differs from p01 only in the case of its first letter and has identical Rtf
			// entries. Only the FormatRow and border calls below give the two keys different
			// arguments.
			Rtf("P01", "3X", Fonts.CourierNew8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("P01", "6X", Fonts.CourierNew8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("P01", "26Y", Fonts.CourierNew8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("P01", "#### ### ##0.00", Fonts.CourierNew8, Alignment.TopCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("P01", "#### ### ##0.00", Fonts.CourierNew8, Alignment.TopCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("P01", "#### ### ##0.00", Fonts.CourierNew8, Alignment.TopCenter, true, Sd.Black, Sd.Black, Sd.White);
			// p02 switches to the bold Courier font. Its first entry is the only p-row entry with
			// the boolean argument false, and its third uses TopCenter where the other Courier
			// p-rows use MiddleCenter.
			Rtf("p02", "3X", Fonts.CourierNew8Bold, Alignment.MiddleCenter, false, Sd.Black, Sd.Black, Sd.White);
			Rtf("p02", "6X", Fonts.CourierNew8Bold, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p02", "26Y", Fonts.CourierNew8Bold, Alignment.TopCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p02", "#### ### ##0.00", Fonts.CourierNew8Bold, Alignment.TopCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p02", "#### ### ##0.00", Fonts.CourierNew8Bold, Alignment.TopCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p02", "#### ### ##0.00", Fonts.CourierNew8Bold, Alignment.TopCenter, true, Sd.Black, Sd.Black, Sd.White);
			// p21 and p22 have identical entries: Arial, all MiddleCenter, and 26X followed by
			// three 15X codes in place of 26Y and the numeric patterns. They differ only in the
			// first FormatRow argument below.
			Rtf("p21", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p21", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p21", "26X", Fonts.Arial8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p21", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p21", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p21", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p22", "3X", Fonts.Arial8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p22", "6X", Fonts.Arial8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p22", "26X", Fonts.Arial8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p22", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p22", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			Rtf("p22", "15X", Fonts.Arial8, Alignment.MiddleCenter, true, Sd.Black, Sd.Black, Sd.White);
			// Formatting begins only after every key has been registered above. No FormatRow,
			// border or separator call here refers to x00 or p00.
			SeparatorBeforeFirstColumn("x04", false);
			// x01 and x04 get bottom borders with the same arguments, and only x01 gets a top
			// border. x02 and x03 share identical FormatRow arguments.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, Sd.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, Sd.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, Sd.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, Sd.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, Sd.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, Sd.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, Sd.DarkSlateGray);
			SeparatorBeforeFirstColumn("p02", false);
			// The p-rows differ here only in their numbers. P01 ends its FormatRow and border
			// arguments with 2 where p01, p02, p21 and p22 use 5, and p02 alone passes 2 as the
			// first border argument while sharing p01's FormatRow arguments.
			FormatRow("p01", 1, 0, 0, 5, 5, Fonts.CourierNew12, Sd.Black);
			FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, Sd.Black);
			TopBorder("p01", 0, 6, 0, 5, Sd.Black);
			BottomBorder("p01", 0, 6, 0, 5, 0, Sd.Black);
			TopBorder("P01", 0, 6, 0, 2, Sd.Black);
			BottomBorder("P01", 0, 6, 0, 2, 0, Sd.Black);
			FormatRow("p02", 1, 0, 0, 5, 5, Fonts.CourierNew12, Sd.Black);
			TopBorder("p02", 2, 6, 0, 5, Sd.Black);
			BottomBorder("p02", 2, 6, 0, 5, 0, Sd.Black);
			FormatRow("p21", 2, 0, 0, 0, 5, Fonts.CourierNew12, Sd.Black);
			TopBorder("p21", 0, 6, 0, 5, Sd.Black);
			BottomBorder("p21", 0, 6, 0, 5, 0, Sd.Black);
			FormatRow("p22", 1, 0, 0, 0, 5, Fonts.CourierNew12, Sd.Black);
			TopBorder("p22", 0, 6, 0, 5, Sd.Black);
			BottomBorder("p22", 0, 6, 0, 5, 0, Sd.Black);
		}
	}
}
