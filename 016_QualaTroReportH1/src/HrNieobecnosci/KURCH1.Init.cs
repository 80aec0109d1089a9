/*
 * Sets up the report layout in two phases, all through members inherited from ReportBase. First a
 * long run of Rtf calls attaches entries to row keys: three for each x key and eleven for each p
 * and r key. Each entry carries a pattern string, font, alignment, a flag and three colours. Then
 * Rozmiar and Skala are called with constants, and SeparatorBeforeFirstColumn, FormatRow,
 * TopBorder and BottomBorder are applied per key. Both phases refer to rows only by the same key
 * strings, so a renamed or misspelt key in one phase no longer matches the other.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
{
public partial class KURCH1 : ReportBase
{
	/// <summary>
	/// Takes no input and returns nothing; every value it passes is a literal, so the layout is
	/// fixed and only changes by editing these calls.
	/// </summary>
	public override void Init()
	{
		// The x00 to x04 keys each get the same three pattern strings in the same order (37X, 5X,
		// 43X), in CourierNew9 and DarkSlateGray. Between keys only the alignment and the flag
		// vary.
		Rtf("x00", "37X", Fonts.CourierNew9, Alignment.Align_MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x00", "5X", Fonts.CourierNew9, Alignment.Align_MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x00", "43X", Fonts.CourierNew9, Alignment.Align_MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		// Under x01 all three entries are centred, whereas x00 above is left-aligned throughout.
		Rtf("x01", "37X", Fonts.CourierNew9, Alignment.Align_MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x01", "5X", Fonts.CourierNew9, Alignment.Align_MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x01", "43X", Fonts.CourierNew9, Alignment.Align_MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		// Under x02 the alignments run right, centre, left, mirroring across the middle 5X entry.
		Rtf("x02", "37X", Fonts.CourierNew9, Alignment.Align_MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x02", "5X", Fonts.CourierNew9, Alignment.Align_MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x02", "43X", Fonts.CourierNew9, Alignment.Align_MiddleLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		// Under x03 both outer entries are right-aligned around a centred middle entry.
		Rtf("x03", "37X", Fonts.CourierNew9, Alignment.Align_MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x03", "5X", Fonts.CourierNew9, Alignment.Align_MiddleCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x03", "43X", Fonts.CourierNew9, Alignment.Align_MiddleRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		// x04 is the only x key whose three entries pass false for the flag. Further down it also
		// receives SeparatorBeforeFirstColumn with false.
		Rtf("x04", "37X", Fonts.CourierNew9, Alignment.Align_MiddleRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x04", "5X", Fonts.CourierNew9, Alignment.Align_MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		Rtf("x04", "43X", Fonts.CourierNew9, Alignment.Align_MiddleLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
		// p21 and p22 share one sequence of pattern strings: 4X, 6X, 27X, 6X, 5X, two 9X and four
		// 7X. That makes eleven entries each, matching the 11 passed to their borders below. They
		// use Arial9 in black.
		Rtf("p21", "4X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "6X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "27X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "6X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "5X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// This sixth p21 entry is the only one in the key that is right-aligned and passes false.
		// Its p22 counterpart is centred and passes true.
		Rtf("p21", "9X", Fonts.Arial9, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// The seventh p21 entry passes default(Alignment), which is the enum's zero value, instead
		// of a named member. Changing the enum's member order would change which alignment this
		// entry gets.
		Rtf("p21", "9X", Fonts.Arial9, default(Alignment), true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "7X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "7X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "7X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p21", "7X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p22 repeats the p21 sequence with every entry centred and true, so it differs from p21
		// only in the sixth and seventh entries.
		Rtf("p22", "4X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "6X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "27X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "6X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "5X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "9X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "9X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "7X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "7X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "7X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p22", "7X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p00 follows the p01 to p03 column sequence but in Arial8 and red throughout. It keeps
		// the plain 7X pattern in its last four entries where p01 to p03 use the numeric pattern.
		Rtf("p00", "4X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("p00", "6X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("p00", "27X", Fonts.Arial8, Alignment.Align_MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("p00", "6X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("p00", "5X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		// The two date-style patterns sit in the sixth and seventh positions. These are the same
		// positions that hold the two 9X entries in p21 and p22.
		Rtf("p00", "Add.MM.yyyy", Fonts.Arial8, Alignment.Align_MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("p00", "Add.MM.yyyy", Fonts.Arial8, Alignment.Align_MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("p00", "7X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("p00", "7X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("p00", "7X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("p00", "7X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		// p01, p02 and p03 share the same pattern strings, Arial9 and black. They differ in
		// alignment only in the first three entries being right, right, left, and otherwise only
		// in which entries pass true for the flag.
		Rtf("p01", "4X", Fonts.Arial9, Alignment.Align_MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "6X", Fonts.Arial9, Alignment.Align_MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "27X", Fonts.Arial9, Alignment.Align_MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "6X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "5X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Align_MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.Align_MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// In .NET's custom numeric format syntax, the three semicolon-separated sections apply to
		// positive, negative and zero values. Here the zero section is a single space, so a zero
		// prints as a blank rather than 0.
		Rtf("p01", "{#####;-#####; }", Fonts.Arial9, Alignment.Align_MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "{#####;-#####; }", Fonts.Arial9, Alignment.Align_MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "{#####;-#####; }", Fonts.Arial9, Alignment.Align_MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p01", "{#####;-#####; }", Fonts.Arial9, Alignment.Align_MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// p02 passes false for its first three entries and true for the remaining eight, placing
		// it between p01 (all true) and p03 (all false).
		Rtf("p02", "4X", Fonts.Arial9, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "6X", Fonts.Arial9, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "27X", Fonts.Arial9, Alignment.Align_MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "6X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "5X", Fonts.Arial9, Alignment.Align_MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "Add.MM.yyyy", Fonts.Arial9, Alignment.Align_MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "Add.MM.yyyy", Fonts.Arial9, Alignment.Align_MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "{#####;-#####; }", Fonts.Arial9, Alignment.Align_MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "{#####;-#####; }", Fonts.Arial9, Alignment.Align_MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "{#####;-#####; }", Fonts.Arial9, Alignment.Align_MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p02", "{#####;-#####; }", Fonts.Arial9, Alignment.Align_MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// Every p03 entry passes false, and p03 is one of the three keys later given
		// SeparatorBeforeFirstColumn with false.
		Rtf("p03", "4X", Fonts.Arial9, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "6X", Fonts.Arial9, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "27X", Fonts.Arial9, Alignment.Align_MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "6X", Fonts.Arial9, Alignment.Align_MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "5X", Fonts.Arial9, Alignment.Align_MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "Add.MM.yyyy", Fonts.Arial9, Alignment.Align_MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "Add.MM.yyyy", Fonts.Arial9, Alignment.Align_MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "{#####;-#####; }", Fonts.Arial9, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "{#####;-#####; }", Fonts.Arial9, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "{#####;-#####; }", Fonts.Arial9, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("p03", "{#####;-#####; }", Fonts.Arial9, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// r00 is an exact copy of p00's eleven entries: Arial8, red, the same patterns and the
		// same alignments.
		Rtf("r00", "4X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("r00", "6X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("r00", "27X", Fonts.Arial8, Alignment.Align_MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("r00", "6X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("r00", "5X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("r00", "Add.MM.yyyy", Fonts.Arial8, Alignment.Align_MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("r00", "Add.MM.yyyy", Fonts.Arial8, Alignment.Align_MiddleLeft, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("r00", "7X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("r00", "7X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("r00", "7X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		Rtf("r00", "7X", Fonts.Arial8, Alignment.Align_MiddleRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
		// r04 uses Arial9Bold and passes false throughout. Its sequence is 4X, 6X, 27X, 5X, two
		// 9X, one date pattern and four numeric patterns, so it has no second 6X and only one date
		// entry. Its columns therefore do not line up one-for-one with p01 to p03, even though it
		// also has eleven entries and the same border count.
		Rtf("r04", "4X", Fonts.Arial9Bold, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("r04", "6X", Fonts.Arial9Bold, Alignment.Align_MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("r04", "27X", Fonts.Arial9Bold, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// This 5X entry sits fourth in r04, one position earlier than the 5X in the p keys,
		// because r04 has no second 6X entry.
		Rtf("r04", "5X", Fonts.Arial9Bold, Alignment.Align_MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("r04", "9X", Fonts.Arial9Bold, Alignment.Align_MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("r04", "9X", Fonts.Arial9Bold, Alignment.Align_MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("r04", "Add.MM.yyyy", Fonts.Arial9Bold, Alignment.Align_MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("r04", "{#####;-#####; }", Fonts.Arial9Bold, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("r04", "{#####;-#####; }", Fonts.Arial9Bold, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("r04", "{#####;-#####; }", Fonts.Arial9Bold, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		Rtf("r04", "{#####;-#####; }", Fonts.Arial9Bold, Alignment.Align_MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
		// Both calls use fixed literal arguments and sit between the Rtf registrations and the
		// per-key row formatting.
		Rozmiar(0,0);
		Skala(1,100);
		// The keys given SeparatorBeforeFirstColumn with false are x04, p03 and r04. These are
		// exactly the keys whose Rtf entries all pass false for the flag.
		SeparatorBeforeFirstColumn("x04", false);
		// x01 passes 4 as its first number, x04 passes 1, and x02 and x03 pass 0. All four x keys
		// share CourierNew10 and DarkSlateGray, and x00 gets no FormatRow, TopBorder or
		// BottomBorder call.
		FormatRow("x01", 4, 0,5,4,2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
		// The 3 here equals the number of Rtf entries registered under x01. The same value recurs
		// in x04's BottomBorder.
		TopBorder("x01", 0, 3,1,4, KnownColor.DarkSlateGray);
		BottomBorder("x01", 0, 3,1,2,0, KnownColor.DarkSlateGray);
		// x02 and x03 receive identical formatting and no border calls of their own.
		FormatRow("x02", 0, 0,5,0,0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
		FormatRow("x03", 0, 0,5,0,0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
		// x04 ends with 2 in its last number, like x01. Its BottomBorder call matches x01's
		// argument for argument.
		FormatRow("x04", 1, 0,5,0,2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
		BottomBorder("x04", 0, 3,1,2,0, KnownColor.DarkSlateGray);
		// These separator calls come before their keys' FormatRow calls, just as x04's separator
		// precedes its FormatRow above.
		SeparatorBeforeFirstColumn("p03", false);
		SeparatorBeforeFirstColumn("r04", false);
		// The p and r keys all use CourierNew12 in black, but only their first number varies: p01
		// 2, p02 4, p03 1, r04 0. p21 and p22 pass 2 and 2 in the last two positions where the
		// others pass 4 and 4. p00 and r00 get no FormatRow or border call.
		FormatRow("p01", 2, 0,0,4,4, Fonts.CourierNew12, KnownColor.Black);
		FormatRow("p02", 4, 0,0,4,4, Fonts.CourierNew12, KnownColor.Black);
		FormatRow("p03", 1, 0,0,4,4, Fonts.CourierNew12, KnownColor.Black);
		FormatRow("r04", 0, 0,0,4,4, Fonts.CourierNew12, KnownColor.Black);
		FormatRow("p21", 2, 0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
		FormatRow("p22", 1, 0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
		// The 11 in every p and r border call equals the eleven Rtf entries registered for each of
		// those keys. Adding or removing an entry under one of these keys leaves its count out of
		// step with these calls.
		TopBorder("p01", 0, 11,0,4, KnownColor.Black);
		BottomBorder("p01", 0, 11,1,4,0, KnownColor.Black);
		// p02 passes 4 as the first number of both borders where p01, p03 and r04 pass 0. In its
		// BottomBorder the third number is 0 instead of the 1 the others use.
		TopBorder("p02", 4, 11,0,4, KnownColor.Black);
		BottomBorder("p02", 4, 11,0,4,0, KnownColor.Black);
		TopBorder("p03", 0, 11,0,4, KnownColor.Black);
		BottomBorder("p03", 0, 11,1,4,0, KnownColor.Black);
		TopBorder("r04", 0, 11,0,4, KnownColor.Black);
		BottomBorder("r04", 0, 11,1,4,0, KnownColor.Black);
		// p21 and p22 get identical borders, with 2 and 2 where the other p keys pass 0 and 4 on
		// top, and 1 and 4 (p02 0 and 4) on the bottom.
		TopBorder("p21", 0, 11,2,2, KnownColor.Black);
		BottomBorder("p21", 0, 11,2,2,0, KnownColor.Black);
		TopBorder("p22", 0, 11,2,2, KnownColor.Black);
		BottomBorder("p22", 0, 11,2,2,0, KnownColor.Black);
	} // Init
} // class KURCH1
} // namespace
