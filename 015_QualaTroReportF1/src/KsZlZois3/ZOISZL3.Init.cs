/*
 * Sets up this report's row layouts. Each layout is keyed by a short string such as "x01", "p21"
 * or "P03", and the setup is done by feeding literal values to helper calls inside one Init
 * override. For each key, a run of Rtf calls adds entries in call order. Each entry carries a code
 * or numeric format, a font, an alignment, a flag and three colors. After all Rtf runs, page-wide
 * settings are made, and FormatRow, TopBorder and BottomBorder give most keys extra row settings.
 * Nothing is read or computed here, so every result depends on how those inherited helpers use the
 * values.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsZlZois3
	{
	public partial class ZOISZL3:ReportBase
		{
		/// <summary>
		/// Takes no input and returns nothing; it only issues calls with constant arguments, in a
		/// fixed order. All Rtf definitions come first, then page settings, then per-key row and
		/// border settings, so each key used in the later calls already has its entries above.
		/// </summary>
		public override void Init()
			{
			// The five x keys (x00 to x04) each get three entries with the same code sequence 37X,
			// 5X, 43X, the Arial10 font and the same color triple. They differ only in alignment
			// and in the flag. For x00, all three entries are left-aligned with the flag set.
			Rtf("x00", "37X",Fonts.Arial10,Alignment.Left,true	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","5X"  ,Fonts.Arial10,Alignment.Left,true	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","43X" ,Fonts.Arial10,Alignment.Left,true	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			// x01 is identical to x00 except that all three entries are centered. It is also the
			// only x key that later gets both a top and a bottom border.
			Rtf("x01", "37X",Fonts.Arial10,Alignment.Center,true	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","5X"  ,Fonts.Arial10,Alignment.Center,true	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x01","43X" ,Fonts.Arial10,Alignment.Center,true	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			// x02 aligns its entries right, center, left, so the first and last entries lean
			// toward the middle one. x03 below differs only in its last entry, which is
			// right-aligned.
			Rtf("x02", "37X",Fonts.Arial10,Alignment.Right,true	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","5X"  ,Fonts.Arial10,Alignment.Center,true	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x02","43X" ,Fonts.Arial10,Alignment.Left,true	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			// x03 keeps the middle entry centered like x02 but right-aligns both outer entries.
			// x02 and x03 later receive identical FormatRow values and no borders.
			Rtf("x03", "37X",Fonts.Arial10,Alignment.Right,true	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","5X"  ,Fonts.Arial10,Alignment.Center,true	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x03","43X" ,Fonts.Arial10,Alignment.Right,true	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

			// x04 is the only x key whose flag is false on all three entries, with alignment
			// right, left, left. It is also the only key passed to SeparatorBeforeFirstColumn
			// below, and it gets a bottom border but no top border.
			Rtf("x04", "37X",Fonts.Arial10,Alignment.Right,false	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","5X"  ,Fonts.Arial10,Alignment.Left,false	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x04","43X" ,Fonts.Arial10,Alignment.Left,false	,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);


			// Local constant shared by the numeric entries of p01, P01, p02, P02, p03, P03, p41,
			// p42 and p71. Its three semicolon-separated parts follow the positive; negative; zero
			// section layout of a .NET custom numeric format. The third section is a single space,
			// and the second section starts with a literal minus sign.
			const string FORMAT="{##### ### ##0.00;-##### ### ##0.00; }";
			// p21 has ten entries in Verdana9, black on white. The codes are 18X and 35X (both
			// centered with the flag set), then 13X twice and 14X six times. From the third entry
			// on, the flag alternates false then true, and alignment moves with it: each false
			// entry is right-aligned and each true entry left-aligned.
			Rtf("p21", "18X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "35X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "13X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "13X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// p22 repeats p21 code for code and flag for flag, but every entry is centered. A
			// change to the code or flag sequence of one of these keys therefore has to be
			// repeated in the other to keep them matching.
			Rtf("p22", "18X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "35X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "13X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "13X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


			// P00 has ten Tahoma7 entries, all left-aligned. The codes are 24X, 33X, 16X, 16X,
			// 15X, 15X, 16X, 16X, 17X, 17X. The flag is true on every entry except the ninth (the
			// first 17X). P00 gets no FormatRow or border calls below.
			Rtf("P00", "24X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "33X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "16X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "16X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "15X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "15X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "16X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "16X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "17X", Fonts.Tahoma7, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "17X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// p00 repeats P00's ten entries exactly under a key that differs only in letter case.
			// As .NET strings the two keys are distinct, so each has its own run of calls, and an
			// edit to one leaves the other unchanged. p00 also gets no FormatRow or border calls
			// below.
			Rtf("p00", "24X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "33X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "16X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "16X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "16X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "16X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "17X", Fonts.Tahoma7, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "17X", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


			// Starts the pattern shared by the p0x, P0x and p4x keys. The first entry is 22Z in
			// Arial8, left-aligned. The second is 37Y in Tahoma7, left-aligned. After that come
			// FORMAT entries in Arial8, right-aligned, with the flag alternating false then true,
			// so the numeric entries come in false/true pairs.
			Rtf("p01", "22Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "37Y", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// First numeric entry of p01. The false/true alternation starts with false, and every
			// numeric key below starts the same way.
			Rtf("p01", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// P01 uses the p01 pattern, all in black. In the FormatRow and border calls further
			// down, P01 gets all-zero FormatRow numbers and a top-border fourth number of 0, where
			// p01 has 1s.
			Rtf("P01", "22Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "37Y", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);



			// p02 colors the 22Z entry and all numeric entries DarkBlue. The 37Y entry stays
			// black, so the colored and black entries in one key differ only in their first two
			// color arguments; the third is White in every call in this method.
			Rtf("p02", "22Z", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", "37Y", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);
			Rtf("p02", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White);

			// P02 mirrors p02 entry for entry but uses DarkMagenta instead of DarkBlue, and again
			// leaves the 37Y entry black.
			Rtf("P02", "22Z", Fonts.Arial8, Alignment.Left, true, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
			Rtf("P02", "37Y", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
			Rtf("P02", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
			Rtf("P02", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
			Rtf("P02", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
			Rtf("P02", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
			Rtf("P02", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
			Rtf("P02", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
			Rtf("P02", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);

			// p03 is Maroon on every entry, including the 37Y entry. That sets it apart from p02,
			// P02, p41 and p42, where that entry stays black.
			Rtf("p03", "22Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p03", "37Y", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p03", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p03", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p03", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p03", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p03", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p03", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p03", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p03", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);

			// P03 has the same entries as p03, all Maroon, but its borders below are
			// DarkSlateGray. Those are the only p or P borders in this method that are not black.
			Rtf("P03", "22Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P03", "37Y", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P03", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P03", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P03", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P03", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P03", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P03", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P03", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P03", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);


			// p41 is green on the 22Z and numeric entries, while the 37Y entry stays black.
			Rtf("p41","22Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p41","37Y", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p41",FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p41",FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p41",FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p41",FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p41",FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p41",FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p41",FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p41",FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Green, KnownColor.Green, KnownColor.White);

			// p42 repeats p41 exactly. The two keys differ only in the first FormatRow number
			// below: 2 for p41 and 1 for p42. Their border calls are identical.
			Rtf("p42","22Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p42","37Y", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p42",FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p42",FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p42",FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p42",FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p42",FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p42",FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p42",FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Green, KnownColor.Green, KnownColor.White);
			Rtf("p42",FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Green, KnownColor.Green, KnownColor.White);



			// Same as FORMAT except that each nonzero section has one more leading '#' in its
			// first group. It is used only by p11 and p12.
			const string FORMAT2="{###### ### ##0.00;-###### ### ##0.00; }";
			// p11 is all Tahoma8 and black. It has two left-aligned text entries, 19X and 35X,
			// then eight right-aligned FORMAT2 entries whose flag alternates false then true.
			Rtf("p11", "19X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "35X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", FORMAT2, Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", FORMAT2, Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", FORMAT2, Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", FORMAT2, Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", FORMAT2, Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", FORMAT2, Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", FORMAT2, Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", FORMAT2, Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// p12 repeats p11 exactly. Their FormatRow and border calls below differ only in the
			// first FormatRow number: 2 for p11 and 1 for p12.
			Rtf("p12", "19X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", "35X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", FORMAT2, Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", FORMAT2, Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", FORMAT2, Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", FORMAT2, Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", FORMAT2, Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", FORMAT2, Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", FORMAT2, Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p12", FORMAT2, Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


			// p71 follows the p01 layout but uses 42Z instead of 37Y for its second entry, still
			// in Tahoma7, and is black throughout.
			Rtf("p71", "22Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p71", "42Z", Fonts.Tahoma7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// First numeric entry of p71, starting the same false/true flag alternation as the
			// other numeric keys.
			Rtf("p71", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Black , KnownColor.Black, KnownColor.White);
			Rtf("p71", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p71", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p71", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p71", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p71", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p71", FORMAT, Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p71", FORMAT, Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


			// Page-wide settings, made once after every Rtf run and before any FormatRow or border
			// call. Only MarginesInit is called with the base prefix, so the ReportBase version
			// runs even if this class overrides it. The other calls dispatch normally.
			Rozmiar(0,0);
			base.MarginesInit(2,5,2,2);
			Orientacja(false);
			Skala(100,100);
			// Applied to x04 alone, with false. No other key is passed to this call in this
			// method.
			SeparatorBeforeFirstColumn("x04",false);

			// FormatRow takes a key, five integers, a font and a color. Every x key here has 5 as
			// its third integer, and every p and P key has 0. The fonts given here (CourierNew10
			// for x keys, CourierNew12 for p and P keys) are set separately from the fonts in the
			// Rtf entries. x00 gets no FormatRow.
			FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			// TopBorder takes four integers after the key and BottomBorder takes five. The x keys
			// pass 0 and 3 as their first two integers, while the p and P keys below pass 0 and
			// 10.
			TopBorder("x01", 0,3, 1,4,KnownColor.DarkSlateGray);
			BottomBorder("x01", 0,3, 1,2,0,KnownColor.DarkSlateGray);
			// x02 and x03 get the same FormatRow values, all zero except the third (5), and no
			// borders, so they differ from each other only in their Rtf alignment.
			FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			// x04 differs from x02 and x03 in its first number (1) and fifth number (2). Its
			// bottom border repeats x01's bottom-border values.
			FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
			BottomBorder("x04", 0,3, 1,2,0,KnownColor.DarkSlateGray);

			// FormatRow for the p keys, each with CourierNew12 and black. p03, p41 and p42 share 3
			// and 3 as their last two integers. p01, p02, p71, p11 and p12 share 1 and 1. p22 has
			// 0 and 5, the only 5 among these calls.
			FormatRow("p21",2,0,0,2,0,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p22",1,0,0,0,5,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p01",1,0,0,1,1,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p02",1,0,0,1,1,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p03",0,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p41",2,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p42",1,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p71",1,0,0,1,1,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p11",2,0,0,1,1,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("p12",1,0,0,1,1,Fonts.CourierNew12,KnownColor.Black);

			// Border calls for every p key, each starting with 0 and 10. The last BottomBorder
			// integer is 15 for p01, p02 and p71 and 0 for the others.
			TopBorder("p21", 0,10, 2,2,KnownColor.Black);
			BottomBorder("p21", 0,10, 1,0,0,KnownColor.Black);
			TopBorder("p22", 0,10, 1,0,KnownColor.Black);
			BottomBorder("p22", 0,10, 2,2,0,KnownColor.Black);
			TopBorder("p01", 0,10, 1,1,KnownColor.Black);
			// 15 as the last bottom-border integer, shared with p02 and p71 below and with P01 and
			// P02 later.
			BottomBorder("p01", 0,10, 1,1,15,KnownColor.Black);
			TopBorder("p02", 0,10, 1,1,KnownColor.Black);
			BottomBorder("p02", 0,10, 1,1,15,KnownColor.Black);
			TopBorder("p03", 0,10, 1,1,KnownColor.Black);
			BottomBorder("p03", 0,10, 1,1,0,KnownColor.Black);
			// p41 and p42 use 1 and 3 in both their top and bottom borders, where most other p
			// keys use 1 and 1.
			TopBorder("p41", 0,10, 1,3,KnownColor.Black);
			BottomBorder("p41", 0,10, 1,3,0,KnownColor.Black);
			TopBorder("p42", 0,10, 1,3,KnownColor.Black);
			BottomBorder("p42", 0,10, 1,3,0,KnownColor.Black);
			TopBorder("p71", 0,10, 1,1,KnownColor.Black);
			BottomBorder("p71", 0,10, 1,1,15,KnownColor.Black);
			TopBorder("p11", 0,10, 1,1,KnownColor.Black);
			BottomBorder("p11", 0,10, 1,1,0,KnownColor.Black);
			TopBorder("p12", 0,10, 1,1,KnownColor.Black);
			BottomBorder("p12", 0,10, 1,1,0,KnownColor.Black);

			// The uppercase P keys are formatted after all p keys. P00 is left out here as well,
			// so only P01, P02 and P03 get row and border settings.
			FormatRow("P01",0,0,0,0,0,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("P02",0,0,0,1,0,Fonts.CourierNew12,KnownColor.Black);
			FormatRow("P03",0,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
			// P01 and P02 get the same border values: a fourth number of 0 on both top and bottom,
			// and 15 as the last bottom-border integer, matching p01 and p02 in that last value
			// only.
			TopBorder("P01", 0,10, 1,0,KnownColor.Black);
			BottomBorder("P01", 0,10, 1,0,15,KnownColor.Black);
			TopBorder("P02", 0,10, 1,0,KnownColor.Black);
			BottomBorder("P02", 0,10, 1,0,15,KnownColor.Black);
			// P03 is the only p or P key whose borders are DarkSlateGray; every other border in
			// the p and P calls is black.
			TopBorder("P03", 0,10, 1,1,KnownColor.DarkSlateGray);
			BottomBorder("P03", 0,10, 1,1,0,KnownColor.DarkSlateGray);

			}
		}
	}
