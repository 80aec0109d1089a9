/*
 * Sets up one report's layout by overriding Init with a fixed run of ReportBase calls, all keyed
 * by short row codes. First it registers Rtf entries for each code, each with a format string,
 * font, alignment, a flag and three colours. Codes p21, p22, p23, p00, P00, p01 and P01 get seven
 * entries each, and e02 and e03 get two. Three page-level calls follow. Then come row formatting
 * and top and bottom borders for five of the codes, and a separator setting for the two e codes.
 * Nothing is read or branched on, so every call builds the same layout.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
	public partial class PRR07OFERDRU : ReportBase
	{
		public override void Init()
		{
			// The p21, p22 and p23 groups carry the same seven entries, all black on white and
			// aligned left-top. The leading numbers of their format strings add up to 98
			// (5+37+6+12+12+12+14).
			Rtf("p21", "5X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "37Y", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "37Y", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "12X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "12X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "12X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "5X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "37Y", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "6X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "12X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "12X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "12X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p23", "14X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 and P00 are separate string keys with identical entries. The first six are red
			// and the seventh black. Their leading numbers also total 98 (5+39+6+11+11+11+15),
			// split differently from the p21 group.
			Rtf("p00", "5X", Fonts.Tahoma9, Alignment.CenterTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "39X", Fonts.Tahoma9, Alignment.CenterTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "11X", Fonts.Tahoma9, Alignment.CenterTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "11X", Fonts.Tahoma9, Alignment.CenterTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "11X", Fonts.Tahoma9, Alignment.CenterTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "15X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "5X", Fonts.Tahoma9, Alignment.CenterTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "39X", Fonts.Tahoma9, Alignment.CenterTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "6X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "11X", Fonts.Tahoma9, Alignment.CenterTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "11X", Fonts.Tahoma9, Alignment.CenterTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "11X", Fonts.Tahoma9, Alignment.CenterTop, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "15X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 opens with the digit pattern 99999, right-aligned, where every other p group
			// opens with 5X.
			Rtf("p01", "99999", Fonts.Tahoma9, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "34Y", Fonts.Tahoma9, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The text inside the braces has three sections split by semicolons, laid out like a
			// .NET custom numeric format: positive, negative, then zero, with the zero section a
			// single space. Read that way, 1234567.5 would show as 1 234 567.50 and zero as a
			// blank.
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "14X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P01 matches p01 except for 35Y in place of 34Y and 13X in place of 14X. The two
			// changes cancel, so both keys' second and last widths sum to 48 (34+14 = 35+13).
			Rtf("P01", "99999", Fonts.Tahoma9, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "35Y", Fonts.Tahoma9, Alignment.CenterTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "6X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "13X", Fonts.Tahoma9, Alignment.LeftTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// e02 and e03 register only two entries each, using Arial fonts and bottom-left
			// alignment for the first. They pass false in the flag argument, which every p and P
			// entry sets to true.
			Rtf("e02", "5X", Fonts.Arial8, Alignment.LeftBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "48X", Fonts.Arial12Bold, Alignment.CenterTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e03", "5X", Fonts.Arial8, Alignment.LeftBottom, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e03", "87Y", Fonts.Arial8, Alignment.CenterTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rozmiar(0, 0);
			MarginesInit(0, 5, 5, 2);
			Skala(100, 100);
			// FormatRow and the border calls cover only p21, p22, p23, p01 and P01; p00 and P00
			// get neither. Across these keys the second argument steps 4, 2, 1, 1, 0, while every
			// other argument stays the same.
			this.FormatRow("p21", 4, 0, 6, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p22", 2, 0, 6, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p23", 1, 0, 6, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p01", 1, 0, 6, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("P01", 0, 0, 6, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			// Each of the five keys gets a TopBorder and BottomBorder pair with matching
			// arguments. The value 7 equals the number of Rtf entries each of these keys received
			// above.
			this.TopBorder("p21", 0, 7, 1, 3, KnownColor.Black);
			this.BottomBorder("p21", 0, 7, 1, 3, 0, KnownColor.Black);
			this.TopBorder("p22", 0, 7, 1, 3, KnownColor.Black);
			this.BottomBorder("p22", 0, 7, 1, 3, 0, KnownColor.Black);
			this.TopBorder("p23", 0, 7, 1, 3, KnownColor.Black);
			this.BottomBorder("p23", 0, 7, 1, 3, 0, KnownColor.Black);
			this.TopBorder("p01", 0, 7, 1, 3, KnownColor.Black);
			this.BottomBorder("p01", 0, 7, 1, 3, 0, KnownColor.Black);
			this.TopBorder("P01", 0, 7, 1, 3, KnownColor.Black);
			this.BottomBorder("P01", 0, 7, 1, 3, 0, KnownColor.Black);
			// The separator setting goes only to e02 and e03, the two keys whose Rtf entries pass
			// false in the flag argument.
			this.SeparatorBeforeFirstColumn("e02", false);
			this.SeparatorBeforeFirstColumn("e03", false);
		}
	}
}
