/*
 * Sets up the ZOISZL2 report's layout from literals only, reading no fields or parameters. It
 * registers styles under short string keys, then sets row spacing, borders and page settings
 * through the inherited ReportBase calls. First, Rtf is called once per column for each key: the
 * five keys x00–x04 get three columns each in DarkSlateGray. The ten lowercase p keys and the six
 * uppercase P keys get eleven or thirteen columns in Black or Maroon. Then come MarginesInit,
 * Orientacja, Skala and SeparatorBeforeFirstColumn, followed by FormatRow, TopBorder and
 * BottomBorder calls that name the same keys, so a key renamed in one place must be renamed in the
 * others.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois2 {
	public partial class ZOISZL2 : ReportBase {
		public override void Init() {
			// Each Rtf call takes a row key, a column spec string, a font, an alignment, a flag
			// and three KnownColor values. The three x00 calls differ only in their spec strings
			// ("37X", "5X", "43X"), and that same sequence of specs repeats for x01–x04. Because
			// calls that share a key can be identical apart from their position, the order of the
			// calls within a key is the only thing that tells them apart. Moving a line therefore
			// moves that setting to a different slot of the key.
			Rtf(@"x00", @"37X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf(@"x00", @"5X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf(@"x00", @"43X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x01 keeps x00's three specs and fonts but centres all three columns, and it still
			// passes true as the flag. It is the only x key that gets both a TopBorder and a
			// BottomBorder further down.
			Rtf(@"x01", @"37X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf(@"x01", @"5X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf(@"x01", @"43X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x02 mixes alignments across its three slots (Right, Center, Left), while the first
			// two x keys use one alignment for the whole row. Every x call passes DarkSlateGray
			// for the first two colours and White for the third.
			Rtf(@"x02", @"37X", Fonts.Arial10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf(@"x02", @"5X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf(@"x02", @"43X", Fonts.Arial10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x03 differs from x02 only in its third slot, which is right-aligned instead of
			// left-aligned; the specs, font, flag and colours are the same.
			Rtf(@"x03", @"37X", Fonts.Arial10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf(@"x03", @"5X", Fonts.Arial10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf(@"x03", @"43X", Fonts.Arial10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x key whose calls all pass false as the flag; x00–x03 pass true in
			// every slot. Its alignments run Right, Left, Left. x04 is also the key named in
			// SeparatorBeforeFirstColumn and the only x key besides x01 that gets a border.
			Rtf(@"x04", @"37X", Fonts.Arial10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf(@"x04", @"5X", Fonts.Arial10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf(@"x04", @"43X", Fonts.Arial10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// p21 is the first of the thirteen-column keys, all in Verdana9 and Black. Its first
			// three slots are centred with the flag true. The remaining ten slots use the specs
			// "14X", "14X", "13X", "13X", then "14X" six times. p22 repeats this exact sequence of
			// spec strings, so the two keys line up slot by slot; changing a spec in one without
			// the other breaks that match.
			Rtf(@"p21", @"18X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p21", @"35X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p21", @"6X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From here to the end of p21 the calls come in five pairs of one shape: a
			// right-aligned slot with the flag false, then a left-aligned slot with the flag true.
			// For example, slots 4 and 5 are ("14X", Right, false) and ("14X", Left, true).
			Rtf(@"p21", @"14X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p21", @"14X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p21", @"13X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p21", @"13X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p21", @"14X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p21", @"14X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p21", @"14X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p21", @"14X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p21", @"14X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p21", @"14X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 copies p21's specs and font, but every slot is centred. The flag still
			// alternates false/true across slots 4–13 as in p21, so only the alignment separates
			// these ten slots from p21's.
			Rtf(@"p22", @"18X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p22", @"35X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p22", @"6X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p22", @"14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p22", @"14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p22", @"13X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p22", @"13X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p22", @"14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p22", @"14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p22", @"14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p22", @"14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p22", @"14X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p22", @"14X", Fonts.Verdana9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 has thirteen slots, all left-aligned. Its spec strings match p21's except the
			// first, which is "19X" where p21 has "18X". No FormatRow, TopBorder or BottomBorder
			// call below names p00, so its spacing and borders come only from whatever ReportBase
			// uses when none are set.
			Rtf(@"p00", @"19X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p00", @"35X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The third p00 slot is the only one in this key that uses Arial8; the other twelve
			// use Tahoma9. The same exception is repeated for P00.
			Rtf(@"p00", @"6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p00", @"13X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p00", @"13X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Slot 12 of p00 is the only slot in this key that passes false as the flag; every
			// other p00 slot, including slot 13 right after it, passes true. P00 repeats the same
			// pattern.
			Rtf(@"p00", @"14X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 has eleven slots: three text slots ("22Z", "35X", "7X") and eight amount slots.
			// Its text fonts alternate Arial8, Arial9, Arial8. Its borders below use lineWidth 13
			// like the thirteen-slot keys, even though only eleven Rtf calls are made for p01.
			Rtf(@"p01", @"22Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p01", @"35X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p01", @"7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Amount slots pass a braced string in place of a count-and-letter spec. Read as a
			// .NET custom numeric format, it has three sections: positive, negative, and zero,
			// where the zero section is a single space. For example, 1234567.891 shows as "1 234
			// 567.89", -1234567.891 as "-1 234 567.89", and 0 or a value that rounds to zero at
			// two decimals, such as 0.004, shows as a blank. The flag alternates false/true across
			// the eight amount slots, starting with false.
			Rtf(@"p01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 has the same eleven-slot layout as p01 but uses bold fonts throughout:
			// Tahoma8Bold for the text and amounts, and Arial8Bold for the third slot. Its second
			// spec is "35Y" where p01 has "35X".
			Rtf(@"p02", @"21Z", Fonts.Tahoma8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p02", @"35Y", Fonts.Tahoma8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p02", @"6X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The eight p02 amount slots repeat p01's format string and its false/true
			// alternation; only the font differs from p01.
			Rtf(@"p02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p03 returns to thirteen slots in Tahoma9, with three text slots followed by ten
			// amount slots. All three text slots pass false as the flag, unlike p01 and p02, where
			// text slots pass true.
			Rtf(@"p03", @"18X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p03", @"36X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p03", @"6X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The p03 amount slots are all right-aligned Tahoma9. Unlike p01 and p02, they do not
			// alternate the flag.
			Rtf(@"p03", @"{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This last p03 slot is the only one in the key that passes true, so the flag pattern
			// here is ten falses then one true, not pairs. The same end-only pattern holds for
			// p04, p05 and their uppercase copies.
			Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 is drawn in Maroon for all thirteen slots; its borders below, however, pass
			// Black. Its text slots use Tahoma8 and the specs "121Z", "4X", "7X", which are
			// different from every earlier key's first three specs.
			Rtf(@"p04", @"121Z", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p04", @"4X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p04", @"7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// The ten p04 amount slots use Arial9 and the same three-section format as the other
			// amount slots. For example, a zero value leaves the cell blank and a negative value
			// gets a leading minus.
			Rtf(@"p04", @"{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// p05 repeats p04's specs, alignments, flags and Maroon colours, but sets its amount
			// slots in Tahoma8Bold instead of Arial9. That font is the only difference between the
			// two keys' Rtf calls.
			Rtf(@"p05", @"121Z", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p05", @"4X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p05", @"7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// Like p04, p05 passes false on every amount slot except the last, which passes true
			// below.
			Rtf(@"p05", @"{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"p05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// p11 has thirteen slots in Tahoma8 and Black: three left-aligned text slots with the
			// flag true, then ten right-aligned amount slots. The amount slots alternate the flag
			// false/true, starting with false.
			Rtf(@"p11", @"19X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p11", @"35X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p11", @"6X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p12's thirteen Rtf calls are identical to p11's in every argument. The two keys
			// differ only in the FormatRow spacing given below (spaceBeforeRow 2 for p11, 1 for
			// p12).
			Rtf(@"p12", @"19X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p12", @"35X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p12", @"6X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"p12", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The uppercase P keys repeat their lowercase counterparts slot by slot. P00 matches
			// p00 in every argument, including the Arial8 third slot and the false flag in slot
			// 12. Because the key strings differ only in case, the p and P sets are kept apart
			// only if the key lookup is case-sensitive.
			Rtf(@"P00", @"19X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P00", @"35X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P00", @"6X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P00", @"13X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P00", @"13X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P00", @"14X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P00", @"14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P01 matches p01 in all eleven slots: three text slots followed by eight amount slots
			// with the flag alternating false/true.
			Rtf(@"P01", @"22Z", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P01", @"35X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P01", @"7X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P01", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P02 matches p02, including the "35Y" second spec and the Tahoma8Bold and Arial8Bold
			// fonts.
			Rtf(@"P02", @"21Z", Fonts.Tahoma8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P02", @"35Y", Fonts.Tahoma8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P02", @"6X", Fonts.Arial8Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P02", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P03 matches p03: text slots that pass false, then ten amount slots of which only the
			// last passes true.
			Rtf(@"P03", @"18X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P03", @"36X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P03", @"6X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P03", @"{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf(@"P03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P04 matches p04 in all its Rtf arguments and keeps the Maroon colours. It differs
			// from p04 only in its BottomBorder call further down.
			Rtf(@"P04", @"121Z", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P04", @"4X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P04", @"7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P04", @"{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// P05 matches p05, again with Tahoma8Bold amounts and Maroon colours; its borders are
			// the same as p05's.
			Rtf(@"P05", @"121Z", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P05", @"4X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P05", @"7X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P05", @"{####### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf(@"P05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);

			// After all the column slots are registered, three page-level calls follow with
			// literal arguments, and none of them names a row key. MarginesInit receives four
			// values, Orientacja false, and Skala two values. Nothing in this method reads those
			// values back.
			MarginesInit(3, 5, 5, 2);
			Orientacja(false);
			Skala(100, 93);
			// Of all the keys registered above, x04 is the only one passed to
			// SeparatorBeforeFirstColumn.
			SeparatorBeforeFirstColumn(@"x04", false);
			// x01's FormatRow spacing matches its borders: spaceBeforeColumn 4 here equals the
			// TopBorder's spaceBeforeColumn 4, and spaceAfterColumn 2 equals the BottomBorder's
			// spaceBeforeColumn 2. Changing one side without the other breaks that match. The font
			// and colour here (CourierNew10, DarkSlateGray) are given at the row level, alongside
			// the Arial10 fonts set per slot in the Rtf calls.
			FormatRow(@"x01", spaceBeforeRow : 4, spaceAfterRow : 0, rowHeight : 5, spaceBeforeColumn : 4, spaceAfterColumn : 2, font : Fonts.CourierNew10, color : KnownColor.DarkSlateGray);
			// For the x keys lineWidth is 3, the same as the number of Rtf slots each x key has.
			// Both x01 borders use lineHeight 1 and DarkSlateGray.
			TopBorder(@"x01", beginColumn : 0, lineWidth : 3, lineHeight : 1, spaceBeforeColumn : 4, color : KnownColor.DarkSlateGray);
			BottomBorder(@"x01", beginColumn : 0, lineWidth : 3, lineHeight : 1, spaceBeforeColumn : 2, spaceAfterRow : 0, color : KnownColor.DarkSlateGray);
			// x02 and x03 get all-zero spacing and no border calls, so nothing here separates them
			// from the rows around them. x00 gets no FormatRow at all.
			FormatRow(@"x02", spaceBeforeRow : 0, spaceAfterRow : 0, rowHeight : 5, spaceBeforeColumn : 0, spaceAfterColumn : 0, font : Fonts.CourierNew10, color : KnownColor.DarkSlateGray);
			FormatRow(@"x03", spaceBeforeRow : 0, spaceAfterRow : 0, rowHeight : 5, spaceBeforeColumn : 0, spaceAfterColumn : 0, font : Fonts.CourierNew10, color : KnownColor.DarkSlateGray);
			// x04 has spaceBeforeRow 1 and spaceAfterColumn 2. The 2 matches the spaceBeforeColumn
			// of the bottom border that follows, which is the only border x04 gets.
			FormatRow(@"x04", spaceBeforeRow : 1, spaceAfterRow : 0, rowHeight : 5, spaceBeforeColumn : 0, spaceAfterColumn : 2, font : Fonts.CourierNew10, color : KnownColor.DarkSlateGray);
			BottomBorder(@"x04", beginColumn : 0, lineWidth : 3, lineHeight : 1, spaceBeforeColumn : 2, spaceAfterRow : 0, color : KnownColor.DarkSlateGray);
			// From here on, the p keys use CourierNew12 and Black at the row level, and rowHeight
			// is 0 for all of them, where every x key uses 5. p21 opens with spaceBeforeRow 2 and
			// spaceBeforeColumn 2.
			FormatRow(@"p21", spaceBeforeRow : 2, spaceAfterRow : 0, rowHeight : 0, spaceBeforeColumn : 2, spaceAfterColumn : 0, font : Fonts.CourierNew12, color : KnownColor.Black);
			// p22 mirrors p21: its spaceAfterColumn 2 matches its BottomBorder's spaceBeforeColumn
			// 2, just as p21's spaceBeforeColumn 2 matches its TopBorder's.
			FormatRow(@"p22", spaceBeforeRow : 1, spaceAfterRow : 0, rowHeight : 0, spaceBeforeColumn : 0, spaceAfterColumn : 2, font : Fonts.CourierNew12, color : KnownColor.Black);
			// p01 and p02 have zero row spacing, while p03, p04 and p05 each have spaceBeforeRow
			// 1. Column spacing is 1 on both sides for most of these keys; p01 has 1 before and 0
			// after.
			FormatRow(@"p01", spaceBeforeRow : 0, spaceAfterRow : 0, rowHeight : 0, spaceBeforeColumn : 1, spaceAfterColumn : 0, font : Fonts.CourierNew12, color : KnownColor.Black);
			FormatRow(@"p02", spaceBeforeRow : 0, spaceAfterRow : 0, rowHeight : 0, spaceBeforeColumn : 1, spaceAfterColumn : 1, font : Fonts.CourierNew12, color : KnownColor.Black);
			FormatRow(@"p03", spaceBeforeRow : 1, spaceAfterRow : 0, rowHeight : 0, spaceBeforeColumn : 1, spaceAfterColumn : 1, font : Fonts.CourierNew12, color : KnownColor.Black);
			// p04 is the only p key whose FormatRow has zero column spacing on both sides, and its
			// two borders also pass spaceBeforeColumn 0.
			FormatRow(@"p04", spaceBeforeRow : 1, spaceAfterRow : 0, rowHeight : 0, spaceBeforeColumn : 0, spaceAfterColumn : 0, font : Fonts.CourierNew12, color : KnownColor.Black);
			FormatRow(@"p05", spaceBeforeRow : 1, spaceAfterRow : 0, rowHeight : 0, spaceBeforeColumn : 1, spaceAfterColumn : 1, font : Fonts.CourierNew12, color : KnownColor.Black);
			// p11 has spaceBeforeRow 2 and p12 has 1. That is the only difference between the two
			// keys, whose Rtf calls are otherwise identical.
			FormatRow(@"p11", spaceBeforeRow : 2, spaceAfterRow : 0, rowHeight : 0, spaceBeforeColumn : 1, spaceAfterColumn : 1, font : Fonts.CourierNew12, color : KnownColor.Black);
			FormatRow(@"p12", spaceBeforeRow : 1, spaceAfterRow : 0, rowHeight : 0, spaceBeforeColumn : 1, spaceAfterColumn : 1, font : Fonts.CourierNew12, color : KnownColor.Black);
			// p21 and p22 together form a two-row band. Its outer edges (p21's top and p22's
			// bottom) use lineHeight 2, and the edges where the two rows meet (p21's bottom and
			// p22's top) use lineHeight 1. Each thicker edge pairs with spacing 2 on that side,
			// while the inner edges use spacing 0.
			TopBorder(@"p21", beginColumn : 0, lineWidth : 13, lineHeight : 2, spaceBeforeColumn : 2, color : KnownColor.Black);
			BottomBorder(@"p21", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 0, spaceAfterRow : 0, color : KnownColor.Black);
			TopBorder(@"p22", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 0, color : KnownColor.Black);
			BottomBorder(@"p22", beginColumn : 0, lineWidth : 13, lineHeight : 2, spaceBeforeColumn : 2, spaceAfterRow : 0, color : KnownColor.Black);
			// p01's borders use lineHeight 1 with spaceBeforeColumn 1 on both edges. Every p and P
			// border passes lineWidth 13, including those of the eleven-slot keys p01, p02, P01
			// and P02.
			TopBorder(@"p01", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, color : KnownColor.Black);
			BottomBorder(@"p01", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, spaceAfterRow : 0, color : KnownColor.Black);
			// p02's borders pass spaceBeforeColumn 2, while its FormatRow passes spaceBeforeColumn
			// 1 and spaceAfterColumn 1, so unlike x01 and p21 these two values do not match.
			TopBorder(@"p02", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 2, color : KnownColor.Black);
			BottomBorder(@"p02", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 2, spaceAfterRow : 0, color : KnownColor.Black);
			TopBorder(@"p03", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, color : KnownColor.Black);
			BottomBorder(@"p03", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, spaceAfterRow : 0, color : KnownColor.Black);
			// p04's bottom border is the only border in this method that has a non-zero
			// spaceAfterRow (15); every other BottomBorder passes 0.
			TopBorder(@"p04", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 0, color : KnownColor.Black);
			BottomBorder(@"p04", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 0, spaceAfterRow : 15, color : KnownColor.Black);
			TopBorder(@"p05", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, color : KnownColor.Black);
			BottomBorder(@"p05", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, spaceAfterRow : 0, color : KnownColor.Black);
			// p11 and p12 both get identical top and bottom borders: lineWidth 13, lineHeight 1,
			// spaceBeforeColumn 1 and Black.
			TopBorder(@"p11", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, color : KnownColor.Black);
			BottomBorder(@"p11", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, spaceAfterRow : 0, color : KnownColor.Black);
			TopBorder(@"p12", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, color : KnownColor.Black);
			BottomBorder(@"p12", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, spaceAfterRow : 0, color : KnownColor.Black);
			// The P borders start here and copy the lowercase values for P01–P05. No FormatRow
			// call names any P key, and P00 gets neither FormatRow nor borders, just as p00 gets
			// none.
			TopBorder(@"P01", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, color : KnownColor.Black);
			BottomBorder(@"P01", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, spaceAfterRow : 0, color : KnownColor.Black);
			TopBorder(@"P02", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 2, color : KnownColor.Black);
			BottomBorder(@"P02", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 2, spaceAfterRow : 0, color : KnownColor.Black);
			TopBorder(@"P03", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, color : KnownColor.Black);
			BottomBorder(@"P03", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, spaceAfterRow : 0, color : KnownColor.Black);
			// P04's borders match p04's except that the bottom one passes spaceAfterRow 0 where
			// p04 passes 15. This is the only place where a P key's settings differ from its
			// lowercase counterpart.
			TopBorder(@"P04", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 0, color : KnownColor.Black);
			BottomBorder(@"P04", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 0, spaceAfterRow : 0, color : KnownColor.Black);
			// P05's borders repeat p05's exactly (lineHeight 1, spaceBeforeColumn 1, spaceAfterRow
			// 0). These are the last settings Init records.
			TopBorder(@"P05", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, color : KnownColor.Black);
			BottomBorder(@"P05", beginColumn : 0, lineWidth : 13, lineHeight : 1, spaceBeforeColumn : 1, spaceAfterRow : 0, color : KnownColor.Black);
		}
	}
}
