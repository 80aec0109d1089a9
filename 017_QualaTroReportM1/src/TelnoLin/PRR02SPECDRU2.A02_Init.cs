/*
 * Sets up the styling of a tabular report and writes its summary row. Init registers six row keys
 * with six Rtf entries each, where each entry has a pattern, font, alignment, flag and three
 * colours. It then sets page size, margins and scale, and applies row formatting and top and
 * bottom borders to five of those keys. A02 writes one row under the p03 key and counts its calls
 * in il_palet.
 */
#pragma warning disable CS0219
#pragma warning disable CS0169
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
	public partial class PRR02SPECDRU2:ReportBase
	{
		/// <summary>
		/// Passes six values, the same count as the p03 entries declared in Init: three blanks, the
		/// Σ label, sumap, and wagap raised by 12. With wagap at 88, the last value is 100.
		/// </summary>
		public void A02()
		{
			DruP("p03", "", "", "", "Σ", sumap, wagap + 12);
			// Grows by one on each A02 call, so three summary rows add 3.
			il_palet = il_palet + 1;
		}
		public override void Init()
		{
			// The six p21 entries match the six p22 entries below argument for argument. The two
			// keys differ only in the second FormatRow argument: 2 for p21 and 1 for p22.
			Rtf("p21","3X"   ,Fonts.CourierNew9     ,Alignment.Right  ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p21","4X"   ,Fonts.CourierNew9     ,Alignment.Right  ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p21","19X"  ,Fonts.CourierNew9     ,Alignment.Right  ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p21","37X"  ,Fonts.CourierNew9     ,Alignment.Right  ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p21","8X"   ,Fonts.CourierNew9     ,Alignment.Right  ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p21","8X"   ,Fonts.CourierNew9     ,Alignment.Right  ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p22","3X"   ,Fonts.CourierNew9     ,Alignment.Right  ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p22","4X"   ,Fonts.CourierNew9     ,Alignment.Right  ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p22","19X"  ,Fonts.CourierNew9     ,Alignment.Right  ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p22","37X"  ,Fonts.CourierNew9     ,Alignment.Right  ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p22","8X"   ,Fonts.CourierNew9     ,Alignment.Right  ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p22","8X"   ,Fonts.CourierNew9     ,Alignment.Right  ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			// p00 uses the same six text patterns as p21 and p22 but is left-aligned and red. It
			// is also the only key that gets no FormatRow, border or separator call below.
			Rtf("p00","3X"   ,Fonts.CourierNew9     ,Alignment.Left   ,true  ,KnownColor.Red    ,KnownColor.Red    ,KnownColor.White);
			Rtf("p00","4X"   ,Fonts.CourierNew9     ,Alignment.Left   ,true  ,KnownColor.Red    ,KnownColor.Red    ,KnownColor.White);
			Rtf("p00","19X"  ,Fonts.CourierNew9     ,Alignment.Left   ,true  ,KnownColor.Red    ,KnownColor.Red    ,KnownColor.White);
			Rtf("p00","37X"  ,Fonts.CourierNew9     ,Alignment.Left   ,true  ,KnownColor.Red    ,KnownColor.Red    ,KnownColor.White);
			Rtf("p00","8X"   ,Fonts.CourierNew9     ,Alignment.Left   ,true  ,KnownColor.Red    ,KnownColor.Red    ,KnownColor.White);
			Rtf("p00","8X"   ,Fonts.CourierNew9     ,Alignment.Left   ,true  ,KnownColor.Red    ,KnownColor.Red    ,KnownColor.White);
			// p01 centres its numeric patterns in the first two and last two entries and
			// left-aligns its 19X and 37X text entries. Like p21, p22 and p00, every entry passes
			// true as the fifth argument.
			Rtf("p01","999"  ,Fonts.CourierNew9     ,Alignment.Center ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p01","9999" ,Fonts.CourierNew9     ,Alignment.Center ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p01","19X"  ,Fonts.CourierNew9     ,Alignment.Left   ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p01","37X"  ,Fonts.CourierNew9     ,Alignment.Left   ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p01","## ### ###",Fonts.CourierNew9,Alignment.Center ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p01","## ### ##0.00",Fonts.CourierNew9,Alignment.Center ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			// Every p02 entry passes false as the fifth argument. p02 differs from p01 in its bold
			// 19X entry and in a right-aligned 8X entry in fifth place, where p01 has a grouped
			// integer pattern.
			Rtf("p02","999"  ,Fonts.CourierNew9     ,Alignment.Center ,false ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p02","9999" ,Fonts.CourierNew9     ,Alignment.Center ,false ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p02","19X"  ,Fonts.CourierNew9Bold ,Alignment.Left   ,false ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p02","37X"  ,Fonts.CourierNew9     ,Alignment.Left   ,false ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p02","8X"   ,Fonts.CourierNew9     ,Alignment.Right  ,false ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p02","## ### ##0.00",Fonts.CourierNew9,Alignment.Center ,false ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			// The first three p03 entries are plain and pass false, while the last three are bold,
			// centred and pass true.
			Rtf("p03","999"  ,Fonts.CourierNew9     ,Alignment.Center ,false ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p03","9999" ,Fonts.CourierNew9     ,Alignment.Center ,false ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p03","19X"  ,Fonts.CourierNew9     ,Alignment.Left   ,false ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p03","37X"  ,Fonts.CourierNew9Bold ,Alignment.Center ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p03","## ### ###",Fonts.CourierNew9Bold,Alignment.Center ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rtf("p03","## ### ##0.",Fonts.CourierNew9Bold,Alignment.Center ,true  ,KnownColor.Black  ,KnownColor.Black  ,KnownColor.White);
			Rozmiar(0,0);
			// All four margin arguments are 2, and both scale arguments below are 100.
			MarginesInit(2,2,2,2);
			Skala(100,100);
			// Only p02 and p03 get this call, both with false.
			SeparatorBeforeFirstColumn("p02",false);
			SeparatorBeforeFirstColumn("p03",false);
			// The FormatRow calls share every argument except the second: 2 for p21, 1 for p22 and
			// p01, 0 for p02, and 4 for p03.
			FormatRow("p21",2,0,6,3,3,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p22",1,0,6,3,3,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p01",1,0,6,3,3,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p02",0,0,6,3,3,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p03",4,0,6,3,3,Fonts.CourierNew12,KnownColor.Black);
			TopBorder("p21",0,6,1,3,KnownColor.Black);
			BottomBorder("p21",0,6,1,3,0,KnownColor.Black);
			TopBorder("p22",0,6,1,3,KnownColor.Black);
			BottomBorder("p22",0,6,1,3,0,KnownColor.Black);
			TopBorder("p01",0,6,1,3,KnownColor.Black);
			BottomBorder("p01",0,6,1,3,0,KnownColor.Black);
			TopBorder("p02",0,6,1,3,KnownColor.Black);
			BottomBorder("p02",0,6,1,3,0,KnownColor.Black);
			// The p03 borders start at 4 where the other keys start at 0, the same 4 that p03
			// passes to FormatRow.
			TopBorder("p03",4,6,1,3,KnownColor.Black);
			BottomBorder("p03",4,6,1,3,0,KnownColor.Black);
		}
	}
}
