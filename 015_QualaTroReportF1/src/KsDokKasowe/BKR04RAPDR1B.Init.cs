/*
 * Sets up the layout of the BKR04RAPDR1B report, and this part of the partial class holds only the
 * Init override. Init first registers column entries for each row key through Rtf, then sets
 * margins and scaling, and turns off the separator before the first column for nine rows. It then
 * applies FormatRow to six rows and draws top and bottom borders for p01 to p04. Every row key
 * named after the Rtf block is one that the Rtf block defines, and the method returns nothing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
public partial class BKR04RAPDR1B : ReportBase
	{

		/// <summary>
		/// The calls run in a fixed order: entries for all twelve row keys (p00 to p04, n01 to n03,
		/// m01 to m04) come first, then the row-level settings that name those keys.
		/// </summary>
		public override void Init()
			{
// rows formatting and definitions
			Rtf("p00", "3X",  Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// The p00 calls, here and just above, are the only ones whose first two colour
			// arguments are Red rather than Black, and all five use Arial10 with MiddleRight.
			Rtf("p00", "18X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "22X", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// This numeric pattern differs from the one p03 and p04 pass in their fourth call, so
			// the rows do not share one number format.
			Rtf("p00", "###### ### ###.##", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "15X", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p00 to p04, n02 and n03 each receive five Rtf calls; n01, m02, m03 and m04 receive
			// two, and m01 three.
			Rtf("p01", "3X",  Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "19X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The two 19X calls for p01 are identical, so both entries get the same settings.
			Rtf("p01", "19X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "14X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "15X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X",  Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 differs from p01 only in its first three calls: TopRight for the first, and
			// MiddleRight with false then true for the 19X pair.
			Rtf("p02", "19X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "19X", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "14X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "15X", Fonts.Arial10, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X",  Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03 is the only row whose codes end in Z, and n01's 59Y is the only code ending in
			// Y.
			Rtf("p03", "20Z", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "23Z", Fonts.Arial10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "###### ### ##0.00", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "15X", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X",  Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "17X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This is the only entry in the p rows that uses Fonts.Arial10Bold.
			Rtf("p04", "17X", Fonts.Arial10Bold, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "###### ### ##0.00", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "15X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n01", "8X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n01", "59Y", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n02", "15X", Fonts.Arial10, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n02", "14X", Fonts.Arial10, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n02", "12X", Fonts.Arial10, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// n02 and n03 match call for call except here, where n02's fourth entry is BottomRight
			// and n03's is TopRight.
			Rtf("n02", "20X", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n02", "14X", Fonts.Arial10, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n03", "15X", Fonts.Arial10, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n03", "14X", Fonts.Arial10, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n03", "12X", Fonts.Arial10, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n03", "20X", Fonts.Arial10, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n03", "14X", Fonts.Arial10, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m01", "36X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m01", "19X", Fonts.Arial10, Alignment.TopRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m01", "17X", Fonts.Arial10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// m02 to m04 switch to the Arial11 fonts, while every earlier row uses Arial10 or
			// Arial10Bold.
			Rtf("m02", "28X", Fonts.Arial11, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m02", "38X", Fonts.Arial11, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m03", "28X", Fonts.Arial11, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The last entries of m03 and m04 are the only left-aligned settings in the method.
			Rtf("m03", "37X", Fonts.Arial11Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m04", "18X", Fonts.Arial11Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m04", "37X", Fonts.Arial11Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

//      rows margins formatting
			MarginesInit(3, 1, 5, 2);

//      rows scaling
			Skala(100, 100);

//      rows border formats
			SeparatorBeforeFirstColumn("p00", false);
			// SeparatorBeforeFirstColumn is called with false for nine keys, counting p00 just
			// above; p01, p02 and p03 get no such call.
			SeparatorBeforeFirstColumn("p04", false);
			SeparatorBeforeFirstColumn("n01", false);
			SeparatorBeforeFirstColumn("n02", false);
			SeparatorBeforeFirstColumn("n03", false);
			SeparatorBeforeFirstColumn("m01", false);
			SeparatorBeforeFirstColumn("m02", false);
			SeparatorBeforeFirstColumn("m03", false);
			SeparatorBeforeFirstColumn("m04", false);

//      columns formating
			FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// p01, just above, through p04 get identical FormatRow arguments with 4 as the first
			// number, while n01 and n02 pass zeros for every number; p00, n03 and the m rows get
			// no FormatRow call.
			FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("n01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("n02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);

//      top and bottom borders
			TopBorder("p01", 1, 5, 1, 2, KnownColor.Black);
			// Each of p01 to p04 gets a TopBorder and a BottomBorder with the same first four
			// numbers, and the BottomBorder adds a zero before the colour, as for p01 here.
			BottomBorder("p01", 1, 5, 1, 2, 0, KnownColor.Black);
			TopBorder("p02", 0, 1, 1, 2, KnownColor.Black);
			BottomBorder("p02", 0, 1, 1, 2, 0, KnownColor.Black);
			TopBorder("p03", 0, 5, 0, 2, KnownColor.Black);
			BottomBorder("p03", 0, 5, 0, 2, 0, KnownColor.Black);
			// p04's borders are the only pair starting from 3, and no row outside p01 to p04
			// receives border calls.
			TopBorder("p04", 3, 4, 0, 2, KnownColor.Black);
			BottomBorder("p04", 3, 4, 0, 2, 0, KnownColor.Black);
			}

		}
}
