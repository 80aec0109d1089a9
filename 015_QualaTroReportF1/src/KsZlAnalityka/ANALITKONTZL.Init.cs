/*
 * Builds one report's formatting table in a single override. First, 321 Rtf calls register entries
 * under 23 string keys, each call passing a pattern string, a font, an alignment, a flag and three
 * colours. Keys x00 to x04 get three entries each, and the twelve p keys and six e/E keys get
 * seventeen each. Once every key is registered, three page-level calls with no key run once.
 * FormatRow, TopBorder and BottomBorder then attach further settings to most keys, but x00, p00,
 * e00 and E00 receive Rtf entries only.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.KsZlAnalityka
{
	public partial class ANALITKONTZL : ReportBase
	{
		/// <summary>
		/// Takes no arguments and returns nothing; everything it sets goes through inherited calls
		/// on this instance, so the outcome rests only on the literals below. The Rtf calls for
		/// each key are consecutive, and no key reappears later among the Rtf calls, so a key's
		/// entries can be checked by counting its lines. Every Rtf call passes the same colour
		/// twice and then White, and that colour follows the key group: DarkSlateGray for x keys,
		/// Maroon for p12, p13, e12 and E12, and Black for the rest.
		/// </summary>
		override public void Init()
		{
			// x00 registers patterns 37X, 5X and 43X in that order, all Tahoma10, all Left-aligned
			// and all with the flag true. x01 to x04 reuse the same three patterns in the same
			// order, so within this group only alignment and the flag change from key to key.
			Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00","5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
			Rtf("x00","43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x01 centres all three entries and keeps the flag true. Of the x keys, only x01 later
			// gets both a TopBorder and a BottomBorder.
			Rtf("x01","37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01","5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01","43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x02 mixes alignments, with Rignt first, Center second and Left third. The enum
			// member is spelled Rignt throughout this file, and any new call has to use that exact
			// name to compile.
			Rtf("x02","37X", Fonts.Tahoma10, Alignment.Rignt, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02","5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02","43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x03 differs from x02 only in its last entry, which is Rignt instead of Left. x02 and
			// x03 also receive identical FormatRow arguments and no border calls, so this one
			// alignment is the whole difference between the two keys.
			Rtf("x03","37X", Fonts.Tahoma10, Alignment.Rignt, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03","5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03","43X", Fonts.Tahoma10, Alignment.Rignt, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only key in the method whose entries all pass false for the flag. It is
			// also the key handed to SeparatorBeforeFirstColumn, and the only x key with a
			// BottomBorder but no TopBorder. Its first entry is Rignt and the other two are Left.
			Rtf("x04","37X", Fonts.Tahoma10, Alignment.Rignt, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04","5X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04","43X", Fonts.Tahoma10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// p21 opens the seventeen-entry sequence used by every p key: 1X, 7X, 3X, ####, ###,
			// 3X, ####, ###, 6X, 18X, 14X, 1X, 2X, 3X, 1X, then two final entries. The e/E keys
			// change only the sixth and eleventh patterns. Keys in this family differ by font,
			// alignment and flag at each position, and by whether the final pair is 14X or a
			// numeric format string. Comparing two keys line by line is therefore the quickest way
			// to see what sets them apart.
			Rtf("p21", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The #### and ### patterns consist of # characters only, unlike the nX patterns
			// around them. In p21 both pairs are Rignt-aligned Tahoma8 with the flag false.
			Rtf("p21", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From here to the end of p21 the alignments lean right: the 14X and 1X entries are
			// Rignt and 2X is centred. The flag becomes true from the fourteenth entry onward,
			// except on the sixteenth.
			Rtf("p21", "14X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The last two p21 entries switch to Tahoma9 and use the 14X pattern, where p01 to p13
			// place the brace-wrapped numeric format string. The sixteenth is Rignt with the flag
			// false, and the seventeenth is Left with the flag true.
			Rtf("p21", "14X", Fonts.Tahoma9, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 repeats p21's seventeen patterns but sets the flag true on the eighth entry,
			// which p21 leaves false.
			Rtf("p22", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "###", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 centres its 18X entry, where p21 has it Left. The next entry, 14X, is also
			// centred with the flag true, where p21 has it Rignt and false. These are the main
			// places p22 departs from p21 before the final pair.
			Rtf("p22", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The fifteenth entry matches p21, but both final p22 entries are centred Tahoma9 14X
			// patterns with the flag true, whereas p21's final pair is Rignt then Left.
			Rtf("p22", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 uses the p21 patterns, with Tahoma8 through the fourteenth entry and Tahoma9
			// afterwards. It sets the flag on entries 8, 11, 14, 15 and 17, and ends with two
			// centred 14X entries. p00 gets no FormatRow or border call, so these Rtf entries are
			// all it receives.
			Rtf("p00", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "###", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "14X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 matches p00 entry for entry through the fifteenth. It then replaces the two 14X
			// patterns with the brace-wrapped numeric format string, both Rignt Tahoma9, with the
			// sixteenth unflagged and the seventeenth flagged.
			Rtf("p01", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "14X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Inside the braces is a three-section pattern in .NET custom numeric style:
			// positive;negative;zero. Read that way, 1234567.5 puts 567 in the ##0 group, 234 in
			// the ### group and 1 in the leading ######, giving 1 234 567 followed by the decimal
			// separator and 50. The spaces are literal pattern characters, not culture group
			// separators. -1234567.5 takes the second section with its explicit minus. Zero, and
			// values like 0.004 that round to zero at two decimals, take the third section and
			// show as one space.
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 keeps the p01 patterns but changes fonts. The first and fourth entries use
			// Tahoma9Bold and are Left-aligned, the sixth uses Tahoma8Bold, and the final numeric
			// pair uses Tahoma8Bold instead of Tahoma9. Only the fourteenth, fifteenth and
			// seventeenth entries carry the flag true.
			Rtf("p02", "1X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "####", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "14X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The sixteenth and seventeenth entries share one format string and differ only in the
			// flag, false then true. Every key that ends with this string uses the same split.
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03 is p02 with a single font change: the sixth entry is Tahoma9Bold rather than
			// Tahoma8Bold. The larger differences between them come later, in FormatRow and in a
			// BottomBorder whose range starts at 14.
			Rtf("p03", "1X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "####", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "14X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 returns to plain Tahoma8 for all seventeen entries and makes the fourth entry
			// Left, where p01 has Rignt. Its flag is true only on the fifteenth and seventeenth
			// entries.
			Rtf("p04", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "####", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "14X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The fourteenth entry is Rignt and unflagged in p04 and p05, while most other p keys
			// flag this position.
			Rtf("p04", "3X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "1X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p05 registers exactly the same seventeen entries as p04. The two keys are told apart
			// only by their FormatRow and border arguments further down.
			Rtf("p05", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "####", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "14X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "3X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "1X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p08 follows p01's sequence but uses Tahoma8 everywhere except the third entry, which
			// is the only Arial8 entry in the method. It flags only the fourteenth, fifteenth and
			// seventeenth entries.
			Rtf("p08", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "14X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "3X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "1X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p11 uses p01's fonts and alignments but flags only its last entry. The eighth,
			// eleventh, fourteenth and fifteenth entries, which p01 sets true, are all false here.
			Rtf("p11", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "14X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "3X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p11 is the only p, e or E key that passes false at this fifteenth position; every
			// other key passes true.
			Rtf("p11", "1X", Fonts.Tahoma9, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p12 copies p02 entry for entry with Maroon in place of Black for the first two
			// colours. Its FormatRow and border values also match p02's, but the colour argument
			// of those later calls stays Black.
			Rtf("p12", "1X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "####", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "3X", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "14X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "3X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Rignt, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// p13 copies p03 in Maroon in the same way, including the Tahoma9Bold sixth entry. It
			// also shares p03's FormatRow values and the BottomBorder that starts at 14.
			Rtf("p13", "1X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "####", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "3X", Fonts.Tahoma9Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "14X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "3X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Rignt, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// e00 starts the e/E family, whose pattern sequence departs from the p keys in two
			// places. The sixth pattern is 57X or 57Y instead of 3X, and the eleventh is 16X
			// instead of 14X. Like p00, e00 ends with two centred Tahoma9 14X entries, but it
			// leaves the eighth entry unflagged and sets the flag on entries 11, 14, 15 and 17.
			Rtf("e00", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "57X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In e00 and E00 this 16X entry is flagged true; in e02, E02, e12 and E12 the same
			// pattern is unflagged.
			Rtf("e00", "16X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "3X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "14X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e00", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// E00 repeats e00's seventeen entries exactly, and neither key gets a FormatRow or
			// border call. The two registrations therefore differ only in the letter case of the
			// key.
			Rtf("E00", "1X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "57X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "16X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "3X", Fonts.Tahoma8, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "14X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E00", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// e02 bolds its first entry with Tahoma8Bold and uses the 57Y pattern, also
			// Tahoma8Bold, for the sixth. Its flag is true only on the fifteenth and seventeenth
			// entries, and its numeric format pair is in Tahoma9.
			Rtf("e02", "1X", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// 57Y is the only pattern in the method that ends in Y. It appears in e02, E02, e12
			// and E12, while e00 and E00 use 57X at this position.
			Rtf("e02", "57Y", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "16X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "3X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// E02 registers the same entries as e02. In FormatRow, e02 passes 2 in the fourth and
			// fifth integers while E02 passes zeros.
			Rtf("E02", "1X", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "57Y", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "16X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "3X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Rignt, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// e12 copies e02 entry for entry with Maroon as the first two colours. As with p12 and
			// p13, the later FormatRow and border calls for this key pass Black.
			Rtf("e12", "1X", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "57Y", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "16X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "3X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("e12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// E12 copies e12's Rtf entries exactly, just as E02 copies e02.
			Rtf("E12", "1X", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "3X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "57Y", Fonts.Tahoma8Bold, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "####", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "###", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "6X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "16X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "1X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "2X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "3X", Fonts.Tahoma8, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "1X", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Rignt, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("E12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Rignt, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// Page-level setup runs after every Rtf registration and before any per-key
			// formatting. These three calls take no key, so unlike the rest of Init they are not
			// tied to any registered entry.
			MarginesInit(1, 5, 5, 2);
			Orientacja(false);
			Skala(1, 95);
			// x04 is passed here by name, so renaming or removing that key must also be done in
			// this call, not only in its Rtf, FormatRow and BottomBorder calls.
			SeparatorBeforeFirstColumn("x04");
			// FormatRow takes a key, five integers, a Courier New font and a colour. The font is
			// CourierNew10 for x keys and CourierNew12 for every other key, never the Tahoma or
			// Arial fonts used by Rtf. The second integer is 0 in every call, and the third is 5
			// for every x key and 0 for all other keys. x01 gets 4, 0, 5, 4, 2, the largest values
			// in its group.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x01's TopBorder spans 0 to 3, matching the three Rtf entries each x key carries. The
			// p and e/E border calls below span 0 to 17, matching their seventeen entries, so a
			// key that gains or loses an entry would no longer match its border range.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			// BottomBorder takes one more integer than TopBorder. x01 and x04 both call it with 0,
			// 3, 1, 2, 0, while x01's TopBorder passes 4 where the bottom call passes 2.
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// Apart from x01, x04 is the only x key whose first and fifth FormatRow values are
			// nonzero. x02 and x03 pass zeros everywhere except the third position.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// FormatRow values group the p and e/E keys: 2, 0, 0, 2, 2 for p21, p02, p05 and p12;
			// 1, 0, 0, 2, 2 for p22; 1, 0, 0, 0, 1 for p03, p04 and p13; 0, 0, 0, 2, 2 for e02 and
			// e12; and all zeros for p01, p08, p11, E02 and E12.
			FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// p01, p08 and p11 pass the same all-zero values here and the same 0, 17, 1, 0 border
			// values. These three keys therefore differ only in their Rtf entries.
			FormatRow("p01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// p03 and p04 share FormatRow values but not border values, since p03's BottomBorder
			// starts at 14 and p04's starts at 0.
			FormatRow("p03", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
			// p05 takes the same values as p21, p02 and p12. Because its Rtf entries are identical
			// to p04's, these values and its border calls are what tell p05 from p04.
			FormatRow("p05", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p08", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p11", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p12", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p13", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
			// e02 and E02 have identical Rtf entries and identical border calls, and so do e12 and
			// E12. The 2, 2 in the last two integers here, against zeros for E02 and E12, is the
			// only thing that separates each pair.
			FormatRow("e02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("E02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("e12", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("E12", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			// Every p and e/E key that gets FormatRow also gets one TopBorder and one
			// BottomBorder, and every call passes 1 as the third integer. The last TopBorder
			// integer is 2 for p21, p22, p02, p05, p12 and all four e/E keys, and 0 for the rest.
			// The matching BottomBorder integer is 2 for the same keys and 0 or 1 for the rest,
			// and the trailing BottomBorder integer is always 0.
			TopBorder("p21", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("p21", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("p22", 0, 17, 1, 2, 0, KnownColor.Black);
			// p01 passes 0 in both border calls where p21 and p22 pass 2, and p08 and p11 below
			// use the same values.
			TopBorder("p01", 0, 17, 1, 0, KnownColor.Black);
			BottomBorder("p01", 0, 17, 1, 0, 0, KnownColor.Black);
			TopBorder("p02", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("p02", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("p03", 0, 17, 1, 0, KnownColor.Black);
			// p03 and p13 are the only keys whose BottomBorder starts at 14 rather than 0, giving
			// a range of 14 to 17 against the 0 to 17 of their TopBorder. Their fourth
			// BottomBorder integer is 1, against 0 in their TopBorder.
			BottomBorder("p03", 14, 17, 1, 1, 0, KnownColor.Black);
			TopBorder("p04", 0, 17, 1, 0, KnownColor.Black);
			// p04 keeps the full 0 to 17 range on both calls but uses 1 in the fourth BottomBorder
			// integer, as p03 does. For bottom borders, p04 and p03 differ only in where the range
			// starts.
			BottomBorder("p04", 0, 17, 1, 1, 0, KnownColor.Black);
			// p05 uses 2 in both border calls, matching the FormatRow group it shares with p21,
			// p02 and p12.
			TopBorder("p05", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("p05", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("p08", 0, 17, 1, 0, KnownColor.Black);
			BottomBorder("p08", 0, 17, 1, 0, 0, KnownColor.Black);
			TopBorder("p11", 0, 17, 1, 0, KnownColor.Black);
			BottomBorder("p11", 0, 17, 1, 0, 0, KnownColor.Black);
			// p12 and p13 repeat the border values of p02 and p03, and the colour stays Black even
			// though their Rtf entries are Maroon.
			TopBorder("p12", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("p12", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("p13", 0, 17, 1, 0, KnownColor.Black);
			BottomBorder("p13", 14, 17, 1, 1, 0, KnownColor.Black);
			// All four e/E keys that get borders use the same values: 0, 17, 1, 2 on top and 0,
			// 17, 1, 2, 0 on the bottom. e00 and E00 get no border call at all.
			TopBorder("e02", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("e02", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("E02", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("E02", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("e12", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("e12", 0, 17, 1, 2, 0, KnownColor.Black);
			TopBorder("E12", 0, 17, 1, 2, KnownColor.Black);
			BottomBorder("E12", 0, 17, 1, 2, 0, KnownColor.Black);
		}
	}
}
