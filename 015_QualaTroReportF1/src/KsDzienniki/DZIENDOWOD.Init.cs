/*
 * Configures the DZIENDOWOD report layout by calling inherited ReportBase helpers. Each call names
 * a row by a string key: x00–x04, p21, p22, p00–p04, p31, p32, m01 and P00–P03. The first long run
 * of Rtf calls lists, key by key, a pattern string, font, alignment, flag and three KnownColor
 * values. Page-level calls follow, and then the FormatRow, SeparatorBeforeFirstColumn, TopBorder
 * and BottomBorder calls refer back to the same keys. Those later calls match on the exact
 * literal, so a key renamed in one place must be renamed everywhere, including its letter case.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDzienniki
{
    public partial class DZIENDOWOD : ReportBase
    {
        #region Необходимые переопределения

        /// <summary>
        /// Init only makes calls on the base class and returns nothing. Everything it sets up is
        /// held by ReportBase, so the order of calls is the only structure here. The Rtf calls for
        /// one key sit next to each other in the order written. The FormatRow and border calls come
        /// after all Rtf calls.
        /// </summary>
        public override void Init()
        {
			// The x00 to x04 keys each get exactly three Rtf calls, with patterns "37X", "5X" and
			// "43X" in that order. Every x call uses Tahoma10, DarkSlateGray for the first two
			// colours and White for the third. The x rows differ only in alignment and the boolean
			// flag.
			Rtf("x00", "37X", Fonts.Tahoma10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00",  "5X", Fonts.Tahoma10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.Tahoma10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x01 differs from x00 only in alignment. All three x01 entries are right-aligned,
			// while all three x00 entries are centred. Font, flag and colours are the same in
			// both.
			Rtf("x01", "37X", Fonts.Tahoma10, Alignment.right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01",  "5X", Fonts.Tahoma10, Alignment.right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.Tahoma10, Alignment.right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x02 and x03 mix alignments within a row. x02 runs top, right, centre across its
			// three entries, and x03 runs top, right, top. Both keep the flag true like x00 and
			// x01.
			Rtf("x02", "37X", Fonts.Tahoma10, Alignment.top,    true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02",  "5X", Fonts.Tahoma10, Alignment.right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.Tahoma10, Alignment.center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "37X", Fonts.Tahoma10, Alignment.top,    true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03",  "5X", Fonts.Tahoma10, Alignment.right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.Tahoma10, Alignment.top,    true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x key whose Rtf calls pass false as the flag. Its alignments run
			// top, centre, centre. It is also the key passed to SeparatorBeforeFirstColumn further
			// down.
			Rtf("x04", "37X", Fonts.Tahoma10, Alignment.top,    false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04",  "5X", Fonts.Tahoma10, Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.Tahoma10, Alignment.center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 begins the sixteen-entry groups. p21, p22, p00 to p04, p31, p32 and P00 to P03
            // each receive exactly sixteen Rtf calls. That count of 16 reappears as the third
            // argument of every TopBorder and BottomBorder call for these keys. A cell added to or
            // removed from one of these groups should therefore be checked against those border
            // calls.
            Rtf("p21", "4X", Fonts.Arial8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// From the third entry on, p21 switches from Arial8 to Arial9; only its first two
			// entries use Arial8. The "####" and "###" patterns appear at the same positions,
			// fourth to seventh, in every sixteen-entry group.
			Rtf("p21", "2X", Fonts.Arial9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "####", Fonts.Arial9, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "####", Fonts.Arial9, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "###", Fonts.Arial9, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "7X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "5X", Fonts.Arial9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "1X", Fonts.Arial9, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "1X", Fonts.Arial9, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "3X", Fonts.Arial9, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "1X", Fonts.Arial9, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The last two p21 entries both use "16X". They differ in alignment and flag: centre
			// with false, then right with true.
			Rtf("p21", "16X", Fonts.Arial9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "16X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 repeats p21 entry for entry with two exceptions. The second entry ("7X") is
			// top-aligned here instead of right-aligned. The fifteenth entry ("16X") is
			// right-aligned with the flag true instead of centred with false. Any other change to
			// one of the two groups would need to be made in both to keep them matching.
			Rtf("p22", "4X", Fonts.Arial8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "2X", Fonts.Arial9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "####", Fonts.Arial9, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "####", Fonts.Arial9, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "###", Fonts.Arial9, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "12X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "7X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "5X", Fonts.Arial9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "1X", Fonts.Arial9, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "1X", Fonts.Arial9, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "3X", Fonts.Arial9, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "1X", Fonts.Arial9, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "16X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "16X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 is all Arial8 except the eleventh entry ("1X"), which uses Arial9. It replaces
			// the "12X"/"7X"/"5X" middle of p21 with "19X", "8X", "8X". It ends with two "15X"
			// entries, top then right, both flagged true.
			Rtf("p00", "5X", Fonts.Arial8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "7X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "###", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "19X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This is the one Arial9 entry inside p00. P00 below repeats the same font at the same
			// position.
			Rtf("p00", "1X", Fonts.Arial9, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "3X", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "1X", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "15X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 opens with "#####" rather than an "nX" pattern. It uses Arial7 for the third and
			// fourth entries and Arial8 elsewhere.
			Rtf("p01", "#####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "7X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial7, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "####", Fonts.Arial7, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "###", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// "30Y" is the only pattern in p01, p02, P01 and P02 ending in Y rather than X. The
			// "1X" after it is centred with the flag true, unlike the later top-aligned "1X"
			// entries.
			Rtf("p01", "30Y", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "1X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "3X", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "1X", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The last two entries of p01 carry a pattern in braces. Inside, the text follows the
			// .NET custom numeric format layout of positive;negative;zero sections. Read that way,
			// the zero section is a single space, so a value of exactly 0 would show blank instead
			// of "0.00". The same braced pattern closes p01 to p04, p31, p32 and P01 to P03,
			// always once with flag false and once with true.
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 has the same patterns, fonts, alignments and flags as p01; only the colours
			// change. Entries 3 to 7 and 10 to 16 switch all three colours to Maroon, Maroon,
			// White.
			Rtf("p02", "#####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "7X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial7, Alignment.center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p02", "####", Fonts.Arial7, Alignment.top, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial8, Alignment.center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p02", "####", Fonts.Arial8, Alignment.top, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p02", "###", Fonts.Arial8, Alignment.top, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// Within p02 the "30Y" and following "1X" entries stay Black even though the entries
			// around them are Maroon. The first two entries also stay Black.
			Rtf("p02", "30Y", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "1X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X", Fonts.Arial8, Alignment.center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p02", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p02", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial8, Alignment.top, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p02", "1X", Fonts.Arial8, Alignment.top, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// Both numeric entries of p02 are Maroon. P02 below matches this colouring exactly.
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.top, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.top, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// p03 switches to Tahoma8Bold from the third entry on. Its first two entries stay
			// Arial8: "4X" centred and "7X" right with the flag true.
			Rtf("p03", "4X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "7X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Unlike p01 and p02, p03 passes false for the "###" entry and the first "3X" after
			// the pattern block. Its middle entries are "7X", "7X", "6X" rather than "30Y", "1X",
			// "6X".
			Rtf("p03", "2X", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "####", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "####", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "###", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "7X", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "7X", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "6X", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "1X", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "1X", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "3X", Fonts.Tahoma8Bold, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "1X", Fonts.Tahoma8Bold, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04 repeats p03's sixteen Rtf calls exactly. The two keys then differ only in the
			// first FormatRow argument: 2 for p03 and 1 for p04. Their TopBorder and BottomBorder
			// calls are identical.
			Rtf("p04", "4X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "7X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "2X", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "####", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "####", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "###", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "7X", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "7X", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "6X", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "1X", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "1X", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Tahoma8Bold, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "1X", Fonts.Tahoma8Bold, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p31 uses Arial8 throughout and passes false for every entry except the fourteenth
			// ("1X") and the last numeric one. Its first entry "6X" is centred, and its second
			// entry "7X" is right-aligned with false.
			Rtf("p31", "6X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "7X", Fonts.Arial8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "2X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "3X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "###", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "17X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// "24Z" is the only Z pattern in the method. p32 puts "9X" at this position and
			// otherwise repeats p31 call for call.
			Rtf("p31", "24Z", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "8X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "3X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "1X", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p31", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p32 differs from p31 only in the ninth entry ("9X" instead of "24Z") and in its
			// FormatRow call, where it passes 1 instead of 2. Their border calls match.
			Rtf("p32", "6X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "7X", Fonts.Arial8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "2X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "3X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "###", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "17X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "9X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "8X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "3X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "1X", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p32", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// m01 is the only key with two Rtf calls, "15X" and "68X". It is the only key using
			// Navy, Navy, White with Arial10. It gets a SeparatorBeforeFirstColumn call but no
			// FormatRow or border calls.
			Rtf("m01", "15X", Fonts.Arial10, Alignment.center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			Rtf("m01", "68X", Fonts.Arial10, Alignment.center, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White);
			// P00 to P03 repeat the Rtf calls of p00 to p03 exactly, each key matching its
			// lower-case partner entry for entry. The keys are distinct strings, and the later
			// FormatRow calls give them different arguments. P00, like p00, never appears in a
			// FormatRow or border call.
			Rtf("P00", "5X", Fonts.Arial8, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "7X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "2X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "3X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "###", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "19X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "8X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "8X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "1X", Fonts.Arial9, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "3X", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "1X", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "15X", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "15X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Identical to p01's sixteen calls. FormatRow later passes 0 as the first argument for
			// P01 where p01 gets 1.
			Rtf("P01", "#####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "7X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "2X", Fonts.Arial7, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "####", Fonts.Arial7, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "###", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "30Y", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "1X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "6X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "3X", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "1X", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Identical to p02, including the Maroon pattern. FormatRow gives P02 all zeros for
			// its numeric arguments, while p02 gets 1,0,0,4,4. Both keys get the same TopBorder
			// and BottomBorder calls.
			Rtf("P02", "#####", Fonts.Arial8, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "7X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "2X", Fonts.Arial7, Alignment.center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P02", "####", Fonts.Arial7, Alignment.top, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P02", "3X", Fonts.Arial8, Alignment.center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P02", "####", Fonts.Arial8, Alignment.top, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P02", "###", Fonts.Arial8, Alignment.top, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P02", "30Y", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "1X", Fonts.Arial8, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P02", "6X", Fonts.Arial8, Alignment.center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P02", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P02", "1X", Fonts.Arial8, Alignment.top, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P02", "3X", Fonts.Arial8, Alignment.top, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P02", "1X", Fonts.Arial8, Alignment.top, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.top, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			Rtf("P02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, Alignment.top, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);
			// Identical to p03, including the two Arial8 entries followed by Tahoma8Bold.
			// FormatRow gives P03 all zeros while p03 gets 2,0,0,4,4. The border calls for the two
			// keys match.
			Rtf("P03", "4X", Fonts.Arial8, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "7X", Fonts.Arial8, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "2X", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "####", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "3X", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "####", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "###", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "7X", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "7X", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "6X", Fonts.Tahoma8Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "1X", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "1X", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "3X", Fonts.Tahoma8Bold, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "1X", Fonts.Tahoma8Bold, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.top, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.top, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// These three page-level calls come between the Rtf block and the row-level FormatRow
			// calls. They take plain numeric and boolean arguments and no row key.
			MarginesInit(1, 5, 5, 2);
			Orientacja(false);
			Skala(100, 95);
            // Only x04 and m01 are passed to SeparatorBeforeFirstColumn, both with false. Every
            // other key gets no such call.
            SeparatorBeforeFirstColumn("x04", false);
			// The x rows use CourierNew10 with DarkSlateGray, while the p and P rows use
			// CourierNew12 with Black. For x01, the fourth and fifth arguments (4 and 2) reappear
			// as the fourth argument of its TopBorder and BottomBorder calls below.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x01 is the only x key with a TopBorder call. Its second and third arguments, 0 and
			// 3, match the three Rtf entries registered for x01.
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			// The same BottomBorder arguments (0, 3, 1, 2, 0) are used for x04 further down, so
			// both rows get identical bottom-border settings.
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// x02 and x03 share FormatRow arguments 0,0,5,0,0 and get no border calls. x00 gets
			// neither a FormatRow nor a border call.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x04's fifth FormatRow argument is 2, and its BottomBorder below also passes 2 as the
			// fourth argument, matching x01.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("m01", false);
            // In every p and P FormatRow call, the second and third arguments are 0. Only the
            // first and the last two vary, for example 2,2,2 for p21 and 1,2,2 for p22.
            FormatRow("p21", 2,0,0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1,0,0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01 gets 1 as its first argument with zeros after it. The upper-case keys that
            // follow pass zeros in every numeric position.
            FormatRow("p01", 1,0,0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // P01, P02 and P03 are formatted here next to p01, not next to their lower-case
            // partners. Their FormatRow arguments differ from those partners even though their Rtf
            // calls are identical.
            FormatRow("P01", 0,0,0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P02", 0,0,0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P03", 0,0,0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // p02 passes 4,4 as its last two arguments, yet its TopBorder and BottomBorder calls
            // below pass 2. For p03 and p04 the border value is 4, matching their FormatRow
            // values.
            FormatRow("p02", 1,0,0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // p03 and p04 share the last two arguments 4,4 and differ only in the first: 2 here
            // versus 1 for p04.
            FormatRow("p03", 2,0,0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1,0,0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // p31 and p32 use 1,1 for the last two arguments, matching the value 1 in their border
            // calls. As with p03 and p04, the pair differs only in the first argument: 2 versus 1.
            FormatRow("p31", 2,0,0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p32", 1,0,0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			// Every p and P border call passes 0 and 16 as its second and third arguments. That
			// matches the sixteen Rtf calls registered for each of these keys.
			TopBorder("p21", 0,16, 1, 2,KnownColor.Black);
			BottomBorder("p21", 0,16, 1, 2, 0,KnownColor.Black);
			TopBorder("p22", 0,16, 1, 2,KnownColor.Black);
			BottomBorder("p22", 0,16, 1, 2, 0,KnownColor.Black);
			// p01 and P01 pass 0 in the fourth argument of both borders. These are the only
			// p-family border calls with 0 there.
			TopBorder("p01", 0,16, 1, 0,KnownColor.Black);
			// p01 and P01 are the only keys whose BottomBorder passes 15 as the sixth argument;
			// every other BottomBorder call passes 0. 15 is one below the sixteen-entry count.
			BottomBorder("p01", 0,16, 1, 0, 15,KnownColor.Black);
			TopBorder("P01", 0,16, 1, 0,KnownColor.Black);
			BottomBorder("P01", 0,16, 1, 0, 15,KnownColor.Black);
			// p02 and P02 get the same border calls (0,16,1,2 and 0,16,1,2,0), even though their
			// FormatRow arguments differ.
			TopBorder("p02", 0,16, 1, 2,KnownColor.Black);
			BottomBorder("p02", 0,16, 1, 2, 0,KnownColor.Black);
			TopBorder("P02", 0,16, 1, 2,KnownColor.Black);
			BottomBorder("P02", 0,16, 1, 2, 0,KnownColor.Black);
			// p03, P03 and p04 all use 4 in their border calls, so the three keys share top and
			// bottom border settings.
			TopBorder("p03", 0,16, 1, 4,KnownColor.Black);
			BottomBorder("p03", 0,16, 1, 4, 0,KnownColor.Black);
			TopBorder("P03", 0,16, 1, 4,KnownColor.Black);
			BottomBorder("P03", 0,16, 1, 4, 0,KnownColor.Black);
			TopBorder("p04", 0,16, 1, 4,KnownColor.Black);
			BottomBorder("p04", 0,16, 1, 4, 0,KnownColor.Black);
			// p31 and p32 are the last keys to get borders. They use 1 in the fourth argument,
			// like their FormatRow's last two values.
			TopBorder("p31", 0,16, 1, 1,KnownColor.Black);
			BottomBorder("p31", 0,16, 1, 1, 0,KnownColor.Black);
			TopBorder("p32", 0,16, 1, 1,KnownColor.Black);
			// This is the final call in Init. After it returns, every key used by an Rtf call has
			// been passed to FormatRow or a border call, except x00, p00, P00 and m01.
			BottomBorder("p32", 0,16, 1, 1, 0,KnownColor.Black);
        }
        #endregion
    }
}
