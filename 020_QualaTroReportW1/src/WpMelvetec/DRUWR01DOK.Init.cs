/*
 * Sets up the DRUWR01DOK report by overriding Init, making only calls on the report itself. It
 * first registers column styles for each row key through Rtf, passing a column pattern, a font, an
 * alignment, a flag and three colors. It then sets margins, followed by separator, row-format and
 * border settings per key. The keys form families: n, p and P each have a 00 row drawn with Red
 * and one or two 01/02 rows drawn with Black, all with the flag true. The v and q rows use Verdana
 * fonts with the flag false.
 */
namespace QualaTro.Report.W1.WpMelvetec
{
	using QualaTro.Algor;

	public partial class DRUWR01DOK : ReportBase
	{
		/// <summary>
		/// Keeps no state of its own; every setting goes straight into calls on this, so the order
		/// of lines here is the order in which those calls receive them.
		/// </summary>
		public override void Init()
		{
			// n00 gets five left-aligned Arial9 styles, 16X, 14X, 37X, 4X and 9X, with Red as the
			// first two colors. Where n00 starts with 16X, n01 and n02 start with 14X.
			this.Rtf("n00", "16X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			this.Rtf("n00", "14X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			this.Rtf("n00", "37X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			this.Rtf("n00", "4X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			this.Rtf("n00", "9X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			// The 14X line for n01 appears twice with identical arguments, so both entries are
			// passed on. n02 below follows the same five-line pattern.
			this.Rtf("n01", "14X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("n01", "14X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("n01", "37X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("n01", "4X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("n01", "9X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("n02", "14X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("n02", "14X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("n02", "37X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("n02", "4X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("n02", "9X", Fonts.Arial9, Alignment.L, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p00 uses the same patterns and colors as n00 but centers its columns, except the
			// last (9X), which is right-aligned.
			this.Rtf("p00", "16X", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			this.Rtf("p00", "14X", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			// default(Alignment) is the zero value of the Alignment enum. This call names no
			// member, unlike its C and R neighbors, so it need not match them.
			this.Rtf("p00", "37X", Fonts.Arial9, default(Alignment), true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			this.Rtf("p00", "4X", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			this.Rtf("p00", "9X", Fonts.Arial9, Alignment.R, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			this.Rtf("p01", "14X", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("p01", "14X", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// The third p01 pattern is 37Y, while every other 37 column in this method ends in X.
			this.Rtf("p01", "37Y", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("p01", "4X", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// The last p01 column replaces the 9X pattern with ###########0.0000#. It is the only
			// Rtf call set in CourierNew9, and it is right-aligned.
			this.Rtf("p01", "###########0.0000#", Fonts.CourierNew9, Alignment.R, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// P00 and P01 repeat p00 and p01 argument for argument, with keys that differ only in
			// letter case. The two families part only at their FormatRow calls below.
			this.Rtf("P00", "16X", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			this.Rtf("P00", "14X", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			this.Rtf("P00", "37X", Fonts.Arial9, default(Alignment), true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			this.Rtf("P00", "4X", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			this.Rtf("P00", "9X", Fonts.Arial9, Alignment.R, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			this.Rtf("P01", "14X", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("P01", "14X", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("P01", "37Y", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("P01", "4X", Fonts.Arial9, Alignment.C, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("P01", "###########0.0000#", Fonts.CourierNew9, Alignment.R, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// v01 has a single 18X column in Verdana9BoldUnderline with JC alignment. From here
			// on, every Rtf call passes false for the flag that the n, p and P rows set to true.
			this.Rtf("v01", "18X", Fonts.Verdana9BoldUnderline, Alignment.JC, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// v02 registers three columns, 18X, 32X and 33X, that share J alignment but each use a
			// different Verdana font.
			this.Rtf("v02", "18X", Fonts.Verdana8, Alignment.J, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("v02", "32X", Fonts.Verdana8Bold, Alignment.J, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("v02", "33X", Fonts.Verdana9, Alignment.J, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// Across the q rows, the column count grows as the pattern number falls: q02 has two
			// 46X columns, q03 three 31X, and q04 four 23X.
			this.Rtf("q02", "46X", Fonts.Verdana8, Alignment.JC, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("q02", "46X", Fonts.Verdana8, Alignment.JC, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("q03", "31X", Fonts.Verdana8, Alignment.JC, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("q03", "31X", Fonts.Verdana8, Alignment.JC, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("q03", "31X", Fonts.Verdana8, Alignment.JC, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("q04", "23X", Fonts.Verdana8, Alignment.JC, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("q04", "23X", Fonts.Verdana8, Alignment.JC, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("q04", "23X", Fonts.Verdana8, Alignment.JC, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("q04", "23X", Fonts.Verdana8, Alignment.JC, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// q05 has three 30X columns whose alignments run C, JC and R across the row.
			this.Rtf("q05", "30X", Fonts.Verdana9, Alignment.C, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("q05", "30X", Fonts.Verdana9, Alignment.JC, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			this.Rtf("q05", "30X", Fonts.Verdana9, Alignment.R, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// Margins are set once, after all column styles and before any row formatting.
			this.MarginesInit(2, 0, 0, 2);
			// Each v and q key gets SeparatorBeforeFirstColumn with false directly before its
			// FormatRow. The n, p and P keys receive no such call in this method.
			this.SeparatorBeforeFirstColumn("v01", false);
			// v01's FormatRow is the only one with 77 as its third numeric argument; every other
			// call passes 0 there. All FormatRow calls use CourierNew12 and Black.
			this.FormatRow("v01", 1, 0, 77, 0, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			this.SeparatorBeforeFirstColumn("v02", false);
			this.FormatRow("v02", 1, 0, 0, 0, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			this.SeparatorBeforeFirstColumn("q02", false);
			this.FormatRow("q02", 1, 0, 0, 0, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			this.SeparatorBeforeFirstColumn("q03", false);
			this.FormatRow("q03", 1, 0, 0, 0, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			this.SeparatorBeforeFirstColumn("q04", false);
			this.FormatRow("q04", 1, 0, 0, 0, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			this.SeparatorBeforeFirstColumn("q05", false);
			this.FormatRow("q05", 1, 0, 0, 0, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			// p01 and P01 are formatted with identical arguments except the second, which is 1 for
			// p01 and 0 for P01. Each of them gets a top and a bottom border right after its
			// FormatRow.
			this.FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			this.TopBorder("p01", 0, 5, 0, 2, System.Drawing.KnownColor.Black);
			this.BottomBorder("p01", 0, 5, 0, 2, 0, System.Drawing.KnownColor.Black);
			this.FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			this.TopBorder("P01", 0, 5, 0, 2, System.Drawing.KnownColor.Black);
			this.BottomBorder("P01", 0, 5, 0, 2, 0, System.Drawing.KnownColor.Black);
			// n01 and n02 differ only in FormatRow's second argument, 1 and 2. Both are formatted
			// before any of their borders are set.
			this.FormatRow("n01", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			this.FormatRow("n02", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			// The n borders pass 1 as the third argument where the p01 and P01 borders pass 0. The
			// remaining border arguments are the same.
			this.TopBorder("n01", 0, 5, 1, 2, System.Drawing.KnownColor.Black);
			this.BottomBorder("n01", 0, 5, 1, 2, 0, System.Drawing.KnownColor.Black);
			// Init ends with the n02 borders. n00, p00 and P00 receive only Rtf styles in this
			// method, with no FormatRow or border call.
			this.TopBorder("n02", 0, 5, 1, 2, System.Drawing.KnownColor.Black);
			this.BottomBorder("n02", 0, 5, 1, 2, 0, System.Drawing.KnownColor.Black);
		}
	}
}
