/*
 * Builds this report's print layout during initialization. The Rtf calls define the named line
 * styles x00–x04 and p00–p03, one entry per call. Orientation and scale are then set. Row
 * formatting and top and bottom borders are then attached to some of those styles. The x styles
 * use Courier New 10 in dark slate gray and the p styles use Arial 8 in black, with p03 in bold.
 * Later calls find a style by its name string, so renaming a style means changing every call that
 * passes that name.
 */
#pragma warning disable 0219
#pragma warning disable 0267

using QualaTro.Algor;
using System.Linq.Expressions;

using System.Drawing;

namespace QualaTro.Report.F1.Sikm01
{
	public partial class SIKM07
	{
		public override void Init() {
			/// FORMATY LINI
			Rtf("x00", "37X",Fonts.CourierNew10,Alignment.R,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			// x00 to x03 all use the same three widths, 37X, 5X and 43X, and differ only in
			// alignment and, for x04, the boolean argument.
			Rtf("x00", "5X",Fonts.CourierNew10,Alignment.R,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00", "43X",Fonts.CourierNew10,Alignment.R,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			Rtf("x01", "37X",Fonts.CourierNew10,Alignment.C,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01", "5X",Fonts.CourierNew10,Alignment.C,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01", "43X",Fonts.CourierNew10,Alignment.C,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			// From x02 on, the first entry switches from R or C to JJ alignment, while the middle
			// 5X entry stays centered.
			Rtf("x02", "37X",Fonts.CourierNew10,Alignment.JJ,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02", "5X",Fonts.CourierNew10,Alignment.C,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02", "43X",Fonts.CourierNew10,Alignment.R,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			Rtf("x03", "37X",Fonts.CourierNew10,Alignment.JJ,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03", "5X",Fonts.CourierNew10,Alignment.C,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03", "43X",Fonts.CourierNew10,Alignment.JJ,true, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			// x04 is the only x style that passes false in the boolean position for all three
			// entries.
			Rtf("x04", "37X",Fonts.CourierNew10,Alignment.JJ,false, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04", "5X",Fonts.CourierNew10,Alignment.R,false, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04", "43X",Fonts.CourierNew10,Alignment.R,false, KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			// p00 starts with a 5X entry, while p01, p02 and p03 start with 6X. The remaining
			// widths are the same across these styles.
			Rtf("p00", "5X",Fonts.Arial8,Alignment.J,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00", "10X",Fonts.Arial8,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00", "42X",Fonts.Arial8,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00", "22X",Fonts.Arial8,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00", "14X",Fonts.Arial8,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00", "12X",Fonts.Arial8,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00", "13X",Fonts.Arial8,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);

			Rtf("p01", "6X",Fonts.Arial8,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01", "10X",Fonts.Arial8,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01", "42X",Fonts.Arial8,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01", "22X",Fonts.Arial8,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01", "14X",Fonts.Arial8,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01", "12X",Fonts.Arial8,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01", "13X",Fonts.Arial8,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);

			Rtf("p02", "6X",Fonts.Arial8,Alignment.R,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			// This entry carries a date pattern rather than a width, so a date value in this
			// position is printed as year-month-day, for example 2024-03-05.
			Rtf("p02", "Ayyyy-MM-dd",Fonts.Arial8,Alignment.R,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02", "42Z",Fonts.Arial8,Alignment.R,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02", "22Z",Fonts.Arial8,Alignment.R,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02", "14X",Fonts.Arial8,Alignment.R,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02", "12X",Fonts.Arial8,Alignment.R,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			// This pattern has the shape of a three-section .NET numeric format: positive,
			// negative and zero. The zero section is a single space, so a zero amount prints as a
			// blank.
			Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,
				Alignment.JJ,true, KnownColor.Black,KnownColor.Black,KnownColor.White);

			// Only this first p03 entry passes false in the boolean position. Every other p03
			// entry passes true.
			Rtf("p03", "6X",Fonts.Arial8Bold,Alignment.R,false, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03", "10X",Fonts.Arial8Bold,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03", "42Z",Fonts.Arial8Bold,Alignment.R,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03", "22Z",Fonts.Arial8Bold,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03", "14X",Fonts.Arial8Bold,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p03", "12X",Fonts.Arial8Bold,Alignment.C,true, KnownColor.Black,KnownColor.Black,KnownColor.White);

			// p03 ends with the same amount pattern as p02, but in bold, and it has no date entry
			// in the second position.
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8Bold,
				Alignment.JJ,true, KnownColor.Black,KnownColor.Black,KnownColor.White);

			Orientacja(true);
			Skala(100,100);

			/// KOLUMNY
			SeparatorBeforeFirstColumn("x04",false);
			// x01 and x04 get nonzero values in the first and last FormatRow arguments, while x02
			// and x03 pass zeros there.
			FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
			BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);

			FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);

			FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);

			FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);


			// The separator is set for p00, but FormatRow and the borders below are applied only
			// to p01, p02 and p03.
			SeparatorBeforeFirstColumn("p00",false);
			// These row formats pass Courier New 12, although the entries of these styles were
			// defined with Arial 8 fonts.
			FormatRow("p01",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p02",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p03",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);

			// p01 passes 2 as its third border argument, where p02 and p03 pass 0.
			TopBorder("p01",0,7,2,3,KnownColor.Black);
			BottomBorder("p01",0,7,2,3,0,KnownColor.Black);

			TopBorder("p02",0,7,0,3,KnownColor.Black);
			BottomBorder("p02",0,7,0,3,0,KnownColor.Black);

			TopBorder("p03",0,7,0,3,KnownColor.Black);
			BottomBorder("p03",0,7,0,3,0,KnownColor.Black);
		}
	}
}
