/*
 * Sets up the row styles of a report built on ReportBase, plus one step that uses one of them.
 * Init registers four named row styles, p21, p00, p01 and p02, each with eight column definitions
 * made by successive Rtf calls. It then sets margins, first-column separators, row formatting and
 * borders for three of those styles. A02 assigns tp from Tabl and passes the names "SUM", "p02"
 * and "tp" to DTVDru, so it refers to the p02 style that Init registers.
 */
using System.Drawing;
using QualaTro.Algor;


namespace QualaTro.Report.F1.WelvoMex
{
	public partial class ZALROZBUT : ReportBase
	{

		public void A02()
		{
			// tp is assigned before DTVDru receives its name, and lp is reset to 0 only after that
			// call.
			tp = Tabl(-1, -1, -1, -1, 1, 2, 3);
			DTVDru("SUM", "p02", "tp");
			lp = 0;
		}

		public override void Init()
		{
			// Each style gets eight Rtf calls in a row. For p21 all columns are bold black Arial9
			// on white, with the first column left-aligned and the other seven centred.
			Rtf("p21", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "18X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 differs from the other styles: it uses red Arial8, is bold only from its fourth
			// column on, and gives its last three columns default alignment. Its first and seventh
			// column strings are "12X" and "14X" where the other styles use "11X" and "13X". No
			// separator, row-format or border call below names p00.
			Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "14X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "18X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "15X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "14X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "13X", Fonts.Arial8, Alignment.Default, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p01 and p02 share the same column strings. Their sixth and seventh columns take a
			// right-aligned numeric pattern with a positive section, a negative section and an
			// empty zero section.
			Rtf("p01", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "14X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "9X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "18X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Unlike p01, which is bold in every column, p02 is bold only in columns five to seven
			// and right-aligns column five.
			Rtf("p02", "11X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "14X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "9X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "18X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00;}", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "13X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			MarginesInit(2, 0, 0, 2);
			// The first-column separator is set to false for p21, p01 and p02 alike.
			SeparatorBeforeFirstColumn("p21", false);
			SeparatorBeforeFirstColumn("p01", false);
			SeparatorBeforeFirstColumn("p02", false);
			// p21 passes 2 as its second FormatRow argument where p01 and p02 pass 4; every other
			// FormatRow argument is the same for all three.
			FormatRow("p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p21", 1, 8, 0, 3, KnownColor.Black);
			BottomBorder("p21", 1, 8, 0, 3, 0, KnownColor.Black);
			FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 1, 8, 0, 3, KnownColor.Black);
			BottomBorder("p01", 1, 8, 0, 3, 0, KnownColor.Black);
			FormatRow("p02", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			// p02's top and bottom borders take 5 and 7 where p21 and p01 take 1 and 8; the
			// remaining border arguments are unchanged.
			TopBorder("p02", 5, 7, 0, 3, KnownColor.Black);
			BottomBorder("p02", 5, 7, 0, 3, 0, KnownColor.Black);
		}

	}

}
