/*
 * Registers the report's print styles, then sets margins, orientation and scale, then gives most
 * styles a row format and borders. Twenty-seven keys are registered through 374 Rtf calls: five x
 * styles with three entries each, twenty-one p and e styles with seventeen each, and m01 with two.
 * After them come 21 FormatRow, 18 TopBorder, 19 BottomBorder and 2 SeparatorBeforeFirstColumn
 * calls. The A91 and A92 methods print through DruP and DruY with p04, p05, p21, p22 and e02. Each
 * time they pass seventeen values after the key, the same count as those styles' entries.
 */
using QualaTro.Algor;
#pragma warning disable 162
namespace QualaTro.Report.F1.KsZlAnalityka3 {
/// <summary>
/// ANALKONTZL3 holds layout only: every call in Init configures styles through ReportBase members,
/// and nothing here reads or computes report data. Style keys are repeated string literals.
/// Renaming a key means changing every Rtf, FormatRow and border call that passes it.
/// </summary>
public partial class ANALKONTZL3 : ReportBase {
    /// <summary>
    /// Init registers the column entries of every style key first, then the page settings, then the
    /// row formats and borders. Each key passed to FormatRow, TopBorder, BottomBorder or
    /// SeparatorBeforeFirstColumn below is one registered by Rtf above. All Rtf calls for one key
    /// sit together in a single run. Keys that differ only in case, such as p01 and P01, are
    /// separate literals and are configured separately.
    /// </summary>
    public override void Init() {
		{
        	// Klasa Odmiany_x (białe)
        	Rtf("x00", "37X", Fonts.Tahoma10 , Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	// Every x style has exactly three entries, 37X, 5X and 43X, always in that order. The
        	// numbers in front of X therefore add up to 85 for each of x00 to x04.
        	Rtf("x00", "5X" , Fonts.Tahoma10 , Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	// x00 is the only x style that centres all three entries. No FormatRow, border or
        	// separator call below names it, so these three Rtf calls are its whole configuration
        	// in this class. In every Rtf call the two colour arguments before the last are the
        	// same and the last is White. The x styles pass DarkSlateGray there, the p and e
        	// styles Black or Maroon, and m01 Navy.
        	Rtf("x00", "43X", Fonts.Tahoma10 , Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	// x01 right-aligns all three entries. It is the only x style that gets both a
        	// TopBorder and a BottomBorder below.
        	Rtf("x01", "37X", Fonts.Tahoma10 , Alignment.Right , true, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	// x01 keeps x00's font, Tahoma10, its true boolean and its colours on every entry, so
        	// alignment is the only Rtf difference between the two. The boolean is true on all
        	// entries of x00, x01, x02 and x03. Outside Rtf, x01 is the x key named in the most
        	// calls below: FormatRow, TopBorder and BottomBorder.
        	Rtf("x01", "5X" , Fonts.Tahoma10 , Alignment.Right , true, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	Rtf("x01", "43X", Fonts.Tahoma10 , Alignment.Right , true, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	// x02 and x03 set alignment per entry. The first entry is Decimal and the middle one
        	// Right in both; only the last differs, Center for x02 and Decimal for x03.
        	Rtf("x02", "37X", Fonts.Tahoma10 , Alignment.Decimal, true, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	// x02, x03 and x04 all open with a Decimal entry. x00 and x01, with Center and Right,
        	// are the only x styles whose first entry uses another alignment. The middle 5X entry
        	// is Center in x00 and x04 and Right in x01, x02 and x03.
        	Rtf("x02", "5X" , Fonts.Tahoma10 , Alignment.Right  , true, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	Rtf("x02", "43X", Fonts.Tahoma10 , Alignment.Center , true, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	Rtf("x03", "37X", Fonts.Tahoma10 , Alignment.Decimal, true, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	Rtf("x03", "5X" , Fonts.Tahoma10 , Alignment.Right  , true, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	// Neither x02 nor x03 gets a border call, and their FormatRow values match. This last
        	// alignment, Decimal here against Center in x02, is therefore the only setting in the
        	// class that tells the two keys apart. A change meant for only one of them has to go
        	// into its own Rtf calls.
        	Rtf("x03", "43X", Fonts.Tahoma10 , Alignment.Decimal, true, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	// x04 is the only x style whose boolean argument is false on all three entries. Apart
        	// from m01, it is the only key passed to SeparatorBeforeFirstColumn.
        	Rtf("x04", "37X", Fonts.Tahoma10 , Alignment.Decimal, false, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	// x04 is named in FormatRow, BottomBorder and SeparatorBeforeFirstColumn but never in
        	// TopBorder, so among the x styles only x01 gets a top border call. x04's FormatRow
        	// passes 1 first and 2 last.
        	Rtf("x04", "5X" , Fonts.Tahoma10 , Alignment.Center , false, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	// x04 reads Decimal, Center, Center. It shares its first alignment with x02 and x03
        	// and its last with x00 and x02, and no two x styles have the same three alignments.
        	Rtf("x04", "43X", Fonts.Tahoma10 , Alignment.Center , false, System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.DarkSlateGray , System.Drawing.KnownColor.White);
        	// p21 opens the 17-entry layout shared by every p, P, e and E style: 1X, 7X, 3X, ####,
        	// ###, 3X, ####, ###, 6X, 18X, 14X, 1X, 2X, 3X, 1X, then two closing entries. The
        	// other styles differ from it only by swapping single entries at fixed positions. The
        	// comments below compare styles entry by entry in that order.
        	Rtf("p21", "1X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Entries 1, 2, 3, 6 and 9 are Center in all twenty-one p and e styles, the 57X and
        	// 57Y forms of entry 6 included. Entries 5, 7, 8, 12, 14 and 15 are Decimal in all of
        	// them, and entry 13 is Right. Alignment therefore differs between these styles only
        	// at entries 4, 10, 11, 16 and 17, so any comparison of alignments comes down to those
        	// five places.
        	Rtf("p21", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p21", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Entry 4 is Decimal in p21, p22, p00, P00, p01, P01, p08, p10, p11 and all six e
        	// styles, fifteen in all. It is Center in the other six: p02, p03, p04, p05, p12 and
        	// p13. p08 is the one style with Tahoma8 on its closing entries that keeps this entry
        	// Decimal.
        	Rtf("p21", "####", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Entries 4, 5, 7 and 8 are the only hash-mark entries, reading ####, ###, #### and
        	// ### in every p and e style. No x style or m01 entry uses hash marks. Their font is
        	// Tahoma8 everywhere except entry 4 in p02, p03, p12 and p13, which use Tahoma9Bold.
        	Rtf("p21", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Entry 6 is 3X in all fifteen p styles and becomes 57X or 57Y only in the six e
        	// styles. Its font is Tahoma8 here and in most styles, Tahoma8Bold in p02, p12, e02,
        	// E02, e12 and E12, and Tahoma9Bold in p03 and p13. Entry 1 splits in a similar way:
        	// Tahoma9Bold in p02, p03, p12 and p13, Tahoma8Bold in e02, E02, e12 and E12, and
        	// Tahoma8 elsewhere.
        	Rtf("p21", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p21", "####", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p21", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Entries 2, 5, 7, 9, 12 and 13, this 6X entry among them, have the same width string,
        	// font, alignment and boolean in all twenty-one p and e styles. Only the colour
        	// changes, in the Maroon styles. Every other difference between two of these styles
        	// lies in the remaining eleven entries.
        	Rtf("p21", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Entry 10 carries 18 in every p and e style, written 18X except for the 18Y of p01
        	// and P01. It is Center everywhere except p22, which right-aligns it, and its boolean
        	// is false in all twenty-one.
        	Rtf("p21", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Entry 11 is 14X in the p styles apart from p01 and P01, which use 15Y, and 16X in
        	// all six e styles. Its boolean is true in p22, p00, P00, p01, P01, p10, p11, e00 and
        	// E00, and false in the rest, this style included.
        	Rtf("p21", "14X", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Beyond the six fixed entries, Tahoma8 also never changes on entries 8, 10, 11 and
        	// 14. Entry 3 leaves it only for the Arial8 of p08.
        	Rtf("p21", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p21", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Entry 14's boolean is true here and in p22, p00, P00, p01, P01, p02, p03, p08, p10,
        	// p12, p13, e00 and E00. It is false in p04, p05, p11, e02, E02, e12 and E12.
        	Rtf("p21", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// The last three entries switch from Tahoma8 to Tahoma9 here, as they do in p22, p00,
        	// P00, p01, P01, p10, p11, e00, E00, e02, E02, e12 and E12. p02, p03, p12 and p13 use
        	// Tahoma9 only on entry 15 and bold fonts after it. p04, p05 and p08 keep Tahoma8
        	// throughout.
        	Rtf("p21", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Entry 16's boolean is false in every p and e style except p22, entry 17's is true in
        	// all of them, and entry 15's is true everywhere but p11. Over all seventeen entries,
        	// the boolean is true only at entries 8, 11, 14, 15, 16 and 17, and false at the other
        	// eleven in every style.
        	Rtf("p21", "14X", Fonts.Tahoma9 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// The two closing 14X entries of p21 differ in alignment (Decimal, then Center) and in
        	// the boolean. p22 uses Right and true for both.
        	Rtf("p21", "14X", Fonts.Tahoma9 , Alignment.Center, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p22 keeps p21's widths but right-aligns entries 10 and 11. It also sets the boolean
        	// on entries 8, 11 and 16, which are false in p21.
        	Rtf("p22", "1X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// A91 prints the second heading row with this key, passing seventeen values: an empty
        	// first value, column labels in places 2 to 14, an empty fifteenth, and Wn and Ma in
        	// places 16 and 17. The first heading row uses p21, with Kwota and zł in places 16 and
        	// 17. Both heading styles keep 14X at those two entries, unlike the amount styles p04
        	// and p05.
        	Rtf("p22", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p22", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p22", "####", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p22", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p22", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p22", "####", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p22", "###" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p22", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p22 is the only p or e style that right-aligns entry 10 or entry 11. Everywhere else
        	// entry 10 is Center, and entry 11 is Decimal or, in p01 and P01, Center.
        	Rtf("p22", "18X", Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p22", "14X", Fonts.Tahoma8 , Alignment.Right , true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p22", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p22", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p22", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p22", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p21 and p22 carry the same width strings, so the numbers in front of X add up to 87
        	// in both: 1, 7, 3, 3, 6, 18, 14, 1, 2, 3, 1, 14 and 14, with the four hash entries
        	// left out.
        	Rtf("p22", "14X", Fonts.Tahoma9 , Alignment.Right , true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Every difference between p21 and p22 lies in alignment and boolean: alignment at
        	// entries 10, 11, 16 and 17, and boolean at entries 8, 11 and 16. Fonts and width
        	// strings match entry for entry.
        	Rtf("p22", "14X", Fonts.Tahoma9 , Alignment.Right , true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p00 opens with 3X instead of 1X, and so do P00, e00 and E00. None of these four keys
        	// is passed to FormatRow, TopBorder or BottomBorder below, so only the entries set
        	// here configure them in this class.
        	Rtf("p00", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Compared with p21, p00 changes entry 1 to 3X, sets the boolean on entries 8 and 11,
        	// and right-aligns both closing 14X entries, with fonts unchanged. Its numbers in
        	// front of X therefore add up to 89, two more than p21's 87.
        	Rtf("p00", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "####", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "####", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "###" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "14X", Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p00", "14X", Fonts.Tahoma9 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Against p22, p00 differs only in entry 1 (3X against 1X), in entries 10 and 11,
        	// which it keeps at Center and Decimal, and in entry 16, whose boolean is false here.
        	Rtf("p00", "14X", Fonts.Tahoma9 , Alignment.Right , true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// P00 repeats p00 entry for entry; the two keys differ only in case.
        	Rtf("P00", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "####", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "####", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "###" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "14X", Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P00", "14X" , Fonts.Tahoma9 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Neither P00 nor p00 has a FormatRow or border call, so they end with exactly the
        	// same settings in this class, and the same holds for E00 and e00.
        	Rtf("P00", "14X" , Fonts.Tahoma9 , Alignment.Right , true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p01 is where the two closing entries change from 14X to a numeric format string.
        	// P01, p02 to p13, e02, E02, e12 and E12 make the same change. p21, p22, p00, P00, e00
        	// and E00 keep 14X there.
        	Rtf("p01", "1X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p01", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p01", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p01", "####", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p01", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p01", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p01", "####", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p01", "###" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// From entry 1 to entry 9, p01 is the same as p10 and differs from p21 only in the
        	// true boolean on entry 8.
        	Rtf("p01", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Entries 10 and 11 use Y instead of X, as 18Y and 15Y, with 15 where other styles
        	// have 14 or 16. Only p01 and P01 do this. The only other Y entries are the 57Y at
        	// entry 6 of e02, E02, e12 and E12.
        	Rtf("p01", "18Y", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p01 matches p10 entry for entry except at entries 10 and 11, where p10 has 18X
        	// Center and 14X Decimal against 18Y Center and 15Y Center here. The two keys also
        	// differ outside Rtf: p01's FormatRow starts with 1 where p10's starts with 0, and
        	// p01's BottomBorder ends with 15 where p10's ends with 0.
        	Rtf("p01", "15Y", Fonts.Tahoma8 , Alignment.Center, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p01", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p01", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p01", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Counting 18Y and 15Y along with the X entries, p01's numbers add up to 60. That is
        	// one more than the 59 of p02, p03, p04, p05, p08, p10, p11, p12 and p13, because
        	// entry 11 has 15 against 14.
        	Rtf("p01", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Read as a .NET custom numeric format, the part inside the braces has three sections:
        	// positive, negative and zero. For example, 1234567.5 prints as "1 234 567.50" and
        	// -1234567.5 as "-1 234 567.50", using the current culture's decimal separator. The
        	// spaces are literal characters, not group separators. The negative section supplies
        	// its own minus sign, so the sign is not doubled. The zero section is a single space,
        	// so a zero amount prints blank instead of 0.00.
        	Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Against p21, p01 sets entries 8 and 11 true, changes entries 10 and 11 to 18Y and
        	// 15Y, both Center, and replaces the two closing 14X entries with the numeric format,
        	// Decimal on both.
        	Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// P01 matches p01 entry for entry, and its border calls below are identical to p01's.
        	// The two keys differ only in FormatRow, where P01 passes 0 as the first value and p01
        	// passes 1.
        	Rtf("P01", "1X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "####", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "####", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "###" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "18Y", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "15Y", Fonts.Tahoma8 , Alignment.Center, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// P01's FormatRow values are all zero, the same as those of p08, p10, E02 and E12. Its
        	// borders equal p11's as well as p01's.
        	Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p02 uses Tahoma9Bold on entries 1 and 4, Tahoma8Bold on entry 6, and Tahoma8Bold on
        	// both amounts. It centres entry 4 (####) where most styles use Decimal.
        	Rtf("p02", "1X" , Fonts.Tahoma9Bold , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Against p21, p02 sets entries 1 and 4 in Tahoma9Bold and entry 6 in Tahoma8Bold, and
        	// centres entry 4. It puts the numeric format in Tahoma8Bold on both closing entries,
        	// with Decimal on the last. Its booleans, true at entries 14, 15 and 17, equal p21's.
        	Rtf("p02", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "####" , Fonts.Tahoma9Bold , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "3X" , Fonts.Tahoma8Bold , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "14X", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8Bold , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p02 and p05 share every width string and alignment and have the same FormatRow and
        	// border values. They differ only in the fonts of entries 1, 4, 6, 15, 16 and 17, and
        	// in entry 14's boolean, true here and false in p05.
        	Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8Bold , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p03 differs from p02 only at entry 6, which uses Tahoma9Bold instead of Tahoma8Bold.
        	// Its FormatRow and border values below differ from p02's.
        	Rtf("p03", "1X" , Fonts.Tahoma9Bold , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "####" , Fonts.Tahoma9Bold , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "3X" , Fonts.Tahoma9Bold , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "14X", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8Bold , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p03 and p04 likewise share widths and alignments, and both pass 1, 0, 0, 0, 1 to
        	// FormatRow and the same TopBorder values. Apart from the fonts of entries 1, 4, 6,
        	// 15, 16 and 17 and entry 14's boolean, they differ only in where their BottomBorder
        	// starts: 14 for p03, 0 for p04.
        	Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8Bold , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p04 uses Tahoma8 for every entry and centres entry 4. Its boolean is true only on
        	// entry 15 and the last amount.
        	Rtf("p04", "1X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// A92 prints this style after each page total, with kon_rap first, P+M as the
        	// fifteenth value, and the running wn_k and ma_k last, after the page sums have been
        	// added into them.
        	Rtf("p04", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "####" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "14X", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "3X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "1X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p04 and p05 carry the same seventeen entries, so the FormatRow and border values are
        	// all that separate them. p04 passes 1, 0, 0, 0, 1 to FormatRow, with top and bottom
        	// fourth values of 0 and 1. p05 passes 2, 0, 0, 2, 2, with 2 and 2.
        	Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p05 repeats p04 entry for entry. The two differ only in the FormatRow and border
        	// values passed below.
        	Rtf("p05", "1X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// A91 uses p05 for the opening total line and A92 for each page total. Both calls pass
        	// P+M in the fifteenth place and two amounts in places 16 and 17, the numeric-format
        	// entries. Against p21, p05 centres entry 4, clears entry 14's boolean, uses Tahoma8
        	// on entries 15 to 17, and turns the last two entries into the numeric format in
        	// Decimal.
        	Rtf("p05", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "####" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "14X", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "3X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "1X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p08 repeats p05 except at three entries: Arial8 on entry 3, Decimal instead of
        	// Center on entry 4, and a true boolean on entry 14. Against p21 it keeps every
        	// boolean. Its FormatRow, all zeros, and both its border calls match p10's value for
        	// value.
        	Rtf("p08", "1X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// This is the only Rtf entry in the class set to Arial8; every other entry of p08 uses
        	// Tahoma8.
        	Rtf("p08", "3X" , Fonts.Arial8  , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "14X", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "1X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p08", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p10 sets the boolean on entries 8, 11, 14 and 15 and on the last amount. p11 below
        	// keeps it only on entry 11 and the last amount.
        	Rtf("p10", "1X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p10 has the same entries as p21 except in three places. Entries 8 and 11 are true
        	// here, and the two closing entries use the numeric format, Decimal on both, instead
        	// of 14X. Fonts, including Tahoma9 on entries 15 to 17, are unchanged.
        	Rtf("p10", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "###" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "14X", Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p10", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Against p21, p11 sets entry 11 true, clears entries 14 and 15, and moves the closing
        	// pair to the numeric format in Decimal. Its FormatRow and both border calls equal
        	// p01's value for value. p10 shares its FormatRow and borders with p08 instead.
        	Rtf("p11", "1X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "14X", Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "3X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "1X" , Fonts.Tahoma9 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("p11", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// p12 repeats p02 entry for entry, with Maroon in both colour arguments that are Black
        	// in p02. Its FormatRow and border values below also equal p02's.
        	Rtf("p12", "1X" , Fonts.Tahoma9Bold , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "####" , Fonts.Tahoma9Bold , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "3X" , Fonts.Tahoma8Bold , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "14X", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8Bold , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	// Maroon appears only in p12, p13, e12 and E12, and only in their Rtf calls; their
        	// FormatRow and border calls pass Black like every other p and e key. Each key is
        	// registered by its own calls, so a change to p02's entries does not reach p12.
        	Rtf("p12", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8Bold , Alignment.Decimal, true, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	// p13 repeats p03 entry for entry in Maroon. Its FormatRow and border values below
        	// also equal p03's.
        	Rtf("p13", "1X" , Fonts.Tahoma9Bold , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "####" , Fonts.Tahoma9Bold , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "3X" , Fonts.Tahoma9Bold , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "14X", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8Bold , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	// In its Rtf entries, p13 differs from p12 only at entry 6, Tahoma9Bold against
        	// Tahoma8Bold, the same single place where p03 differs from p02.
        	Rtf("p13", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma8Bold , Alignment.Decimal, true, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	// e00 widens entry 6 from 3X to 57X and entry 11 from 14X to 16X. With the 3X opening
        	// it shares with p00, the numbers in front of X add up to 145 against p00's 89. That
        	// is a difference of 54 plus 2, so 56.
        	Rtf("e00", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "57X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Entry 8 is false here and in E00 but true in p00 and P00. Besides the widths at
        	// entries 6 and 11, e00 therefore also changes this one boolean from p00.
        	Rtf("e00", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "16X", Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e00", "14X", Fonts.Tahoma9 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// The numbers in front of X add up to 145 in e00, the largest total of any style in
        	// the class.
        	Rtf("e00", "14X", Fonts.Tahoma9 , Alignment.Right , true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// E00 repeats e00 entry for entry; the two keys differ only in case.
        	Rtf("E00", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "57X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "16X", Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "3X" , Fonts.Tahoma8 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E00", "14X", Fonts.Tahoma9 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Each capital key in this class is registered directly after the lower-case key with
        	// the same letters: P00 after p00, P01 after p01, E00 after e00, E02 after e02 and E12
        	// after e12.
        	Rtf("E00", "14X", Fonts.Tahoma9 , Alignment.Right , true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// e02 opens with 1X in Tahoma8Bold and carries 57Y in Tahoma8Bold at entry 6. Its
        	// closing amounts use the format string in Tahoma9.
        	Rtf("e02", "1X" , Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// A91 prints the konto line with e02, through DruP when dru is set and through DruY
        	// otherwise. It passes konto_str first, three dots fourth and fifteenth, and nazwa_str
        	// sixth, the place of this layout's 57Y entry.
        	Rtf("e02", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e02", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e02", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e02", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e02", "57Y", Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e02", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e02", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e02", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e02", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e02", "16X", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e02", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e02", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Against e00, e02 sets entries 1 and 6 in Tahoma8Bold, writes entry 6 as 57Y, clears
        	// the boolean on entries 11 and 14, and puts the numeric format in Decimal on the last
        	// two entries.
        	Rtf("e02", "3X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e02", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// Like e00 against p00, e02 is 56 above p02: its numbers add up to 115 against 59,
        	// from 57 against 3 at entry 6 and 16 against 14 at entry 11.
        	Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// E02 matches e02 entry for entry, and its borders below are identical to e02's. Only
        	// its FormatRow values differ.
        	Rtf("E02", "1X" , Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "57Y", Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "16X", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "3X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, false, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Black , System.Drawing.KnownColor.Black , System.Drawing.KnownColor.White);
        	// e12 repeats e02 entry for entry with Maroon in place of Black.
        	Rtf("e12", "1X" , Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "57Y", Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "16X", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "3X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("e12", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	// Against e02, e12 changes only the two colour arguments, and its FormatRow and
        	// borders repeat e02's values, so colour is the only difference between the two keys
        	// in this class.
        	Rtf("e12", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	// E12 repeats E02 entry for entry with Maroon in place of Black.
        	Rtf("E12", "1X" , Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "7X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "3X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "57Y", Fonts.Tahoma8Bold, Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "####" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "###" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "6X" , Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "18X", Fonts.Tahoma8 , Alignment.Center, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "16X", Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "1X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "2X" , Fonts.Tahoma8 , Alignment.Right , false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "3X" , Fonts.Tahoma8 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "1X" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	Rtf("E12", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, false, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        	// E12 likewise repeats E02's FormatRow and borders. Among e02, E02, e12 and E12, each
        	// lower-case key differs from its capital form only in FormatRow, and each Maroon key
        	// differs from its Black counterpart only in colour.
        	Rtf("E12", "{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Tahoma9 , Alignment.Decimal, true, System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.Maroon , System.Drawing.KnownColor.White);
        
        	// m01 has two entries, 15X and 68X, which add up to 83, in Arial10 and Navy. It gets
        	// SeparatorBeforeFirstColumn below but no FormatRow or border call.
        	Rtf("m01", "15X" , Fonts.Arial10, Alignment.Center, false, System.Drawing.KnownColor.Navy , System.Drawing.KnownColor.Navy , System.Drawing.KnownColor.White);
        	// m01's numbers, 15 and 68, add up to 83, two less than the 85 of each x style, and it
        	// is the only style in the class with two entries.
        	Rtf("m01", "68X", Fonts.Arial10, Alignment.Center, false, System.Drawing.KnownColor.Navy , System.Drawing.KnownColor.Navy , System.Drawing.KnownColor.White);
		}
   		// The inner braces closing above only group the Rtf calls and declare nothing, so they
   		// change no behaviour. MarginesInit, Orientacja and Skala take no style key, unlike every
   		// Rtf, FormatRow, border and separator call around them.
   		MarginesInit(1, 5, 5, 2);
        Orientacja(false);
        // No value passed anywhere in Init depends on report data or on selection fields such as
        // idfirm, so the styles and page settings do not vary with the options chosen in A99.
        Skala(1, 95);
    	// Only x04 and m01 are passed to SeparatorBeforeFirstColumn, and both get false.
    	SeparatorBeforeFirstColumn("x04", false);
    	// FormatRow gets CourierNew10 for x styles and CourierNew12 for p and e styles. The
    	// entries registered by Rtf use Tahoma or Arial, so this font is a separate argument from
    	// the per-entry fonts. x01 passes 4 as its first and fourth values, where x02 and x03 pass
    	// 0.
    	FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray );
    	// The x borders pass 3 after the starting 0, which equals the three entries every x style
    	// has. The p and e borders below pass 17, which equals their 17 entries. If an entry is
    	// added to or removed from a style, check the border call that passes that key.
    	TopBorder("x01",0,3,1,4, System.Drawing.KnownColor.DarkSlateGray );
    	// x01's FormatRow passes 4 and 2 in its fourth and fifth places, and its TopBorder and
    	// BottomBorder pass the same 4 and 2 as their fourth values. So x01 also has different
    	// fourth values on top and bottom.
    	BottomBorder("x01",0,3,1,2,0, System.Drawing.KnownColor.DarkSlateGray );
    	// x02 and x03 get identical FormatRow values.
    	FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray );
    	FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray );
    	// Every x FormatRow passes 5 as its third value, while every p and e FormatRow passes 0
    	// there.
    	FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray );
    	// x04's BottomBorder passes 2 as its fourth value, equal to the fifth value of x04's
    	// FormatRow. This follows the same pairing x01 shows.
    	BottomBorder("x04",0,3,1,2,0, System.Drawing.KnownColor.DarkSlateGray );
    	SeparatorBeforeFirstColumn("m01", false);
    	// The first FormatRow value is 2 for p21, p02, p05 and p12. It is 1 for p22, p01, p03,
    	// p04, p11 and p13. It is 0 for P01, p08, p10, e02, E02, e12 and E12. Of the registered
    	// keys, x00, m01, p00, P00, e00 and E00 get no FormatRow call.
    	FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	// p21 and p22 have identical borders, so their FormatRow calls, which differ only in the
    	// first value (2 against 1), are the only setting outside Rtf that separates them.
    	FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	// p01 and P01 differ in this call only in the first value, 1 against 0.
    	FormatRow("p01",1,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	FormatRow("P01",0,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	// p21, p02, p05 and p12 pass 2, 0, 0, 2, 2 here and share the same TopBorder and
    	// BottomBorder values, so outside Rtf these four keys are set up alike. p22 differs from
    	// them only in its first FormatRow value.
    	FormatRow("p02",2,0,0,2,2,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	// p03, p04 and p13 pass 1, 0, 0, 0, 1, and they are the only keys with 1 in the fifth
    	// place. They are also the three keys whose BottomBorder passes 1 as its fourth value.
    	FormatRow("p03",1,0,0,0,1,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	FormatRow("p04",1,0,0,0,1,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	FormatRow("p05",2,0,0,2,2,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	FormatRow("p08",0,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	FormatRow("p10",0,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	FormatRow("p11",1,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	FormatRow("p12",2,0,0,2,2,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	FormatRow("p13",1,0,0,0,1,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	// e02 and e12 pass 2 as the fourth and fifth values where E02 and E12 pass 0. This is the
    	// only setting in this class that separates each lower-case e style from its capital form.
    	FormatRow("e02",0,0,0,2,2,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	// E02 passes 0 in its fourth and fifth places here, while both of its border calls below
    	// pass 2 as their fourth value, and E12 does the same. For every other key with border
    	// calls, x01 and x04 included, FormatRow's fourth value equals TopBorder's fourth and its
    	// fifth equals BottomBorder's fourth. p03, for example, has 0 and 1 in both places.
    	FormatRow("E02",0,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	FormatRow("e12",0,0,0,2,2,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	FormatRow("E12",0,0,0,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black );
    	// Every p and e border call passes 0 then 17, except the BottomBorder of p03 and p13,
    	// which starts at 14. The third value is 1 in every border call in this class. For most
    	// keys the fourth value of TopBorder equals that of BottomBorder. p03, p04 and p13 are the
    	// exceptions, with 0 on top and 1 below.
    	TopBorder("p21",0,17,1,2, System.Drawing.KnownColor.Black );
    	// Nine keys share this border pair, a top of 0, 17, 1, 2 and a bottom of 0, 17, 1, 2, 0:
    	// p21, p22, p02, p05, p12, e02, E02, e12 and E12.
    	BottomBorder("p21",0,17,1,2,0, System.Drawing.KnownColor.Black );
    	TopBorder("p22",0,17,1,2, System.Drawing.KnownColor.Black );
    	BottomBorder("p22",0,17,1,2,0, System.Drawing.KnownColor.Black );
    	// A top of 0, 17, 1, 0 is used by p01, P01, p03, p04, p08, p10, p11 and p13. p01, P01 and
    	// p11 pair it with a bottom of 0, 17, 1, 0, 15, and p08 and p10 with 0, 17, 1, 0, 0, a
    	// bottom no other key uses.
    	TopBorder("p01",0,17,1,0, System.Drawing.KnownColor.Black );
    	// A fifth value of 15 appears only in the BottomBorder of p01, P01 and p11. Every other
    	// BottomBorder passes 0 there.
    	BottomBorder("p01",0,17,1,0,15, System.Drawing.KnownColor.Black );
    	TopBorder("P01",0,17,1,0, System.Drawing.KnownColor.Black );
    	BottomBorder("P01",0,17,1,0,15, System.Drawing.KnownColor.Black );
    	TopBorder("p02",0,17,1,2, System.Drawing.KnownColor.Black );
    	BottomBorder("p02",0,17,1,2,0, System.Drawing.KnownColor.Black );
    	// p03 and p13 are the only keys whose two border calls start at different values, 0 on top
    	// and 14 at the bottom.
    	TopBorder("p03",0,17,1,0, System.Drawing.KnownColor.Black );
    	// p03's bottom border starts at 14 and passes 1 as its fourth value, while its top border
    	// starts at 0 with 0. p13 repeats both calls exactly.
    	BottomBorder("p03",14,17,1,1,0, System.Drawing.KnownColor.Black );
    	TopBorder("p04",0,17,1,0, System.Drawing.KnownColor.Black );
    	// p04 pairs a top fourth value of 0 with a bottom one of 1, like p03, but its bottom
    	// border starts at 0 instead of 14.
    	BottomBorder("p04",0,17,1,1,0, System.Drawing.KnownColor.Black );
    	TopBorder("p05",0,17,1,2, System.Drawing.KnownColor.Black );
    	BottomBorder("p05",0,17,1,2,0, System.Drawing.KnownColor.Black );
    	TopBorder("p08",0,17,1,0, System.Drawing.KnownColor.Black );
    	BottomBorder("p08",0,17,1,0,0, System.Drawing.KnownColor.Black );
    	TopBorder("p10",0,17,1,0, System.Drawing.KnownColor.Black );
    	BottomBorder("p10",0,17,1,0,0, System.Drawing.KnownColor.Black );
    	TopBorder("p11",0,17,1,0, System.Drawing.KnownColor.Black );
    	BottomBorder("p11",0,17,1,0,15, System.Drawing.KnownColor.Black );
    	TopBorder("p12",0,17,1,2, System.Drawing.KnownColor.Black );
    	BottomBorder("p12",0,17,1,2,0, System.Drawing.KnownColor.Black );
    	TopBorder("p13",0,17,1,0, System.Drawing.KnownColor.Black );
    	BottomBorder("p13",14,17,1,1,0, System.Drawing.KnownColor.Black );
    	// e02 is the only key that A91 passes to both DruP and DruY, and its borders are the
    	// shared pair of 0, 17, 1, 2 on top and 0, 17, 1, 2, 0 below.
    	TopBorder("e02",0,17,1,2, System.Drawing.KnownColor.Black );
    	BottomBorder("e02",0,17,1,2,0, System.Drawing.KnownColor.Black );
    	// E02's borders are identical to e02's, and E12's below are identical to e12's.
    	TopBorder("E02",0,17,1,2, System.Drawing.KnownColor.Black );
    	BottomBorder("E02",0,17,1,2,0, System.Drawing.KnownColor.Black );
    	// e12's and E12's border values equal e02's and E02's, so these four e keys share a single
    	// top and a single bottom border setting.
    	TopBorder("e12",0,17,1,2, System.Drawing.KnownColor.Black );
    	BottomBorder("e12",0,17,1,2,0, System.Drawing.KnownColor.Black );
    	TopBorder("E12",0,17,1,2, System.Drawing.KnownColor.Black );
    	// After this call, every key with a FormatRow call except x02 and x03 also has a
    	// BottomBorder, and every key with a border call also has a FormatRow.
    	BottomBorder("E12",0,17,1,2,0, System.Drawing.KnownColor.Black );
    }
}
}
