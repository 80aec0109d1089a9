/*
 * Configures the prognoza report by overriding ReportBase.Init. It first registers column entries
 * for row keys with the x and p prefixes through repeated Rtf calls, then calls Rozmiar and Skala.
 * It then attaches row settings and borders to some of those keys with SeparatorBeforeFirstColumn,
 * FormatRow, TopBorder and BottomBorder. The key string is the only link between the two halves,
 * and every later call names a key already given to Rtf. Keys x00 to x04 receive three entries
 * each, and keys p21, p22, p00, p01, p02 and p11 receive six each.
 */
using System.Drawing;
using QualaTro.Report;
using QualaTro.Algor;


//
// Prognoza
//
namespace QualaTro.Report.M1.MgPrognoza
{
	public partial class MGPROGN : ReportBase
	{
		//   inicjalizacja
		public override void Init()
		{
			// The x keys use Tahoma10 and the colours DarkSlateGray, DarkSlateGray, White. x00
			// aligns all three of its entries Left and passes true as the fifth argument.
			Rtf( "x00", "37X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf( "x00", "5X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf( "x00", "43X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			// x01 repeats the x00 entries with every alignment switched to Center.
			Rtf( "x01", "37X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf( "x01", "5X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf( "x01", "43X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			// x02 aligns its entries Right, Center, Left around the middle "5X" entry.
			Rtf( "x02", "37X", Fonts.Tahoma10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf( "x02", "5X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf( "x02", "43X", Fonts.Tahoma10, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			// x03 differs from x02 only in its last entry, which is aligned Right.
			Rtf( "x03", "37X", Fonts.Tahoma10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf( "x03", "5X", Fonts.Tahoma10, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf( "x03", "43X", Fonts.Tahoma10, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			// x04 is the only x key that passes false as the fifth argument, with alignments
			// Right, Left, Left.
			Rtf( "x04", "37X", Fonts.Tahoma10, Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf( "x04", "5X", Fonts.Tahoma10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf( "x04", "43X", Fonts.Tahoma10, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			// The p keys use Arial8 and Black, Black, White. p21 and p22 each register the same
			// six centred entries with the flag true, so editing one key's entries does not change
			// the other's.
			Rtf( "p21", "12X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "36X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "3X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p21", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "12X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "36X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "3X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p22", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p00 is the third key with these six centred entries, and like x00 it receives no
			// FormatRow, SeparatorBeforeFirstColumn or border call in this method.
			Rtf( "p00", "12X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "36X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "3X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p00", "13X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p01 replaces the second pattern "36X" with "39Y" and switches the first three
			// entries to Left, while its last three take numeric patterns aligned Right.
			Rtf( "p01", "12X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "39Y", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "3X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// The two "####### ##0.##" patterns include a part after the point, while the sixth
			// entry's "####### ###" pattern has none.
			Rtf( "p01", "####### ##0.##", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "####### ##0.##", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p01", "####### ###", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p02 keeps "36X" in the second slot but aligns it Right, and it passes false in every
			// entry.
			Rtf( "p02", "12X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "36X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "3X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "####### ##0.##", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "####### ##0.##", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p02", "####### ###", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p11 matches p01 except that its first entry passes false.
			Rtf( "p11", "12X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p11", "39Y", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p11", "3X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p11", "####### ##0.##", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p11", "####### ##0.##", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf( "p11", "####### ###", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

			// Rozmiar and Skala are called once each, after every Rtf entry and before any
			// row-level setting.
			Rozmiar( 0, 0 );
			Skala( 100, 100 );

			// SeparatorBeforeFirstColumn is given false for x04 here and for p02 below, and no
			// other key is passed to it.
			SeparatorBeforeFirstColumn( "x04", false );

			// Row settings use CourierNew10 with DarkSlateGray for the x keys, and CourierNew12
			// with Black for the p keys below, unlike the Tahoma10 and Arial8 fonts in the Rtf
			// entries. x01 gets the leading values 4, 0, 5, 4, 2.
			FormatRow( "x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray );

			// x01 gets both a top and a bottom border with the same leading 0, 3, 1, and the
			// bottom call takes one more numeric argument than the top call.
			TopBorder( "x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray );
			BottomBorder( "x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray );

			// x02 and x03 get identical settings that are all zero except the third value, 5, and
			// neither gets a border.
			FormatRow( "x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray );

			FormatRow( "x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray );

			// x04 sets 1 as the first value and 2 as the last, the same pair of trailing values as
			// x01 but without its 4 in the fourth slot.
			FormatRow( "x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray );

			// x04 gets only a bottom border, with the same numbers as the bottom border of x01.
			BottomBorder( "x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);

			SeparatorBeforeFirstColumn( "p02", false );

			// p11 takes 1, 1 as its last two numbers, while p01 and p02 take 2, 2, and p11 gets no
			// border call.
			FormatRow( "p11", 0, 0, 0, 1, 1, Fonts.CourierNew12, System.Drawing.KnownColor.Black );

			FormatRow( "p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black );

			FormatRow( "p02", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black );

			// p21 and p22 differ from p01 and p02 only in the first value, which is 2 for p21 and
			// 1 for p22.
			FormatRow( "p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black );

			FormatRow( "p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black );

			// The top border of p01 passes 0 as its second value, where every other p border call
			// passes 6.
			TopBorder( "p01", 0, 0, 0, 2, System.Drawing.KnownColor.Black );
			BottomBorder( "p01", 0, 6, 0, 2, 0, System.Drawing.KnownColor.Black );

			TopBorder( "p02", 0, 6, 0, 2, System.Drawing.KnownColor.Black );
			BottomBorder( "p02", 0, 6, 0, 2, 0, System.Drawing.KnownColor.Black );

			// p21 passes 1 as the third value on both borders.
			TopBorder( "p21", 0, 6, 1, 2, System.Drawing.KnownColor.Black );
			BottomBorder( "p21", 0, 6, 1, 2, 0, System.Drawing.KnownColor.Black );

			// p22 passes 0 as the third value on the top border and 2 on the bottom border.
			TopBorder( "p22", 0, 6, 0, 2, System.Drawing.KnownColor.Black );
			BottomBorder( "p22", 0, 6, 2, 2, 0, System.Drawing.KnownColor.Black );
		}
	}
}
