/*
 * Sets up the ZAMFORMULARZV3 report layout through the class's Init override, one straight run of
 * ReportBase helper calls with no input and no branching. First, Rtf registers a list of column
 * entries under each string row key; each entry carries a format string, a font, an alignment, a
 * flag and three colors. Then come page-level settings, and after them row formatting, separators
 * and borders for a subset of those keys. The calls share no variables, only the literal key
 * strings, so a key must be spelled the same way in every call that refers to it.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZamFormularz
{
	public partial class ZAMFORMULARZV3 : ReportBase
	{
		/// <summary>
		/// Init takes no arguments and returns nothing, so its whole effect comes from the
		/// ReportBase helpers it calls. The Rtf block comes first. Page settings follow, and row
		/// formatting and borders come last, so every key is already registered before FormatRow, a
		/// border call or SeparatorBeforeFirstColumn names it. Renaming a key means editing every
		/// call that uses it, since nothing ties the spellings together.
		/// </summary>
		public override void Init ()
		{
			// v01 is the only key with a single Rtf entry. It is also the only key whose FormatRow
			// call below has a non-zero value (76.0) in its second numeric argument.
			Rtf("v01", "21X", Fonts.Tahoma10Bold, Alignment.GoraSrodek, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Each of n00 to n07 gets three entries in the same order: 11X, then 50X for n00 or
			// 55X for the rest, then 24X. n00 alone is red, and it receives no FormatRow or border
			// call below.
			Rtf("n00", "11X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("n00", "50X", Fonts.Verdana9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("n00", "24X", Fonts.Verdana9, Alignment.SrodekSrodek, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// n01, n02 and n03 register identical entries, so they differ only in their FormatRow
			// calls further down.
			Rtf("n01", "11X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n01", "55X", Fonts.Verdana9Bold, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n01", "24X", Fonts.Verdana9Bold, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n02", "11X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n02", "55X", Fonts.Verdana9Bold, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n02", "24X", Fonts.Verdana9Bold, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n03", "11X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n03", "55X", Fonts.Verdana9Bold, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n03", "24X", Fonts.Verdana9Bold, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n04", "11X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n04", "55X", Fonts.Verdana9Bold, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// n04 breaks the n-row pattern in its third entry, using Verdana8 where the
			// neighbouring rows use Verdana9Bold. n04 also gets neither border call below.
			Rtf("n04", "24X", Fonts.Verdana8, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// n05 and n06 make the first entry bold as well, so all three of their entries use
			// Verdana9Bold.
			Rtf("n05", "11X", Fonts.Verdana9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n05", "55X", Fonts.Verdana9Bold, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n05", "24X", Fonts.Verdana9Bold, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n06", "11X", Fonts.Verdana9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n06", "55X", Fonts.Verdana9Bold, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n06", "24X", Fonts.Verdana9Bold, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// n07 uses Verdana4Bold for all three entries, the smallest font size passed anywhere
			// in this method.
			Rtf("n07", "11X", Fonts.Verdana4Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n07", "55X", Fonts.Verdana4Bold, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("n07", "24X", Fonts.Verdana4Bold, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// m00 has six red entries whose flag alternates false, true, false, true, false, true.
			// m01 to m03 pass false for all six entries. m00 gets no FormatRow, border or
			// separator call below.
			Rtf("m00", "15X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("m00", "12X", Fonts.Verdana9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("m00", "13X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("m00", "20X", Fonts.Verdana9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("m00", "16X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("m00", "14X", Fonts.Verdana9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// m01 alternates regular and bold fonts across its six entries and repeats the 16X and
			// 14X pair in positions three to six.
			Rtf("m01", "15X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m01", "12X", Fonts.Verdana9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m01", "16X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m01", "14X", Fonts.Verdana9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m01", "16X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m01", "14X", Fonts.Verdana9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// m02 is regular Verdana9 except for its bold first entry. Its fifth entry is the only
			// one among the m rows that is centred (SrodekSrodek) rather than left aligned.
			Rtf("m02", "15X", Fonts.Verdana9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m02", "12X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m02", "16X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m02", "14X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m02", "16X", Fonts.Verdana9, Alignment.SrodekSrodek, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m02", "15X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m03", "15X", Fonts.Verdana9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Unlike the other numeric patterns, this one is wrapped in braces and holds three
			// sections separated by semicolons. In .NET custom numeric format syntax, the sections
			// cover positive, negative and zero values, and here the zero section is a single
			// space.
			Rtf("m03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial10Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m03", "16X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m03", "14X", Fonts.Verdana9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m03", "16X", Fonts.Verdana9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("m03", "14X", Fonts.Verdana9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p21 and p22 register the same fourteen entries, all Arial9, centred, black and with
			// the flag true. Their first four format strings (4X, 13X, 41X, 5X) match the first
			// four of p02.
			Rtf("p21", "4X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "13X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "41X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "10X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "10X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "11X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "11X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "11X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "11X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "11X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "15X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "21X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "4X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "13X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "41X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "10X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "10X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "11X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "11X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "11X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "11X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "11X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "15X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "21X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 has fourteen red entries. Its first entry is right aligned (SrodekPrawa), like
			// the first entry of p01, p02 and P01. P00 below repeats this list entry for entry.
			Rtf("p00", "2X", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "33X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "4X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "9X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "10X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "11X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "13X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "28Y", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p01 differs from p00 in its second and third entries (12Z and 33Y rather than 11X
			// and 33X) and in its last entry (30Y rather than 28Y). Its numeric entries sit at
			// positions five, seven, eight, ten and eleven, all right aligned.
			Rtf("p01", "4X", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "12Z", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "33Y", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// By the usual meaning of numeric placeholders, # prints a digit only when needed and
			// 0 always prints one. So ##0.#### shows at least one integer digit and up to four
			// optional decimals, while ##0.00 below always shows exactly two.
			Rtf("p01", "###### ##0.####", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "5X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###### ##0.####", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###### ##0.####", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###### ##0.00", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###### ##0.00", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "11X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "15X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "30Y", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 is the only fourteen-entry key whose flag is false for every entry. Its third
			// entry and every entry from the eighth on use Arial9Bold, and the rest use Arial9.
			Rtf("p02", "4X", Fonts.Arial9, Alignment.SrodekPrawa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "13X", Fonts.Arial9, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "41X", Fonts.Arial9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial9, Alignment.SrodekSrodek, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Under the same placeholder rules, ##0.0000# always prints four decimals and allows a
			// fifth: 2.5 gives 2.5000 and 1.23456 gives 1.23456.
			Rtf("p02", "###### ##0.0000#", Fonts.Arial9, Alignment.SrodekPrawa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "5X", Fonts.Arial9, Alignment.SrodekSrodek, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###### ##0.0000#", Fonts.Arial9, Alignment.SrodekPrawa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###### ##0.0000#", Fonts.Arial9Bold, Alignment.SrodekPrawa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###### ##0.00", Fonts.Arial9Bold, Alignment.SrodekPrawa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###### ##0.00", Fonts.Arial9Bold, Alignment.SrodekPrawa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "11X", Fonts.Arial9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "15X", Fonts.Arial9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "30Y", Fonts.Arial9Bold, Alignment.SrodekLewa, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P00 repeats p00 entry for entry, so a change to one list has to be copied to the
			// other to keep them identical. Like p00, P00 gets no FormatRow or border call below.
			Rtf("P00", "2X", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "11X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "33X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "4X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "7X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "4X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "7X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "10X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "2X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "9X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "10X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "11X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "13X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("P00", "28Y", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// P01 repeats p01 entry for entry. Its FormatRow and border calls below differ from
			// p01's, so the two keys share column entries but not row formatting.
			Rtf("P01", "4X", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "12Z", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "33Y", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "5X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "###### ##0.####", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "5X", Fonts.Arial9, Alignment.SrodekSrodek, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "###### ##0.####", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "###### ##0.####", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "###### ##0.00", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "###### ##0.00", Fonts.Arial9, Alignment.SrodekPrawa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "11X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "15X", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "30Y", Fonts.Arial9, Alignment.SrodekLewa, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// These page-level calls sit after every Rtf registration and before any row-level
			// formatting call.
			Rozmiar(0, 0);
			MarginesInit(0, 5.0, 5.0, 2.0);
			// Orientacja
			Orientacja(true);

			Skala(1, 97);

			// SeparatorBeforeFirstColumn is called with false only for v01, m01, m02, m03 and p02.
			// No other key gets this call here.
			SeparatorBeforeFirstColumn("v01", false);
			// FormatRow passes CourierNew fonts, size 12 for v01 and the p rows and size 11 for
			// the n and m rows. These are separate from the Verdana and Arial fonts given to each
			// entry in the Rtf calls above.
			FormatRow("v01", 1, 0.0, 76.0, 0.0, 2.0, Fonts.CourierNew12, KnownColor.Black);

			// n01 through n07 each get one FormatRow call, while n00 gets none. Only n01 and n05
			// pass 2 as the integer argument and 2.0 as the third numeric value.
			FormatRow("n01", 2, 0.0, 0.0, 2.0, 2.0, Fonts.CourierNew11, KnownColor.Black);
			FormatRow("n02", 1, 0.0, 0.0, 0.0, 2.0, Fonts.CourierNew11, KnownColor.Black);
			FormatRow("n03", 0, 0.0, 0.0, 0.0, 2.0, Fonts.CourierNew11, KnownColor.Black);
			FormatRow("n04", 0, 0.0, 0.0, 0.0, 0.0, Fonts.CourierNew11, KnownColor.Black);
			FormatRow("n05", 2, 0.0, 0.0, 2.0, 0.0, Fonts.CourierNew11, KnownColor.Black);
			FormatRow("n06", 0, 0.0, 0.0, 0.0, 0.0, Fonts.CourierNew11, KnownColor.Black);
			FormatRow("n07", 0, 0.0, 0.0, 0.0, 0.0, Fonts.CourierNew11, KnownColor.Black);
			// The n-row border calls pass 0 and 3 as their second and third arguments, and 3 is
			// also the number of Rtf entries each n key has. n01, n02 and n03 get both a top and a
			// bottom border, n05 gets only a top border, and n04, n06 and n07 get none.
			TopBorder("n01", 0, 3, 1, 2, KnownColor.Black);
			BottomBorder("n01", 0, 3, 1, 2, 0, KnownColor.Black);
			TopBorder("n02", 0, 3, 1, 2, KnownColor.Black);
			BottomBorder("n02", 0, 3, 1, 2, 0, KnownColor.Black);
			TopBorder("n03", 0, 3, 1, 2, KnownColor.Black);
			BottomBorder("n03", 0, 3, 1, 2, 0, KnownColor.Black);
			TopBorder("n05", 0, 3, 1, 2, KnownColor.Black);

			// m01, m02 and m03 each get the same three calls with identical arguments: no
			// separator, one FormatRow and one TopBorder whose range arguments are 0 and 0. None
			// of them gets a bottom border.
			SeparatorBeforeFirstColumn("m01", false);
			SeparatorBeforeFirstColumn("m02", false);
			SeparatorBeforeFirstColumn("m03", false);
			FormatRow("m01", 0, 0.0, 0.0, 2.0, 0.0, Fonts.CourierNew11, KnownColor.Black);
			TopBorder("m01", 0, 0, 1, 2, KnownColor.Black);
			FormatRow("m02", 0, 0.0, 0.0, 2.0, 0.0, Fonts.CourierNew11, KnownColor.Black);
			TopBorder("m02", 0, 0, 1, 2, KnownColor.Black);
			FormatRow("m03", 0, 0.0, 0.0, 2.0, 0.0, Fonts.CourierNew11, KnownColor.Black);
			TopBorder("m03", 0, 0, 1, 2, KnownColor.Black);

			SeparatorBeforeFirstColumn("p02", false);

			// p01 and p02 pass 4.0 for the last two numeric values, where p21 and p22 pass 2.0.
			// The integer argument is 1 for p01 and p22, 2 for p21 and 4 for p02.
			FormatRow("p01", 1, 0.0, 0.0, 4.0, 4.0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 4, 0.0, 0.0, 4.0, 4.0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p21", 2, 0.0, 0.0, 2.0, 2.0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0.0, 0.0, 2.0, 2.0, Fonts.CourierNew12, KnownColor.Black);
			// For p01, p21 and p22, the border calls pass 0 and 14 as their second and third
			// arguments, and 14 matches the number of Rtf entries on each key. p02's top border
			// uses 0 and 11 while its bottom border uses 9 and 11, making p02 the only key whose
			// top and bottom calls differ in their second argument.
			TopBorder("p01", 0, 14, 0, 4, KnownColor.Black);
			BottomBorder("p01", 0, 14, 1, 4, 0, KnownColor.Black);
			TopBorder("p02", 0, 11, 0, 4, KnownColor.Black);
			BottomBorder("p02", 9, 11, 1, 4, 0, KnownColor.Black);
			// p21 and p22 pass 3 and 2 as the fourth and fifth border arguments, where p01 and p02
			// pass 0 or 1 and 4. Both rows get matching top and bottom borders.
			TopBorder("p21", 0, 14, 3, 2, KnownColor.Black);
			BottomBorder("p21", 0, 14, 3, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 14, 3, 2, KnownColor.Black);
			BottomBorder("p22", 0, 14, 3, 2, 0, KnownColor.Black);

			// P01 takes the same FormatRow arguments as p02 rather than those of p01, whose
			// entries it copies. Its border calls use 0 and 0 as range arguments, like the m rows,
			// rather than p01's 0 and 14.
			FormatRow("P01", 4, 0.0, 0.0, 4.0, 4.0, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("P01", 0, 0, 0, 4, KnownColor.Black);
			BottomBorder("P01", 0, 0, 1, 4, 0, KnownColor.Black);
		}
	}
}
