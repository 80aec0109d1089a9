/*
 * Sets up the layout of one report. Init first registers styles for five row keys, each under the
 * same three keys 35X, 5X and 37X. It then calls MarginesInit, Orientacja and Skala, and adds row
 * formatting and borders for four of the row keys, leaving x00 with only its style entries.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.MgObrotyMg
{
	public partial class MGOBROTYX : ReportBase
	{
		public override void Init()
		{
			// Row types
			Rtf("x00", "35X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "37X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			
			// x01 is left-aligned under all three keys, while x00 above is centered throughout.
			Rtf("x01", "35X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "37X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			// x02 and x03 match except under 37X, which is centered here and right-aligned for
			// x03.
			Rtf("x02", "35X", Fonts.Arial10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "37X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			Rtf("x03", "35X", Fonts.Arial10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.Arial10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			// x04 is the one row key registered with false for the flag; every other entry passes
			// true.
			Rtf("x04", "35X", Fonts.Arial10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.Arial10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "37X", Fonts.Arial10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			MarginesInit(1, 5, 5, 2);
			Orientacja(true);
			Skala(100, 100);

			SeparatorBeforeFirstColumn("x04", false);
			// x01 and x04 pass nonzero first and fifth values to FormatRow where x02 and x03 pass
			// zero, and only x01 also gets a TopBorder call.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			
			// Uses the same arguments as the x01 bottom border.
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
		}
	}
}
