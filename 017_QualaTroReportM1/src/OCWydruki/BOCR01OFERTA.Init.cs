/*
 * Sets up the layout of the BOCR01OFERTA report by overriding Init and calling ReportBase helpers
 * in a fixed sequence. It first registers five Rtf entries for each of the row keys p21, p22, p00,
 * p01 and p02. It then applies page size, margins, scale and a separator setting. Last come
 * FormatRow calls and top and bottom borders for four of those keys. The shared string key is the
 * only link between these groups of calls.
 */
namespace QualaTro.Report.M1.OCWydruki
{
	using System.Drawing;

	using QualaTro.Algor;


	public partial class BOCR01OFERTA : ReportBase
	{
		public override void Init()
		{
			// Each Rtf call passes a row key, a format string, a font, an alignment, a boolean
			// flag and three KnownColor values. Within p21 the five entries differ only in format
			// string, alignment and flag.
			Rtf("p21", "5X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "67X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "11X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "11X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 repeats the format strings of p21 but centers every entry.
			Rtf("p22", "5X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "67X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "11X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "11X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 uses 3X and 14X where p21 and p22 use 5X and 11X. Unlike the other keys, it gets
			// no FormatRow or border call below.
			Rtf("p00", "5X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "67X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "10X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "67X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The fourth and fifth p01 entries take group-separated numeric patterns instead of
			// width strings: the first has no decimals and the second has two.
			Rtf("p01", "### ##0.", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "### ##0.00", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 is the only key given Tahoma9Bold, on its third and fourth entries, and all five
			// of its flags are false.
			Rtf("p02", "67X", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "### ##0.", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "11X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rozmiar(0, 0);
			MarginesInit(2, 2, 2, 2);
			Skala(100, 100);
			SeparatorBeforeFirstColumn("p02", false);

			// FormatRow arguments are the same for all four keys except the second, which is 2, 1,
			// 4 and 2 in order.
			FormatRow("p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);

			// Every key that gets FormatRow also gets a TopBorder and BottomBorder pair with the
			// same arguments, so a border change must be repeated for each key.
			TopBorder("p21", 0, 5, 1, 3, KnownColor.Black);
			BottomBorder("p21", 0, 5, 1, 3, 0, KnownColor.Black);
			TopBorder("p22", 0, 5, 1, 3, KnownColor.Black);
			BottomBorder("p22", 0, 5, 1, 3, 0, KnownColor.Black);
			TopBorder("p01", 0, 5, 1, 3, KnownColor.Black);
			BottomBorder("p01", 0, 5, 1, 3, 0, KnownColor.Black);
			TopBorder("p02", 0, 5, 1, 3, KnownColor.Black);
			BottomBorder("p02", 0, 5, 1, 3, 0, KnownColor.Black);
		}
	}
}
