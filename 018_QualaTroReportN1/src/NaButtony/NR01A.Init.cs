/*
 * Builds the layout of the NR01A report when the base report calls Init. The first region
 * registers cell definitions under string row keys, one Rtf call per cell, each with a format
 * string, a font, an alignment, a flag and three colors. The second region sets margins and then
 * applies row-level settings, separators and borders by the same keys. The keys are the only link
 * between the two regions, so a key renamed in one region must be renamed in the other. Each key
 * used in the second region is registered in the first, while n00, p00 and P00 get no row-level
 * settings.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaButtony
{
	public partial class NR01A : ReportBase
	{
		/// <summary>
		/// Only calls inherited helpers and reads no data, so every call to Init repeats the same
		/// setup.
		/// </summary>
		public override void Init()
		{
			#region Rows
			// The n00, n01 and n02 rows each take six centered entries with the flag set and the
			// same format strings in the same order: 3X, 14X, 47X, 4X, 8X, 10X. n00 alone uses red
			// for its first two colors.
			Rtf("n00", "3X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("n00", "14X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("n00", "47X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("n00", "4X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("n00", "8X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("n00", "10X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// n01 and n02 match n00 entry for entry except for black in place of red, so a change
			// to the shared format strings must be made in all three rows.
			Rtf("n01", "3X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n01", "14X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n01", "47X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n01", "4X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n01", "8X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n01", "10X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n02", "3X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n02", "14X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n02", "47X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n02", "4X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n02", "8X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n02", "10X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 keeps the n00 format strings and red colors but varies the alignment per entry:
			// Left, Left, None, Left, Right, Right.
			Rtf("p00", "3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "14X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "47X", Fonts.CourierNew10, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "10X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p01", "3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "14X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 uses 47Y where the other rows use 47X in the third entry. Its last two entries
			// replace 8X and 10X with a numeric pattern.
			Rtf("p01", "47Y", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// As a .NET custom numeric format, this pattern always shows at least one integer
			// digit and four decimals, plus a fifth decimal when it is nonzero. For example, 12.5
			// gives 12.5000 and 3.141593 gives 3.14159. The leading # signs add no padding.
			Rtf("p01", "###########0.0000#", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###########0.0000#", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 repeats the p01 layout in bold with the flag cleared. It centers its third entry
			// and keeps 47X there instead of 47Y.
			Rtf("p02", "3X", Fonts.CourierNew10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "14X", Fonts.CourierNew10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "47X", Fonts.CourierNew10Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.CourierNew10Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###########0.0000#", Fonts.CourierNew10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###########0.0000#", Fonts.CourierNew10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The q rows repeat a single definition per entry: q02 has two 46X entries, q03 three
			// 31X entries, and q04 four 23X entries. Adding or removing a call changes the number
			// of entries for that key.
			Rtf("q02", "46X", Fonts.Verdana8, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("q02", "46X", Fonts.Verdana8, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// v01 has a single underlined bold entry. v02 has three left-aligned entries that
			// differ in font and format string.
			Rtf("v01", "21X", Fonts.Verdana9BoldUnderline, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("v02", "15X", Fonts.Verdana8, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("v02", "32X", Fonts.Verdana8Bold, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("v02", "33X", Fonts.Verdana9, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// q03 has three identical 31X entries in Verdana8.
			Rtf("q03", "31X", Fonts.Verdana8, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("q03", "31X", Fonts.Verdana8, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("q03", "31X", Fonts.Verdana8, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// q04 has four identical 23X entries, the most entries of any q row.
			Rtf("q04", "23X", Fonts.Verdana8, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("q04", "23X", Fonts.Verdana8, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("q04", "23X", Fonts.Verdana8, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("q04", "23X", Fonts.Verdana8, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// q05 places a centered 25X entry between two 30X entries, aligned left and right.
			Rtf("q05", "30X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("q05", "25X", Fonts.Verdana9, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("q05", "30X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P00 and P01 repeat p00 and p01 call for call. They stay separate only as far as the
			// key lookup tells upper case from lower case.
			Rtf("P00", "3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "14X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "47X", Fonts.CourierNew10, Alignment.None, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "4X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "8X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "10X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P01", "3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "14X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "47Y", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "4X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "###########0.0000#", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "###########0.0000#", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			#endregion
			#region define
			// Margins are set once, before any row-level setting, and are the only call here that
			// takes no row key.
			MarginesInit(2, 0, 0, 2);
			// The define region runs after every Rtf call, so each key it names already has
			// entries registered above.
			SeparatorBeforeFirstColumn("p02", false);
			SeparatorBeforeFirstColumn("q02", false);
			FormatRow("q02", 1, 0, 0, 0, 2, Fonts.CourierNew11, KnownColor.Black);
			FormatRow("p01", 1, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
			// p01, n01, n02 and P01 all get the same top and bottom border arguments, 0 and 6.
			TopBorder("p01", 0, 6, 0, 0, KnownColor.Black);
			BottomBorder("p01", 0, 6, 0, 0, 0, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
			// p02 differs from the other bordered rows, with 2 and 6 on top but 2 and 5 below.
			TopBorder("p02", 2, 6, 0, 0, KnownColor.Black);
			BottomBorder("p02", 2, 5, 0, 0, 0, KnownColor.Black);
			FormatRow("n01", 1, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
			// n02 is the only row whose first FormatRow argument is 2, while n01 next to it uses
			// 1.
			FormatRow("n02", 2, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
			TopBorder("n01", 0, 6, 0, 0, KnownColor.Black);
			BottomBorder("n01", 0, 6, 0, 0, 0, KnownColor.Black);
			TopBorder("n02", 0, 6, 0, 0, KnownColor.Black);
			BottomBorder("n02", 0, 6, 0, 0, 0, KnownColor.Black);
			SeparatorBeforeFirstColumn("v01", false);
			// v01 is the only row with a nonzero third FormatRow argument, 80.
			FormatRow("v01", 1, 0, 80, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			SeparatorBeforeFirstColumn("v02", false);
			FormatRow("v02", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			SeparatorBeforeFirstColumn("q02", false);
			FormatRow("q02", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			SeparatorBeforeFirstColumn("q03", false);
			FormatRow("q03", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			SeparatorBeforeFirstColumn("q04", false);
			FormatRow("q04", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			SeparatorBeforeFirstColumn("q05", false);
			FormatRow("q05", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);
			// P01 takes 0 as its first FormatRow argument and CourierNew12, where p01 takes 1 and
			// CourierNew11. P00 gets no row-level settings, just like p00.
			FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("P01", 0, 6, 0, 0, KnownColor.Black);
			BottomBorder("P01", 0, 6, 0, 0, 0, KnownColor.Black);
			#endregion
		}
	}
}
