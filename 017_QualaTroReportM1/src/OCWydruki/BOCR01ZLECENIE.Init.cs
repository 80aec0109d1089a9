/*
 * Sets up the report layout in Init, an override of ReportBase. It first registers five column
 * patterns through Rtf for each of the row styles p21, p22, p00, p01 and p02. It then sets page
 * values with Rozmiar, MarginesInit and Skala. Last, it gives row formatting and top and bottom
 * borders to every style except p00. Every call passes literal values, so the layout comes from
 * the code alone and not from report data.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
	public partial class BOCR01ZLECENIE : ReportBase
	{
		public override void Init()
		{
			// << PATTERNS       

            Rtf("p21", "5X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "5X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "67X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 repeats the column widths of p21 with every column right-aligned; as in p21,
            // only its second column passes false.
            Rtf("p22", "5X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "5X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "67X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 differs from p21 and p22 in three widths: 3X, 14X and 10X in place of 5X, 11X
            // and 11X. It gets patterns only, because no FormatRow or border call below names it.
            Rtf("p00", "5X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "67X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "67X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 replaces the last two text widths with numeric masks: ### ##0. has no digits
            // after the point and ### ##0.00 has two.
            Rtf("p01", "### ##0.", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "### ##0.00", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 is the only style that uses Tahoma9Bold, on its third and fourth columns, and it
            // passes false for all five columns.
            Rtf("p02", "5X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "67X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "### ##0.", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // >> PATTERNS

            Rozmiar(0, 0);
            MarginesInit(2, 2, 2, 2);
            Skala(100, 100);

            // SeparatorBeforeFirstColumn is called for p02 alone, with false.
            SeparatorBeforeFirstColumn("p02", false);
            // The four FormatRow calls differ only in their second argument: 2 for p21 and p02, 1
            // for p22 and 4 for p01.
            FormatRow("p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Each style's TopBorder and BottomBorder pair shares the values 0, 5, 1, 3, and
            // BottomBorder adds one more argument, 0.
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
