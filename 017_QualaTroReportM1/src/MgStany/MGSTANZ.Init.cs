/*
 * Sets up the MGSTANZ report layout inside one Init override, using only literal arguments. It
 * first makes a long run of Rtf calls. Each call pairs a row key (x00–x04, p00–p03, p21, p22, P00,
 * P01) with a format string, a font, an alignment, a boolean flag and three colours. It then sets
 * page-level values, and finally gives most keys a FormatRow call and top or bottom border calls.
 * Calls for one key sit together, so adding, removing or moving an entry changes the order in
 * which that key's entries reach Rtf.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany {
	public partial class MGSTANZ : ReportBase {
		/// <summary>
		/// Runs as one straight sequence with no branches. Every Rtf registration comes before the
		/// Rozmiar, MarginesInit and Skala calls, and the FormatRow and border calls come last,
		/// each naming a key already passed to Rtf above.
		/// </summary>
		public override void Init() {
			// Each x key gets exactly three entries, widths 37X, 5X and 43X, all Tahoma10 with
			// DarkSlateGray, DarkSlateGray and White. The x keys differ in alignment: x00 is all
			// left, x01 is all centered, x02 is right-center-left and x03 is right-center-right.
			this.Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x key whose entries pass false for the flag, and its alignment
			// pattern is right-left-left.
			this.Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			this.Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// p21 gets ten Verdana9 centered entries in black on white, with widths 19, 38, 4, 16,
			// 13 and 16, then four times 14. Repeated identical entries, such as the four 14X
			// ones, are told apart only by their place in this sequence.
			this.Rtf("p21", "19X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "38X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "4X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "13X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p21", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 repeats p21's ten entries exactly, argument for argument. The two keys differ
			// only in the FormatRow and border calls near the end.
			this.Rtf("p22", "19X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "38X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "4X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "13X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "16X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p22", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 gets ten Arial8 centered entries with its own widths: 17, 39, 4, 12, 11, 15 and
			// 13, then three times 12. In this method it receives no FormatRow or border call.
			this.Rtf("p00", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "39X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 gets ten Arial9 entries, all black. Its second entry uses 37Y and its eighth
			// uses 13Z left-aligned, where p02 has 38X and both p02 and p03 have 13X centered.
			this.Rtf("p01", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "37Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The fourth entry of each p01–p03 and P01 list is a plain numeric pattern with no
			// sections. It has four fixed decimals and one optional decimal.
			this.Rtf("p01", "######## ### ##0.0000#", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This pattern has three semicolon-separated sections in the .NET custom-numeric
			// layout: positive, negative with a literal minus, and a zero section that is a single
			// space. Unlike the other sectioned patterns, it allows up to two extra optional
			// decimals (0.00##). Only p01 and P01 use it, in their fifth entry.
			this.Rtf("p01", "{######## ### ##0.00##;-######## ### ##0.00##; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "13Z", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 follows p01's layout but with widths 38X and 13X centered. Its first six entries
			// use Navy for both leading colours, and its last four switch back to Black.
			this.Rtf("p02", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			this.Rtf("p02", "38X", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			this.Rtf("p02", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			this.Rtf("p02", "######## ### ##0.0000#", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			this.Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			this.Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			this.Rtf("p02", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p02", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03 uses Arial9Bold for its first five entries and Arial9 for the rest. Its first
			// two entries are narrower, 16X and 33X, and are the only ones in the p-rows that pass
			// false for the flag.
			this.Rtf("p03", "16X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "33X", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "4X", Fonts.Arial9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "######## ### ##0.0000#", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P00 copies p00 entry for entry and differs from it only in the capital letter of the
			// key. Both spellings are registered in full, so editing one list leaves the other as
			// it was.
			this.Rtf("P00", "17X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P00", "39X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P01 copies p01 entry for entry, including 37Y, 13Z and the 0.00## pattern. Its
			// FormatRow and border calls below also repeat p01's arguments.
			this.Rtf("P01", "19X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "37Y", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "4X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "######## ### ##0.0000#", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "{######## ### ##0.00##;-######## ### ##0.00##; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "13Z", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			this.Rtf("P01", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// These three calls are the only ones in the method that take no row key. Their
			// numeric literals are passed as written.
			this.Rozmiar(0, 0);
			this.MarginesInit(0, 5, 5, 2);
			this.Skala(100, 100);
			// Only x04 receives this call, and it passes false.
			this.SeparatorBeforeFirstColumn("x04", false);
			// FormatRow takes a key, five integers, a Courier New font and a colour that matches
			// the colour family of that key's entries. The third integer is 5 for every x key and
			// 0 for every p key. x02 and x03 share identical arguments, while x01 has the largest
			// leading values of the x keys.
			this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x01 is the only x key given a top border. x04 gets only a bottom border, and x02 and
			// x03 get none in this method.
			this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// p03 has the largest FormatRow values among the p-keys (4, 0, 0, 4, 4). Its border
			// calls below likewise use 2 and 4 where the other p-keys mostly use 0 and 2.
			this.FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// The second border argument is 0 or 10 by key. p01 uses 0 on top and 10 on the
			// bottom, while p02 and p03 use 10 on both. p21's bottom and p22's top both use 0,
			// while their other edges use 10.
			this.TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
			this.BottomBorder("p01", 0, 10, 0, 2, 0, KnownColor.Black);
			this.TopBorder("p02", 0, 10, 0, 2, KnownColor.Black);
			this.BottomBorder("p02", 0, 10, 0, 2, 0, KnownColor.Black);
			this.TopBorder("p03", 0, 10, 2, 4, KnownColor.Black);
			this.BottomBorder("p03", 0, 10, 2, 4, 0, KnownColor.Black);
			this.TopBorder("p21", 0, 10, 0, 2, KnownColor.Black);
			this.BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
			this.TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
			// p22's bottom border is the only p-row border with 2 as both its third and fourth
			// arguments.
			this.BottomBorder("p22", 0, 10, 2, 2, 0, KnownColor.Black);
			// P01's row format and both borders repeat p01's calls exactly. Keeping the two keys
			// matching means changing both sets together.
			this.FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			this.TopBorder("P01", 0, 0, 0, 2, KnownColor.Black);
			this.BottomBorder("P01", 0, 10, 0, 2, 0, KnownColor.Black);
		}
	}
}
