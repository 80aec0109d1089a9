/*
 * Builds the fixed layout of one report: Rtf calls record styled entries under short row keys, and
 * then page-level calls, row formatting and top and bottom borders follow for most of those keys.
 * Every call goes to a member of this class or its base ReportBase, so all settings live on the
 * report object, not in locals or return values. Twenty-one keys, p21 to E12, each get one
 * unbroken run of 17 Rtf calls, and m01 gets two. Then come MarginesInit, Orientacja, Skala and
 * SeparatorBeforeFirstColumn, and last FormatRow, TopBorder and BottomBorder for 17 keys, spelled
 * as in their Rtf runs.
 */
namespace QualaTro.Report.F1.KsZlAnalityka3
{
	using System.Drawing;
	using QualaTro.Algor;

	public partial class XXXKP05ODRUANAL : ReportBase
	{
		/// <summary>
		/// Takes no input and has no branches or loops, so its effect is fixed by the literals
		/// below, and the only way to change the layout is to edit them. The body has three parts
		/// in this order. First come the Rtf runs grouped by key. Then come four calls that name no
		/// row key or only m01. Last, each of 17 keys gets one FormatRow call and one
		/// TopBorder/BottomBorder pair, in the same key order in both groups. Keys p00, P00, e00,
		/// E00 and m01 get Rtf entries but no FormatRow or border call.
		/// </summary>
		public override void Init()
		{
			// Rtf takes a row key, a format string, a font, an alignment, a true/false flag and
			// three KnownColor values. It has no argument giving a position, so the order of these
			// lines is the only thing that sequences one key's entries. Inserting, deleting or
			// moving a line inside a run shifts every later entry of that key by one place. Like
			// most runs here, p21 uses black, black and white for the three colours. The count of
			// 17 also appears as the third argument of p21's TopBorder and BottomBorder calls
			// further down.
			Rtf("p21", "1X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The format strings made only of '#' are MiddleRight in this run. The first '####',
			// fourth in the run, is MiddleLeft instead in p02, p03, p04, p05, p12 and p13. The
			// seventh entry, the second '####', is MiddleRight in all 21 runs of 17.
			Rtf("p21", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The flag is true for the fourteenth, fifteenth and seventeenth entries of p21 and
			// false for the rest. The seventeenth entry has a true flag in all 21 runs of 17,
			// while both of m01's entries pass false, so the flag on a full run's last entry is
			// constant across keys.
			Rtf("p21", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The last three entries of p21 use Tahoma9 while the first fourteen use Tahoma8. p04,
			// p05 and p08 keep Tahoma8 for these three places as well, so a font change made here
			// does not carry over to those keys.
			Rtf("p21", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p21 ends with two '14X' entries: the first is MiddleRight with a false flag, and the
			// second is MiddleLeft with a true flag. Keys p01, P01, p02 to p05, p08, p10 to p13,
			// e02, E02, e12 and E12 put the brace-delimited amount format in these two places
			// instead.
			Rtf("p21", "14X", Fonts.Tahoma9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Tahoma9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The p22 run has the same format strings and fonts as p21 but differs in the tail.
			// Its eighth entry gets a true flag, the '18X' and eleventh '14X' entries are centred,
			// the eleventh also takes a true flag, and both closing '14X' entries are centred with
			// true flags. Later, p22 gets the same borders as p21, and its FormatRow differs from
			// p21's only in the first number, 1 against 2.
			Rtf("p22", "1X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "###", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "18X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Tahoma8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Tahoma9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Tahoma9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 uses the same format strings and fonts as p21 and p22. Its flags are true at the
			// eighth, eleventh, fourteenth, fifteenth and seventeenth entries. It has a
			// left-aligned '18X', a right-aligned eleventh '14X' and centred closing '14X'
			// entries. Neither p00 nor P00 appears in any FormatRow, TopBorder or BottomBorder
			// call below, so these entries are the only settings this method gives them.
			Rtf("p00", "1X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "###", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "14X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "14X", Fonts.Tahoma9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "14X", Fonts.Tahoma9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P00 differs from p00 only in the case of its key, and all 17 entries match p00's
			// argument for argument. Nothing here derives one run from the other, so an edit meant
			// for both has to be made in both runs.
			Rtf("P00", "1X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "###", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "14X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "14X", Fonts.Tahoma9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "14X", Fonts.Tahoma9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 takes Y in place of X in its tenth and eleventh format strings, '18Y' and '14Y',
			// both left-aligned. It ends with two entries in the brace-delimited amount format set
			// in Tahoma9. Its flags are true at the eighth, eleventh, fourteenth, fifteenth and
			// seventeenth entries, the same places as in p00.
			Rtf("p01", "1X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "18Y", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "14Y", Fonts.Tahoma8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The text inside the braces follows the three-section positive;negative;zero layout
			// of .NET custom numeric formats: spaces serve as literal group separators, there are
			// two fixed decimals, and a single space forms the zero section. Under that layout
			// 1234567.5 gives '1 234 567.50' and -1234567.5 gives '-1 234 567.50', because the
			// second section carries its own minus sign, while 0 gives a blank space. The same
			// string is repeated verbatim in every run that uses it, so a change of format has to
			// be made in each of them.
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P01 repeats p01's 17 entries exactly, and its TopBorder and BottomBorder calls below
			// also match p01's. The only place this method treats them differently is FormatRow,
			// where p01 passes 1 as its first number and P01 passes 0.
			Rtf("P01", "1X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "###", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "18Y", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "14Y", Fonts.Tahoma8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 is the first run with bold fonts. Tahoma9Bold goes on the first entry and on the
			// first '####', which is also MiddleLeft here. Tahoma8Bold goes on the sixth entry,
			// '3X', and on both amount entries. Its flags are true only at the fourteenth,
			// fifteenth and seventeenth entries. p12 further down repeats this run with maroon
			// colours.
			Rtf("p02", "1X", Fonts.Tahoma9Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "####", Fonts.Tahoma9Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Tahoma8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "14X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03 matches p02 except that its sixth entry, '3X', is Tahoma9Bold instead of
			// Tahoma8Bold. The two keys part more clearly in the later calls: p03's FormatRow is
			// 1, 0, 0, 0, 1 against p02's 2, 0, 0, 2, 2, and p03's BottomBorder starts from 14
			// rather than 0.
			Rtf("p03", "1X", Fonts.Tahoma9Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "####", Fonts.Tahoma9Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Tahoma9Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "14X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 is set entirely in Tahoma8, amounts included, with the first '####' left-aligned
			// and true flags only on the fifteenth and seventeenth entries. The p05 run that
			// follows is identical entry for entry, so the two keys differ only in their FormatRow
			// and border calls below. p04 gets 1, 0, 0, 0, 1, with a top value of 0 and a bottom
			// value of 1. p05 gets 2, 0, 0, 2, 2, with 2 for both borders.
			Rtf("p04", "1X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "####", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "14X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "1X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// These are the same 17 entries as p04. Nothing ties the two runs together, so keep
			// them in step by hand if a change is meant for both.
			Rtf("p05", "1X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "####", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "14X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "3X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "1X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p08 is set in Tahoma8 throughout except for its third entry, and its flags are true
			// at the fourteenth, fifteenth and seventeenth entries. Its FormatRow numbers are all
			// 0, and its TopBorder and BottomBorder calls pass 0 for every setting after the
			// shared 0, 17, 1.
			Rtf("p08", "1X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The third entry of p08 is the only one among the 17-entry runs set in Arial8; every
			// other entry in those runs uses a Tahoma font.
			Rtf("p08", "3X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "14X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "1X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p10 keeps X in its tenth and eleventh format strings where p01 uses Y, and its
			// eleventh entry is right-aligned where p01's is left-aligned. Otherwise it matches
			// p01: same fonts, and true flags at the eighth, eleventh, fourteenth, fifteenth and
			// seventeenth entries. Its FormatRow and border numbers below are the same as p08's.
			Rtf("p10", "1X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "###", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "14X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p11 uses the same format strings, fonts and alignments as p10 but sets the flag true
			// only at the eleventh and seventeenth entries. It shares p01's FormatRow numbers, 1,
			// 0, 0, 0, 0. Like p01 and P01, its BottomBorder ends with 15 where every other key
			// passes 0.
			Rtf("p11", "1X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "14X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "3X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "1X", Fonts.Tahoma9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p12 is p02 with KnownColor.Maroon as the first two colours on all 17 entries; fonts,
			// alignments, flags and format strings match p02 one for one. FormatRow and both
			// borders for p12 also take p02's numbers. Its FormatRow, like every FormatRow here,
			// still passes KnownColor.Black.
			Rtf("p12", "1X", Fonts.Tahoma9Bold, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "####", Fonts.Tahoma9Bold, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "3X", Fonts.Tahoma8Bold, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "14X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// p13 is p03 with Maroon in place of Black in the first two colours. All other
			// arguments are the same as p03's, including the FormatRow numbers 1, 0, 0, 0, 1 and
			// the BottomBorder starting at 14.
			Rtf("p13", "1X", Fonts.Tahoma9Bold, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "####", Fonts.Tahoma9Bold, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "3X", Fonts.Tahoma9Bold, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "14X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// e00 follows p00 with three changes. Its sixth entry is '57X' instead of '3X', and
			// its eleventh is '16X' instead of '14X'. Its eighth entry's flag is false, leaving
			// true flags at the eleventh, fourteenth, fifteenth and seventeenth entries. Like p00,
			// neither e00 nor E00 receives a FormatRow or border call.
			Rtf("e00", "1X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// '57X' appears only in the sixth place of e00 and E00, and '57Y' holds the same place
			// in e02, E02, e12 and E12. Every p-key has '3X' there instead.
			Rtf("e00", "57X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "16X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "14X", Fonts.Tahoma9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "14X", Fonts.Tahoma9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// E00 repeats e00's 17 entries without any difference, the same pairing as p00 and
			// P00.
			Rtf("E00", "1X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "57X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "16X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "3X", Fonts.Tahoma8, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "14X", Fonts.Tahoma9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "14X", Fonts.Tahoma9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// e02 sets its first entry and its '57Y' entry in Tahoma8Bold, uses '16X' at the
			// eleventh place with a false flag, and ends with two amount entries in Tahoma9. Its
			// flags are true only at the fifteenth and seventeenth entries. Its FormatRow numbers
			// are 0, 0, 0, 2, 2, and both its borders use 2.
			Rtf("e02", "1X", Fonts.Tahoma8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "57Y", Fonts.Tahoma8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "16X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "3X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// E02 repeats e02's 17 entries and gets the same borders. Only its FormatRow differs,
			// passing 0 for all five numbers where e02 ends with 2, 2.
			Rtf("E02", "1X", Fonts.Tahoma8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "57Y", Fonts.Tahoma8Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "16X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "3X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// e12 is e02 with Maroon as the first two colours, entry for entry, and its FormatRow
			// and borders also take e02's numbers.
			Rtf("e12", "1X", Fonts.Tahoma8Bold, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "57Y", Fonts.Tahoma8Bold, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "16X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "3X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// E12 is E02 in Maroon, so it too differs from its lower-case partner only in
			// FormatRow, where it passes all zeros.
			Rtf("E12", "1X", Fonts.Tahoma8Bold, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "7X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "3X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "57Y", Fonts.Tahoma8Bold, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "####", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "###", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "6X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "18X", Fonts.Tahoma8, Alignment.MiddleLeft, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "16X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "1X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "2X", Fonts.Tahoma8, Alignment.MiddleCenter, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "3X", Fonts.Tahoma8, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "1X", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.MiddleRight, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// m01 gets just two entries, '15X' and '68X'. Both are Arial10 and MiddleLeft with a
			// false flag, in Navy, Navy and White. It is the only key with Navy or Arial10 and the
			// only run whose last flag is false. m01 takes no FormatRow or border call; instead it
			// is the one key passed to SeparatorBeforeFirstColumn.
			Rtf("m01", "15X", Fonts.Arial10, Alignment.MiddleLeft, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("m01", "68X", Fonts.Arial10, Alignment.MiddleLeft, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			// MarginesInit, Orientacja and Skala take no row key and are each called once, after
			// every Rtf run and before any FormatRow. Their literal arguments are 1, 5, 5, 2;
			// false; and 1, 100.
			MarginesInit(1, 5, 5, 2);
			Orientacja(false);
			Skala(1, 100);
			// Only m01 is passed to SeparatorBeforeFirstColumn, with false as its second argument;
			// none of the other 21 keys gets this call.
			SeparatorBeforeFirstColumn("m01", false);
			// FormatRow is given a key, five numbers, a font and a colour. In all 17 calls the
			// second and third numbers are 0, the font is CourierNew12 and the colour is Black, so
			// only the first, fourth and fifth numbers vary. Six patterns occur: 2, 0, 0, 2, 2 for
			// p21, p02, p05 and p12; 1, 0, 0, 2, 2 for p22; 1, 0, 0, 0, 1 for p03, p04 and p13; 1,
			// 0, 0, 0, 0 for p01 and p11; 0, 0, 0, 2, 2 for e02 and e12; and all zeros for the
			// rest.
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p01", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			// P01 is one of five keys given all zeros, with p08, p10, E02 and E12. Its lower-case
			// partner p01 gets 1 as the first number, which is the only difference between the two
			// keys in this method.
			FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p05", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p08", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p10", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p11", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			// p12 gets the same FormatRow numbers as p02, and the colour passed here is Black even
			// though p12's Rtf entries use Maroon.
			FormatRow("p12", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p13", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
			// The e-keys pass 0 as the first number in all four of their FormatRow calls. The
			// lower-case e02 and e12 end with 2, 2, and their upper-case partners end with 0, 0.
			FormatRow("e02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("E02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("e12", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("E12", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			// Each key given a FormatRow gets one TopBorder and one BottomBorder, in the same key
			// order as the FormatRow calls above. TopBorder passes 0, 17 and 1 for every key. Its
			// fourth number is 2 for p21, p22, p02, p05, p12, e02, E02, e12 and E12, and 0 for the
			// rest. BottomBorder adds a sixth number and otherwise starts 0, 17, 1, except for p03
			// and p13.
			TopBorder("p21", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("p21", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("p22", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("p01", 0, 17, 1, 0, KnownColor.Black);
			// p01's BottomBorder is one of three, with P01 and p11, that pass 15 as the last
			// number; every other BottomBorder passes 0 there. Its fourth number matches p01's
			// TopBorder value of 0.
			BottomBorder("p01", 0, 17, 1, 0, 15, KnownColor.Black);
			TopBorder("P01", 0, 17, 1, 0, KnownColor.Black);
			BottomBorder("P01", 0, 17, 1, 0, 15, KnownColor.Black);
			TopBorder("p02", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("p02", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("p03", 0, 17, 1, 0, KnownColor.Black);
			// p03's BottomBorder starts from 14 while its TopBorder starts from 0, and p13 is the
			// only other key with this start. Its fourth number is 1 against the top's 0, a split
			// shared by p04 and p13. Every other key passes the same value to both borders.
			BottomBorder("p03", 14, 17, 1, 1, 0, KnownColor.Black);
			TopBorder("p04", 0, 17, 1, 0, KnownColor.Black);
			BottomBorder("p04", 0, 17, 1, 1, 0, KnownColor.Black);
			TopBorder("p05", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("p05", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("p08", 0, 17, 1, 0, KnownColor.Black);
			BottomBorder("p08", 0, 17, 1, 0, 0, KnownColor.Black);
			TopBorder("p10", 0, 17, 1, 0, KnownColor.Black);
			BottomBorder("p10", 0, 17, 1, 0, 0, KnownColor.Black);
			TopBorder("p11", 0, 17, 1, 0, KnownColor.Black);
			BottomBorder("p11", 0, 17, 1, 0, 15, KnownColor.Black);
			// p12 repeats p02's border values exactly.
			TopBorder("p12", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("p12", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("p13", 0, 17, 1, 0, KnownColor.Black);
			BottomBorder("p13", 14, 17, 1, 1, 0, KnownColor.Black);
			TopBorder("e02", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("e02", 0, 17, 1, 2, 0, KnownColor.Black);
			// E02 and E12 take the same border values as e02 and e12, 2 on both sides, although
			// their FormatRow calls above pass only zeros.
			TopBorder("E02", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("E02", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("e12", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("e12", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("E12", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("E12", 0, 17, 1, 2, 0, KnownColor.Black);
		}
	}
}
