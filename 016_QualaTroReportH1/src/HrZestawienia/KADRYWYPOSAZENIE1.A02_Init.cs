/*
 * Configures the row layouts of the KADRYWYPOSAZENIE1 report on top of ReportBase. Init first
 * registers column definitions for thirteen row keys, with one Rtf call per column: x00 to x04 get
 * three columns each, and p00 to p06 plus n07 get nine each. It then sets report-wide margins and
 * scale. After that it adds row-level formatting, first-column separators and top and bottom
 * borders to some of those keys, and each of these calls names a key already registered earlier in
 * the same method. A02 only resets the field lp, which it shares with the rest of the partial
 * class.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZestawienia
{
    public partial class KADRYWYPOSAZENIE1 : ReportBase
    {
		/// <summary>
		/// Sets lp back to 0 and does nothing else, so any member of this partial class that reads
		/// lp after the call sees zero.
		/// </summary>
		public void A02()
		{
			lp = 0;
		}		

		/// <summary>
		/// Overrides ReportBase.Init with a fixed sequence of calls and no branching or input, so
		/// every run registers the same layout. Each Rtf call passes a row key, a column string, a
		/// font, an alignment, a flag and three KnownColor values. The calls for one key sit
		/// together in a block, and the formatting calls at the end refer back to those keys by
		/// name.
		/// </summary>
		public override void Init()
		{
			// x00 has three columns with the strings 37X, 5X and 43X, font CourierNew9, all
			// left-aligned, flag true, and colors DarkSlateGray, DarkSlateGray, White. x01 to x04
			// repeat the same three strings, font and colors in the same order, and differ only in
			// alignment and, for x04, in the flag.
			Rtf("x00", "37X", Fonts.CourierNew9, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew9, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew9, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			// x01 centers all three columns and otherwise matches x00.
			Rtf("x01", "37X", Fonts.CourierNew9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			// x02 aligns its columns right, center, left. x03 just below is the same except for
			// its third column, which is right-aligned.
			Rtf("x02", "37X", Fonts.CourierNew9, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew9, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x03", "37X", Fonts.CourierNew9, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew9, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew9, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			// x04 is the only x key whose flag is false, in all three of its columns, and it
			// aligns them right, left, left.
			Rtf("x04", "37X", Fonts.CourierNew9, Alignment.Right, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew9, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew9, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
			// p00 is the only key whose first two colors are Red. It uses Arial8 with the flag
			// true throughout, and its last three columns all carry 9X. In columns three to five
			// it has 20X, 15X and 18X, where p01 has 21X, 19X and 22X.
			Rtf("p00", "3X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "20X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "15X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "18X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
			// p01 centers all nine columns with the flag true. Its Black, Black, White colors are
			// shared by every key from here through n07.
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p01", "21X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p01", "19X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p01", "22X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p01", "10X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p01", "11X", Fonts.Arial8, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// Alignment.Default first appears here, in column two, and stays in column two for p03
			// to p06 and n07. The flag is false in the first three columns and true in the other
			// six. Like x00 and p00, p02 gets none of the FormatRow, border or separator calls
			// further down.
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial8, Alignment.Default, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "21X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "19X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "22X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "11X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "11X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "11X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p02", "11X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p03 is the only key that uses Arial8Bold, in its third and fourth columns. It is
			// also the only key where the Z suffix runs from column three to column seven. Every
			// column here has the flag true.
			Rtf("p03", "3X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Default, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "19Z", Fonts.Arial8Bold, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "17Z", Fonts.Arial8Bold, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "22Z", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "14Z", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "12Z", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "11X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p03", "11X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p04 and p05 are identical apart from the key. Both have the flag false in the first
			// four columns and true in the last five, and carry the Z suffix in columns five to
			// seven.
			Rtf("p04", "3X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p04", "5X", Fonts.Arial8, Alignment.Default, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p04", "21X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p04", "19X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p04", "22Z", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p04", "15Z", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p04", "11Z", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p04", "11X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p04", "11X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p05", "5X", Fonts.Arial8, Alignment.Default, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p05", "21X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p05", "19X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p05", "22Z", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p05", "15Z", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p05", "11Z", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p05", "11X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p05", "11X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// p06 keeps the strings, fonts and alignments of p04 and p05 but sets the flag false
			// in every column.
			Rtf("p06", "3X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p06", "5X", Fonts.Arial8, Alignment.Default, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p06", "21X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p06", "19X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p06", "22Z", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p06", "15Z", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p06", "11Z", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p06", "11X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("p06", "11X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// n07 also has the flag false everywhere and the same alignments as p06: right,
			// Default, then left. Its columns five to seven read 16Z, 24Z and 9Z instead of 22Z,
			// 15Z and 11Z.
			Rtf("n07", "3X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("n07", "5X", Fonts.Arial8, Alignment.Default, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("n07", "21X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("n07", "19X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("n07", "16Z", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("n07", "24Z", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("n07", "9Z", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("n07", "11X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			Rtf("n07", "11X", Fonts.Arial8, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
			// The report-wide settings come after all column registration: MarginesInit gets 0, 5,
			// 5, 2 and Skala gets 1, 100. Neither call names a row key.
			MarginesInit(0, 5, 5, 2);
			Skala(1, 100);
			// SeparatorBeforeFirstColumn is called with false for x04 here and for p06 and n07
			// below. No other key gets this call.
			SeparatorBeforeFirstColumn("x04", false);
			// x01 is formatted with CourierNew10 and DarkSlateGray. The color matches its Rtf
			// columns, but the font differs from their CourierNew9.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
			// x01 gets both a top and a bottom border. BottomBorder takes one more trailing
			// argument than TopBorder, and every call in this method passes 0 for it.
			TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
			// x02 and x03 share the same FormatRow arguments, with 0 in every numeric position
			// except the third. That third value is 5 for all four x keys formatted here.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
			// x04 differs from x02 and x03 in its first and fifth numeric arguments, 1 and 2. Like
			// x01 it gets a bottom border, but it gets no top border.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
			SeparatorBeforeFirstColumn("p06", false);
			SeparatorBeforeFirstColumn("n07", false);
			// The p and n keys are formatted with CourierNew12 and Black, and their third numeric
			// argument is 0 instead of the 5 used for the x keys. p01 has 4 in both the first and
			// fifth positions. p03, p05 and p06 use 2, 0, 0, 2, 2, while p04 and n07 use 0 in the
			// first position.
			FormatRow("p01", 4, 0, 0, 2, 4, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow("p03", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow("p04", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow("p05", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow("p06", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow("n07", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			// Among the p and n keys, p01 is the only one whose borders pass 2 and 4 as the third
			// and fourth arguments; the others pass 1 and 2.
			TopBorder("p01", 0, 9, 2, 4, System.Drawing.KnownColor.Black);
			BottomBorder("p01", 0, 9, 2, 4, 0, System.Drawing.KnownColor.Black);
			TopBorder("p03", 0, 9, 1, 2, System.Drawing.KnownColor.Black);
			BottomBorder("p03", 0, 9, 1, 2, 0, System.Drawing.KnownColor.Black);
			TopBorder("p04", 0, 9, 1, 2, System.Drawing.KnownColor.Black);
			BottomBorder("p04", 0, 9, 1, 2, 0, System.Drawing.KnownColor.Black);
			// The borders of p05 take 5 as the second argument, where p03, p04 and p06 take 9.
			TopBorder("p05", 0, 5, 1, 2, System.Drawing.KnownColor.Black);
			BottomBorder("p05", 0, 5, 1, 2, 0, System.Drawing.KnownColor.Black);
			TopBorder("p06", 0, 9, 1, 2, System.Drawing.KnownColor.Black);
			BottomBorder("p06", 0, 9, 1, 2, 0, System.Drawing.KnownColor.Black);
			// The borders of n07 pass 0 as the second argument, unlike every other bordered key,
			// and close the formatting sequence.
			TopBorder("n07", 0, 0, 1, 2, System.Drawing.KnownColor.Black);
			BottomBorder("n07", 0, 0, 1, 2, 0, System.Drawing.KnownColor.Black);
		}
    }
}
