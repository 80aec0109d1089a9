/*
 * Sets up the BPRR08DRUK2 report's layout by overriding ReportBase.Init with a fixed sequence of
 * calls to inherited methods. The Rtf calls come first and define entries per row key and column
 * key. A few calls then set the report as a whole. The remaining calls set format, separator and
 * border options per row. The row keys p21 and p00 to p06 tie the Rtf entries to the later per-row
 * calls that use the same keys.
 */
using System.Drawing;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
	public partial class BPRR08DRUK2 : ReportBase 
	{


		/// <summary>
		/// Every argument is a constant, so each call repeats the same setup. p00 gets only Rtf
		/// entries and no FormatRow or border calls, while p21 and p01 to p06 get all three.
		/// </summary>
		public override void Init()
		{
			// Each row key gets four Rtf entries, always in the column order 17X, 3X, 40X, 10X.
			// For p21 the boolean fifth argument is true only on 10X.
			Rtf("p21","17X",Fonts.Verdana11,Alignment.RIGHT,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","3X",Fonts.Verdana11,Alignment.RIGHT,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","40X",Fonts.Verdana11,Alignment.RIGHT,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","10X",Fonts.Verdana11,Alignment.RIGHT,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p00 is the only key that passes KnownColor.Red as the first two colors and true on
			// all four columns. Its 10X entry is left-aligned while its other three are
			// right-aligned.
			Rtf("p00","17X",Fonts.Verdana11,Alignment.RIGHT,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","3X",Fonts.Verdana11,Alignment.RIGHT,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","40X",Fonts.Verdana11,Alignment.RIGHT,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			Rtf("p00","10X",Fonts.Verdana11,Alignment.LEFT,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
			// p01 left-aligns 17X, 3X and 40X and centers 10X, which is also the only column where
			// it passes true.
			Rtf("p01","17X",Fonts.Verdana11,Alignment.LEFT,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","3X",Fonts.Verdana11,Alignment.LEFT,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","40X",Fonts.Verdana11,Alignment.LEFT,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","10X",Fonts.Verdana11,Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p02 and p03 match argument for argument: Verdana10 and centered on every column,
			// with true only on 10X.
			Rtf("p02","17X",Fonts.Verdana10,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","3X",Fonts.Verdana10,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","40X",Fonts.Verdana10,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","10X",Fonts.Verdana10,Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","17X",Fonts.Verdana10,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","3X",Fonts.Verdana10,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","40X",Fonts.Verdana10,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03","10X",Fonts.Verdana10,Alignment.CENTER,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p04 to p06 mix bold and regular fonts and alignments per column, and they pass false
			// on every column, including 10X.
			Rtf("p04","17X",Fonts.Verdana10Bold,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","3X",Fonts.Verdana11,Alignment.LEFT,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","40X",Fonts.Verdana11,Alignment.LEFT,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p04","10X",Fonts.Verdana10Bold,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p05","17X",Fonts.Verdana10Bold,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p05","3X",Fonts.Verdana10Bold,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p05","40X",Fonts.Verdana11Bold,Alignment.LEFT,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p05","10X",Fonts.Verdana11,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p06","17X",Fonts.Verdana10Bold,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p06","3X",Fonts.Verdana10Bold,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p06","40X",Fonts.Verdana10,Alignment.LEFT,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p06","10X",Fonts.Verdana11,Alignment.CENTER,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// These three calls take no row key and run once each, after all Rtf entries exist and
			// before any per-row call.
			this.Rozmiar(0,0);
			this.MarginesInit(0,5,5,2);
			this.Skala(100,100);
			// p04, p05 and p06 are the only keys passed here, each with false.
			this.SeparatorBeforeFirstColumn("p04",false);
			this.SeparatorBeforeFirstColumn("p05",false);
			this.SeparatorBeforeFirstColumn("p06",false);
			// These calls differ only in the second integer (4, 0, 2, 1, 0, 0, 0 in call order)
			// and, for p21, in passing 2 instead of 3 as the last two integers. All of them use
			// CourierNew10 and black.
			this.FormatRow("p21",4,0,1,2,2,Fonts.CourierNew10,KnownColor.Black);
			this.FormatRow("p01",0,0,1,3,3,Fonts.CourierNew10,KnownColor.Black);
			this.FormatRow("p02",2,0,1,3,3,Fonts.CourierNew10,KnownColor.Black);
			this.FormatRow("p03",1,0,1,3,3,Fonts.CourierNew10,KnownColor.Black);
			this.FormatRow("p04",0,0,1,3,3,Fonts.CourierNew10,KnownColor.Black);
			this.FormatRow("p05",0,0,1,3,3,Fonts.CourierNew10,KnownColor.Black);
			this.FormatRow("p06",0,0,1,3,3,Fonts.CourierNew10,KnownColor.Black);
			// Each key from p21 to p06 gets one TopBorder and one BottomBorder. BottomBorder takes
			// an extra integer that is 0 in every call, and p21 passes 2 where the other keys pass
			// 3.
			this.TopBorder("p21",0,4,1,2,KnownColor.Black);
			this.BottomBorder("p21",0,4,1,2,0,KnownColor.Black);
			// For p01 the top call's third argument is 3, while its bottom call and both calls for
			// p02 and p03 pass 4.
			this.TopBorder("p01",0,3,1,3,KnownColor.Black);
			this.BottomBorder("p01",0,4,1,3,0,KnownColor.Black);
			this.TopBorder("p02",0,4,1,3,KnownColor.Black);
			this.BottomBorder("p02",0,4,1,3,0,KnownColor.Black);
			this.TopBorder("p03",0,4,1,3,KnownColor.Black);
			this.BottomBorder("p03",0,4,1,3,0,KnownColor.Black);
			// p04 to p06 pass 0 as the second and third integers of both border calls, unlike p21
			// to p03.
			this.TopBorder("p04",0,0,1,3,KnownColor.Black);
			this.BottomBorder("p04",0,0,1,3,0,KnownColor.Black);
			this.TopBorder("p05",0,0,1,3,KnownColor.Black);
			this.BottomBorder("p05",0,0,1,3,0,KnownColor.Black);
			this.TopBorder("p06",0,0,1,3,KnownColor.Black);
			this.BottomBorder("p06",0,0,1,3,0,KnownColor.Black);
		}
	}
}
