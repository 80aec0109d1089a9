/*
 * Sets up a report's layout. The first block makes ordered Rtf calls for each row key. Each call
 * gives a width-and-type code or numeric mask, a font, an alignment and a flag. Then it applies a
 * scale, first-column separator flags, row formatting and top and bottom borders. The row keys
 * fall into p, n and m groups, and every later setting refers only to keys declared in that first
 * block.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
	public partial class SR03KP : ReportBase
	{

		public override void Init()
		{
			// Row p00 mixes width codes with an amount mask ending in ###.##, whereas p03 and p04
			// use masks ending in 0.00, so editing one amount layout does not change the others.
			Rtf("p00", "4X", Fonts.Arial10, Alignment.Left, false);
			Rtf("p00", "18X", Fonts.Arial10, Alignment.Left, false);
			Rtf("p00", "28X", Fonts.Arial10, Alignment.Left, true);
			Rtf("p00", "###### ### ###.##", Fonts.Arial10, Alignment.Left, true);
			Rtf("p00", "15X", Fonts.Arial10, Alignment.Left, true);
			Rtf("p01", "3X", Fonts.Arial10, Alignment.Left, true);
			Rtf("p01", "19X", Fonts.Arial10, Alignment.Right, true);
			Rtf("p01", "25X", Fonts.Arial10, Alignment.Right, true);
			Rtf("p01", "14X", Fonts.Arial10, Alignment.Right, true);
			Rtf("p01", "15X", Fonts.Arial10, Alignment.Right, true);
			Rtf("p02", "3X", Fonts.Arial10, Alignment.Right, true);
			Rtf("p02", "19X", Fonts.Arial10, Alignment.Left, false);
			Rtf("p02", "25X", Fonts.Arial10, Alignment.Left, true);
			Rtf("p02", "14X", Fonts.Arial10, Alignment.Right, true);
			Rtf("p02", "15X", Fonts.Arial10, Alignment.Right, true);
			Rtf("p03", "3X", Fonts.Arial10, Alignment.Left, true);
			// Only p03 switches columns to CourierNew9, and only for its two Z-coded entries; the
			// rest of that row stays in Arial10.
			Rtf("p03", "20Z", Fonts.CourierNew9, Alignment.Left, true);
			Rtf("p03", "29Z", Fonts.CourierNew9, Alignment.Left, true);
			Rtf("p03", "###### ### ##0.00", Fonts.Arial10, Alignment.Center, true);
			Rtf("p03", "15X", Fonts.Arial10, Alignment.Center, true);
			Rtf("p04", "3X", Fonts.Arial10, Alignment.Left, false);
			Rtf("p04", "17X", Fonts.Arial10, Alignment.Left, false);
			Rtf("p04", "20X", Fonts.Arial10Bold, Alignment.Center, true);
			Rtf("p04", "###### ### ##0.00", Fonts.Arial10, Alignment.Center, true);
			Rtf("p04", "15X", Fonts.Arial10, Alignment.Left, false);
			Rtf("n01", "8X", Fonts.Arial10, Alignment.Left, false);
			Rtf("n01", "59Y", Fonts.Arial10, Alignment.Left, false);
			Rtf("n02", "7X", Fonts.Arial10, Alignment.Right, false);
			Rtf("n02", "14X", Fonts.Arial10, Alignment.Right, false);
			Rtf("n02", "12X", Fonts.Arial10, Alignment.Right, false);
			Rtf("n02", "20X", Fonts.Arial10, Alignment.Center, false);
			Rtf("n02", "14X", Fonts.Arial10, Alignment.Right, false);
			Rtf("n03", "15X", Fonts.Arial10, Alignment.Right, false);
			Rtf("n03", "14X", Fonts.Arial10, Alignment.Right, false);
			Rtf("n03", "12X", Fonts.Arial10, Alignment.Right, false);
			Rtf("n03", "20X", Fonts.Arial10, Alignment.Right, false);
			Rtf("n03", "14X", Fonts.Arial10, Alignment.Right, false);
			// n04 is the only row declared with a single column, a 103Y entry in Arial9.
			Rtf("n04", "103Y", Fonts.Arial9, Alignment.Left, false);
			Rtf("m01", "36X", Fonts.Arial10, Alignment.Left, false);
			Rtf("m01", "19X", Fonts.Arial10, Alignment.Right, false);
			Rtf("m01", "17X", Fonts.Arial10, Alignment.Left, false);
			Rtf("m02", "28X", Fonts.Arial11, Alignment.Left, false);
			Rtf("m02", "38X", Fonts.Arial11, Alignment.Left, false);
			Rtf("m03", "28X", Fonts.Arial11, Alignment.Left, true);
			// Alignment.None appears only here and in m04, each time on a bold 37X second column.
			Rtf("m03", "37X", Fonts.Arial11Bold, Alignment.None, false);
			Rtf("m04", "18X", Fonts.Arial11Bold, Alignment.Left, true);
			Rtf("m04", "37X", Fonts.Arial11Bold, Alignment.None, false);

			// Called once, between the column declarations and the row settings, with the same
			// value for both arguments.
			Skala(100, 100);


			//--------------------------------------------------- ustawienia 

			SeparatorBeforeFirstColumn("p00", false);
			// Every declared key gets false except p01, p02 and p03, which get no call at all, so
			// any new row key has to be added here on purpose.
			SeparatorBeforeFirstColumn("p04", false);
			SeparatorBeforeFirstColumn("n01", false);
			SeparatorBeforeFirstColumn("n02", false);
			SeparatorBeforeFirstColumn("n03", false);
			SeparatorBeforeFirstColumn("n04", false);
			SeparatorBeforeFirstColumn("m01", false);
			SeparatorBeforeFirstColumn("m02", false);
			SeparatorBeforeFirstColumn("m03", false);
			SeparatorBeforeFirstColumn("m04", false);



			// The four p rows from p01 on share identical arguments, n01 and n02 pass zero in
			// every numeric slot, and p00, n03, n04 and the m rows get no FormatRow call.
			FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12);
			FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12);
			FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12);
			FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12);
			FormatRow("n01", 0, 0, 0, 0, 0, Fonts.CourierNew12);
			FormatRow("n02", 0, 0, 0, 0, 0, Fonts.CourierNew12);

			// Borders are set only for p01 to p04, each as a top and bottom pair sharing the first
			// four arguments, with an extra 0 on the bottom call.
			TopBorder("p01", 1, 5, 3, 2);
			BottomBorder("p01", 1, 5, 3, 2, 0);
			TopBorder("p02", 0, 1, 3, 2);
			BottomBorder("p02", 0, 1, 3, 2, 0);

			// p03 passes 0 as its third argument where p01 and p02 pass 3.
			TopBorder("p03", 0, 5, 0, 2);
			BottomBorder("p03", 0, 5, 0, 2, 0);

			TopBorder("p04", 3, 4, 0, 2);
			BottomBorder("p04", 3, 4, 0, 2, 0);
		}
	}
}
