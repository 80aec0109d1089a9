/*
 * Lays out every row kind of this report class in one Init override. A long run of Rtf calls first
 * registers entries under short string keys (x00–x04, p21, d21, p01–p05, p10–p15, a00, a01, p00,
 * d00, d01, d02). Each entry pairs its key with a pattern string, a font, an alignment, a bool
 * flag and three KnownColor values. Rozmiar, Orientacja and Skala follow, then
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder calls that refer back to those
 * keys. Several groups contain identical consecutive Rtf calls, so entries under one key are told
 * apart only by their order. Every argument is a literal or a Fonts, Alignment or KnownColor
 * member.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany3
{
	public partial class MGEWID3 : ReportBase
	{
		/// <summary>
		/// Some keys get nothing after the Rtf block: x00, p10, p00 and d00 receive no later call.
		/// a00 and a01 receive only SeparatorBeforeFirstColumn, and x02 and x03 only FormatRow.
		/// Every other key gets a FormatRow and at least one border call, and each of those calls
		/// comes after all Rtf calls for its key.
		/// </summary>
		public override void Init()
		{
			// Each x row holds three entries with the counts 37, 5 and 43, which add up to 85 in
			// all five x groups. x00 aligns all three to the left and passes true as the flag, as
			// x01 to x03 also do. Every x entry uses Tahoma10, with DarkSlateGray as the first two
			// colors and White as the third.
			Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			// x01 repeats x00 entry for entry except that every alignment is Center. It is also
			// the only x row that later receives a TopBorder.
			Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			// From x02 on, the alignments vary per entry. The middle 5X entry stays centered in
			// x02 and x03, while the outer entries go right then left here and right then right in
			// x03.
			Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			// x04 is the only x group whose flag is false on all three entries, and its alignments
			// run Right, Left, Left. It is also the only x key passed to
			// SeparatorBeforeFirstColumn, and one of two x keys, with x01, given a BottomBorder.
			Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

			//p2
			Rtf("p21", "3X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Together with the 3X entry above, p21 defines 13 entries. That is the same count as
			// d21 and as every p, a and d group after it. The numbers in its nX patterns add up to
			// 96 (3+12+4+10+4+1+1+21+19+1+19+1), which matches d21's total. The flag is true for
			// the first three entries and false for the 10X and 4X that follow.
			Rtf("p21", "12X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "4X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "10X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "4X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// These two 1X entries are identical in every argument, so nothing but their position
			// and their count separates them.
			Rtf("p21", "1X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "1X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "21X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This is the only entry in the method with an empty pattern string, and it still
			// takes one of p21's 13 positions. It is centered with the flag set, like the two 1X
			// entries that close the group.
			Rtf("p21", "", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "19X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// The group closes with 1X, 19X, 1X: both 1X entries are centered with the flag true,
			// and the 19X between them is left aligned with the flag false. The empty-pattern and
			// 19X entries just above form the same pairing.
			Rtf("p21", "1X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "19X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "1X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//d2
			Rtf("d21", "3X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// d21, which starts with the 3X entry above, splits into six entries whose numbers add
			// up to 34 (3+10+5+5+2+9) and seven that add up to 62 (1+11+10+10+10+10+10). That
			// gives 96 in total, equal to p21. The flag is false only on the 10X, the two 5X and
			// the 2X entries here.
			Rtf("d21", "10X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d21", "5X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d21", "5X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d21", "2X", Fonts.Verdana10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d21", "9X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// Every d21 entry is centered except this 1X, which opens the second part. The five
			// 10X entries that end the group are identical and are told apart only by position.
			Rtf("d21", "1X", Fonts.Verdana10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d21", "11X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d21", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d21", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d21", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d21", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d21", "10X", Fonts.Verdana10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			//p0
			Rtf("p01", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01–p05 and p10–p15 each follow one 13-entry shape. It starts with three Verdana
			// text entries (3X, 14X, 4X), an Arial8 numeric mask and a Verdana8 4X. Two 1X entries
			// with the flag true and three pairs of numeric masks complete it. The groups differ
			// from one another only in fonts, colors and the mask used at the fourth position.
			Rtf("p01", "14X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In p01–p05 this fourth entry uses the mask ending in .###. Every p1 group puts the
			// mask ending in ##0 here instead, with the same Arial8 font and right alignment.
			Rtf("p01", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This entry is Red for the first two colors here, in p02 and in p12. The same 4X
			// position is Black in p04, p05, p10, p11, p14 and p15, and DarkGreen in p03 and p13.
			Rtf("p01", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

			// The same identical pair of Verdana8 1X entries with the flag true sits at this
			// position in every p0 and p1 group. Only their order tells them apart.
			Rtf("p01", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From here each group ends with three pairs: a .### mask with the flag false,
			// followed by a .00 mask with the flag true. The second mask starts with 8 # signs
			// before its first space, where the first has 9. d01 and d02 repeat the same pairs in
			// Arial9.
			Rtf("p01", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p01", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//p0
			Rtf("p02", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 matches p01 in every Rtf argument, including the red 4X. The two keys differ
			// only in the FormatRow and border calls at the end of the method.
			Rtf("p02", "14X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

			Rtf("p02", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p02", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//p0
			Rtf("p03", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			// p03 uses DarkGreen as its first two colors in all 13 entries and otherwise keeps
			// p01's fonts, masks and alignments. Its counterpart among the p1 groups is p13.
			Rtf("p03", "14X", Fonts.Verdana10, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p03", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p03", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p03", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);

			Rtf("p03", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p03", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p03", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p03", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);

			Rtf("p03", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p03", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p03", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p03", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);

			//p0
			Rtf("p04", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 uses Black for the 4X entry that is red in p01, and p05 below repeats p04
			// exactly. The two also receive identical FormatRow, TopBorder and BottomBorder calls,
			// so nothing in this method distinguishes them.
			Rtf("p04", "14X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p04", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p04", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//p0
			Rtf("p05", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "14X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p05", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p05", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//p1
			Rtf("p10", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p10's 14X entry is Verdana8, as in p11, p12, p14 and p15. Its 4X entry uses
			// Verdana11Bold, the only use of that font in the method. p10 also gets no FormatRow
			// or border call later on.
			Rtf("p10", "14X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "4X", Fonts.Verdana11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This mask has no decimal part, unlike the .### mask at this position in p01–p05. All
			// six p1 groups use it here.
			Rtf("p10", "######### ### ##0", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p10", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p10", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//p1
			Rtf("p11", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In p11 and p12 the 14X entry passes Maroon as the first color and Black as the
			// second. These are the only entries in the method whose first two colors differ.
			Rtf("p11", "14X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Black, KnownColor.White);
			Rtf("p11", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "######### ### ##0", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p11", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p11", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//p1
			Rtf("p12", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "14X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Black, KnownColor.White);
			Rtf("p12", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "######### ### ##0", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p12 combines the Maroon 14X entry with a red 4X, so it carries both color variants
			// that p11 and p01 each show separately.
			Rtf("p12", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

			Rtf("p12", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p12", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//p1
			Rtf("p13", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			// p13 is the all-DarkGreen p1 group. Unlike the other p1 groups, its 14X entry uses
			// Verdana10, as the p0 groups do, while it keeps the ##0 mask at the fourth position.
			Rtf("p13", "14X", Fonts.Verdana10, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p13", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p13", "######### ### ##0", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p13", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);

			Rtf("p13", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p13", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p13", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p13", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);

			Rtf("p13", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p13", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p13", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("p13", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);

			//p1
			Rtf("p14", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p14 and p15 are identical in every Rtf call, and they also share the same FormatRow,
			// TopBorder and BottomBorder arguments below.
			Rtf("p14", "14X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p14", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p14", "######### ### ##0", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p14", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p14", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p14", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p14", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p14", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p14", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p14", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p14", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p14", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//p1
			Rtf("p15", "3X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p15", "14X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p15", "4X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p15", "######### ### ##0", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p15", "4X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p15", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p15", "1X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p15", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p15", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p15", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p15", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p15", "######### ### ##0.###", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p15", "######## ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("a00", "3X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// a00 has 13 Verdana9 entries, all with the flag false and all with nX patterns, so it
			// has no numeric mask. Its numbers sum to 140 (3+15+4+16+4+1+9+15+15+14+16+14+14). The
			// 16X at the fourth position is right aligned, at the same position where the p groups
			// hold their first numeric mask.
			Rtf("a00", "15X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a00", "4X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a00", "16X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a00", "4X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("a00", "1X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a00", "9X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The last six entries alternate Center and Left in pairs: 15X/15X, 14X/16X and
			// 14X/14X.
			Rtf("a00", "15X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a00", "15X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("a00", "14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a00", "16X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a00", "14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a00", "14X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("a01", "3X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// a01 repeats a00 in every argument. Later on, both keys receive the same single
			// SeparatorBeforeFirstColumn call with false.
			Rtf("a01", "15X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a01", "4X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a01", "16X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a01", "4X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("a01", "1X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a01", "9X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a01", "15X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a01", "15X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("a01", "14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a01", "16X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a01", "14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("a01", "14X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("p00", "3X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 sets the flag true on all 13 Verdana9 entries. Its first five patterns match
			// a00's, followed by two 1X entries and then six right-aligned 15X entries. The
			// numbers total 134 (3+15+4+16+4+1+1 = 44, plus 6×15 = 90), the same as d00.
			Rtf("p00", "15X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "4X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "16X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "4X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "1X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "1X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//d0
			Rtf("d00", "3X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// d00, beginning with the 3X entry above, also sets the flag on every entry and ends
			// with the same six right-aligned 15X entries as p00. Its first seven numbers,
			// 3+8+5+5+4+18+1, give 44, so its total matches p00's 134.
			Rtf("d00", "8X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d00", "5X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d00", "5X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d00", "4X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d00", "18X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d00", "1X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			Rtf("d00", "15X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d00", "15X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d00", "15X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d00", "15X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d00", "15X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d00", "15X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			//d0
			Rtf("d01", "3X", Fonts.Verdana9, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			// d01 uses a different kind of pattern at three positions: an Arial9 entry with the
			// pattern Add.MM.yyyy, then right-aligned 999999 and 999 patterns. In the p groups
			// these positions hold nX text and numeric masks. Within d01, only the 13X and the
			// following 1X set the flag among the first seven entries.
			Rtf("d01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("d01", "5X", Fonts.Verdana9, Alignment.Left, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("d01", "999999", Fonts.Verdana9, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("d01", "999", Fonts.Verdana9, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("d01", "13X", Fonts.Verdana9, Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("d01", "1X", Fonts.Verdana9, Alignment.Left, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			// The six trailing masks use Arial9 rather than the Arial8 of the p groups. They keep
			// the same .###/.00 alternation, with the flag false and then true.
			Rtf("d01", "######### ### ##0.###", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("d01", "######## ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);

			Rtf("d01", "######### ### ##0.###", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("d01", "######## ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("d01", "######### ### ##0.###", Fonts.Arial9, Alignment.Right, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
			Rtf("d01", "######## ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);

			//d0
			Rtf("d02", "3X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			// d02 copies d01 in every Rtf argument except color, using Navy where d01 uses
			// DarkGreen. Their FormatRow calls match, and only the fourth TopBorder argument
			// differs: 1 for d01, 0 for d02.
			Rtf("d02", "Add.MM.yyyy", Fonts.Arial9, Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("d02", "5X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("d02", "999999", Fonts.Verdana9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("d02", "999", Fonts.Verdana9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("d02", "13X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("d02", "1X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("d02", "######### ### ##0.###", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("d02", "######## ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

			Rtf("d02", "######### ### ##0.###", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("d02", "######## ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("d02", "######### ### ##0.###", Fonts.Arial9, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("d02", "######## ### ##0.00", Fonts.Arial9, Alignment.Right, true, KnownColor.Navy, KnownColor.Navy, KnownColor.White);

			// These three calls take only literal arguments and name no key. They sit between the
			// Rtf definitions and the per-key calls that follow.
			Rozmiar(0, 0);
			Orientacja(true);
			Skala(1, 84);

			// From here every call names a key already defined above with Rtf. a00 and a01 get
			// this same false separator call a few lines down.
			SeparatorBeforeFirstColumn("x04", false);
			// The x rows are formatted with CourierNew10 while their Rtf entries use Tahoma10, and
			// the color stays DarkSlateGray. The third integer is 5 in all four x FormatRow calls
			// and 0 in every other FormatRow call. The first integer is 4 for x01, 0 for x02 and
			// x03, and 1 for x04.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x01 is the only key whose TopBorder has 3 in second place. Its BottomBorder shares
			// the arguments 0, 3, 1, 2, 0 with x04's.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			 FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			 FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			 FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			 BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

			 SeparatorBeforeFirstColumn("a00", false);
			 SeparatorBeforeFirstColumn("a01", false);

			 // d01 and d02 get all-zero integers with CourierNew12 and Black. d21 passes 1, 0, 0,
			 // 2, 2, with the same last two values as p21 and a first value of 1 where p21 uses 2.
			 FormatRow("d01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			 FormatRow("d02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("d21", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// Every BottomBorder in this method has 0 as its last integer. For d01 and d02 the
			// bottom call puts 13 in second place while the top call puts 0 there. d21 uses 13 in
			// both calls, with 2 as the fourth value.
			TopBorder("d01", 0, 0, 0, 1, KnownColor.Black);
			BottomBorder("d01", 0, 13, 0, 0, 0, KnownColor.Black);
			TopBorder("d02", 0, 0, 0, 0, KnownColor.Black);
			BottomBorder("d02", 0, 13, 0, 0, 0, KnownColor.Black);
			TopBorder("d21", 0, 13, 0, 2, KnownColor.Black);
			BottomBorder("d21", 0, 13, 0, 2, 0, KnownColor.Black);

			 // Among p01–p05 the last two integers grow from 0, 0 in p01 to 1, 1 in p02, 1, 2 in
			 // p03 and 2, 4 in p04 and p05, and the first integer is 1 from p02 on. The p1 keys
			 // use zeros except for a 1 in fourth place in p12–p15.
			 FormatRow("p01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			 FormatRow("p02", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			 FormatRow("p03", 1, 0, 0, 1, 2, Fonts.CourierNew12, KnownColor.Black);
			 FormatRow("p04", 1, 0, 0, 2, 4, Fonts.CourierNew12, KnownColor.Black);
			 FormatRow("p05", 1, 0, 0, 2, 4, Fonts.CourierNew12, KnownColor.Black);
			 FormatRow("p11", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			 FormatRow("p12", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
			 FormatRow("p13", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
			 FormatRow("p14", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
			 FormatRow("p15", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
			 FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			 // p01's top call has 0 in second place where its bottom call has 13. From p02 to p05,
			 // each top call's four integers repeat as the first four of its bottom call, ranging
			 // from 0, 13, 0, 1 in p02 to 0, 13, 2, 4 in p04 and p05.
			 TopBorder("p01", 0, 0, 0, 0, KnownColor.Black);
			 BottomBorder("p01", 0, 13, 0, 0, 0, KnownColor.Black);
			 TopBorder("p02", 0, 13, 0, 1, KnownColor.Black);
			 BottomBorder("p02", 0, 13, 0, 1, 0, KnownColor.Black);
			 TopBorder("p03", 0, 13, 1, 1, KnownColor.Black);
			 BottomBorder("p03", 0, 13, 1, 1, 0, KnownColor.Black);
			 TopBorder("p04", 0, 13, 2, 4, KnownColor.Black);
			 BottomBorder("p04", 0, 13, 2, 4, 0, KnownColor.Black);
			 TopBorder("p05", 0, 13, 2, 4, KnownColor.Black);
			 BottomBorder("p05", 0, 13, 2, 4, 0, KnownColor.Black);
			 // The five keys p11 to p15 share one border pair: 0, 13, 0, 0 on top, and the same
			 // plus a trailing 0 at the bottom. Their rows therefore differ only through Rtf and
			 // FormatRow.
			 TopBorder("p11", 0, 13, 0, 0, KnownColor.Black);
			 BottomBorder("p11", 0, 13, 0, 0, 0, KnownColor.Black);
			 TopBorder("p12", 0, 13, 0, 0, KnownColor.Black);
			 BottomBorder("p12", 0, 13, 0, 0, 0, KnownColor.Black);
			 TopBorder("p13", 0, 13, 0, 0, KnownColor.Black);
			 BottomBorder("p13", 0, 13, 0, 0, 0, KnownColor.Black);
			 TopBorder("p14", 0, 13, 0, 0, KnownColor.Black);
			 BottomBorder("p14", 0, 13, 0, 0, 0, KnownColor.Black);
			 TopBorder("p15", 0, 13, 0, 0, KnownColor.Black);
			 BottomBorder("p15", 0, 13, 0, 0, 0, KnownColor.Black);
			 // p21 reverses p01's top-and-bottom pattern. Its top call has 13 in second place and
			 // its bottom call has 0 there, with 2 in fourth place on both.
			 TopBorder("p21", 0, 13, 0, 2, KnownColor.Black);
			 BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
		}
	}
}
