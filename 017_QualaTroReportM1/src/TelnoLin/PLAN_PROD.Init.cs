/*
 * Init sets up a table-style report layout in two passes, using only literal arguments. The first
 * pass registers ordered entries under string keys through Rtf. Each entry gets a width-like
 * string or numeric format string, a font, an alignment, a flag and three colours. The keys fall
 * into four groups: x00–x04 with three entries each, p00–p02 with one each, and d00–d07 and
 * D00–D06 with nine each. The second pass passes most of those keys to FormatRow, TopBorder,
 * BottomBorder and SeparatorBeforeFirstColumn. Several numbers there line up with the entries
 * registered earlier, so a change to one pass usually needs a matching change in the other.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.TelnoLin
{
	public partial class PLAN_PROD : ReportBase
	{
		/// <summary>
		/// Every call here is an unqualified member of this class or its ReportBase base, and none
		/// reads state or branches. The result therefore depends only on the order and values of
		/// the calls. All Rtf calls come before the first keyed formatting call, and calls sharing
		/// a key sit next to each other.
		/// </summary>
		public override void Init()
		{
			// Each x row registers the same three strings in the same order (37X, 5X, 43X) with
			// CourierNew10 and DarkSlateGray. x00 uses LEFT for all three and is never passed to
			// FormatRow or either border call below.
			Rtf("x00", "37X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "5X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x00", "43X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x01 repeats x00 entry for entry, changing only the alignment to CENTERED for all
			// three.
			Rtf("x01", "37X", Fonts.CourierNew10, Alignment.CENTERED, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "5X", Fonts.CourierNew10, Alignment.CENTERED, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x01", "43X", Fonts.CourierNew10, Alignment.CENTERED, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// From x02 on, alignment varies by position within the row. Here the three positions
			// are right, centered and left. Alignment.RIGTHED is the enum member's own spelling
			// and must be kept as written.
			Rtf("x02", "37X", Fonts.CourierNew10, Alignment.RIGTHED, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "5X", Fonts.CourierNew10, Alignment.CENTERED, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x02", "43X", Fonts.CourierNew10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x03 differs from x02 only in its third entry, which is right-aligned instead of
			// left-aligned.
			Rtf("x03", "37X", Fonts.CourierNew10, Alignment.RIGTHED, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "5X", Fonts.CourierNew10, Alignment.CENTERED, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x03", "43X", Fonts.CourierNew10, Alignment.RIGTHED, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// x04 is the only x row whose flag argument is false. It is also the only x key passed
			// to SeparatorBeforeFirstColumn below.
			Rtf("x04", "37X", Fonts.CourierNew10, Alignment.RIGTHED, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "5X", Fonts.CourierNew10, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			Rtf("x04", "43X", Fonts.CourierNew10, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
			// p00 is a single red Tahoma10Bold entry with flag true, and it receives no row
			// formatting or borders later.
			Rtf("p00", "107X", Fonts.Tahoma10Bold, Alignment.LEFT, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p01 and p02 each register one black entry with flag false. They match the two p keys
			// later given SeparatorBeforeFirstColumn(…, false).
			Rtf("p01", "86X", Fonts.Tahoma12Bold, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "36X", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// d00 has nine red Tahoma9 centered entries: three 14X, five 15X and a final 25X. Like
			// D00, it is never passed to FormatRow or a border call.
			Rtf("d00", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d00", "25X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// d01 repeats d00's nine strings and settings exactly, with black in place of red.
			Rtf("d01", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d01", "25X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// d02 lowers each of the first eight strings by one (three 13X, then five 14X) but
			// keeps the final 25X. Its row is therefore not a uniform shift of d01.
			Rtf("d02", "13X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d02", "13X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d02", "13X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d02", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d02", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d02", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d02", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d02", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d02", "25X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// d03–d05 register eight numeric entries in Arial9, followed by one Tahoma9 24X entry,
			// which keeps the nine-entry count used by every d row. The format string starts with
			// a brace and has three semicolon-separated sections, the last being a single space.
			// Read as a .NET custom numeric format, that shows positives with space-grouped digits
			// and two decimals, negatives with a leading minus, and zero as a blank.
			Rtf("d03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d03", "24X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// d04 is d03 with blue instead of black in both of the first two colour arguments;
			// fonts, strings and alignment are unchanged.
			Rtf("d04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("d04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("d04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("d04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("d04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("d04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("d04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("d04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("d04", "24X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			// d05 is the same layout again in red. d03, d04 and d05 differ from one another only
			// in colour.
			Rtf("d05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("d05", "24X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// d06 returns to width-like strings (three 13X, five 14X, one 24X) with flag false.
			// Its first entry is left-aligned, and the first and fifth entries use Tahoma9Bold
			// while the rest use Tahoma9.
			Rtf("d06", "13X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d06", "13X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d06", "13X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d06", "14X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d06", "14X", Fonts.Tahoma9Bold, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d06", "14X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d06", "14X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d06", "14X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d06", "24X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// d07 matches d06 in every Rtf argument. The FormatRow and border calls for the two
			// keys below are also identical, so the two keys differ only by name.
			Rtf("d07", "13X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d07", "13X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d07", "13X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d07", "14X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d07", "14X", Fonts.Tahoma9Bold, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d07", "14X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d07", "14X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d07", "14X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("d07", "24X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// D00 through D05 repeat d00 through d05 argument for argument. The two groups
			// separate only at D03's FormatRow and at D06.
			Rtf("D00", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D00", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D00", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D00", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D00", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D00", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D00", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D00", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D00", "25X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// D01 keeps d01's 14X/15X/25X sequence in black.
			Rtf("D01", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D01", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D01", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D01", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D01", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D01", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D01", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D01", "15X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D01", "25X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// D02 keeps d02's one-lower sequence, with 13X and 14X before the final 25X.
			Rtf("D02", "13X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D02", "13X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D02", "13X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D02", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D02", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D02", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D02", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D02", "14X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D02", "25X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// D03 registers the same eight formatted Arial9 entries plus the 24X entry as d03. Its
			// difference from d03 appears only in FormatRow further down.
			Rtf("D03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D03", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D03", "24X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// D04 mirrors d04, blue in the first two colour arguments and white in the third.
			Rtf("D04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("D04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("D04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("D04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("D04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("D04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("D04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("D04", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			Rtf("D04", "24X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
			// D05 mirrors d05 in red, completing the three colour variants of the numeric row.
			Rtf("D05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D05", "{## ### ### ##0.00;-## ### ### ##0.00; ", Fonts.Arial9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("D05", "24X", Fonts.Tahoma9, Alignment.CENTERED, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// D06 differs from d06 only in font: all nine entries, including the first and fifth,
			// use plain Tahoma9 rather than Tahoma9Bold.
			Rtf("D06", "13X", Fonts.Tahoma9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D06", "13X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D06", "13X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D06", "14X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D06", "14X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D06", "14X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D06", "14X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D06", "14X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("D06", "24X", Fonts.Tahoma9, Alignment.CENTERED, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// These three calls take no key and only literal numbers or a boolean. They are the
			// only calls here not tied to a registered group of entries.
			Rozmiar(0, 0);
			Orientacja(true);
			Skala(100, 100);
			// SeparatorBeforeFirstColumn receives false for exactly the keys whose Rtf flag was
			// false: x04 here, and p01, p02, d06, d07 and D06 below. Every key registered with
			// flag true is left out of these calls.
			SeparatorBeforeFirstColumn("x04", false);
			// Two argument pairs agree throughout the second pass. TopBorder's fourth number
			// equals FormatRow's fourth number, and BottomBorder's fourth number equals
			// FormatRow's fifth, so x01 gives 4 to TopBorder and 2 to BottomBorder. The second
			// number in both border calls is 3, the count of Rtf entries under x01.
			FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
			BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// x02 and x03 get FormatRow with zeros in the fourth and fifth positions and no border
			// calls. The third number, 5, appears only for x keys.
			FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			// x04 receives a bottom border but no top border. Its 2 matches FormatRow's fifth
			// value, following the same pairing as x01.
			FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
			BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
			// The p rows are the only keys whose TopBorder third number (1) differs from their
			// BottomBorder third number (0). Their border count of 1 matches their single Rtf
			// entry each.
			SeparatorBeforeFirstColumn("p01", false);
			SeparatorBeforeFirstColumn("p02", false);
			// The x rows repeat their Rtf font and colour in FormatRow. The p and d rows instead
			// receive CourierNew12 and Black here, even though their entries use Tahoma or Arial
			// and, for several rows, red or blue.
			FormatRow("p01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p01", 0, 1, 1, 0, KnownColor.Black);
			BottomBorder("p01", 0, 1, 0, 0, 0, KnownColor.Black);
			FormatRow("p02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("p02", 0, 1, 1, 0, KnownColor.Black);
			BottomBorder("p02", 0, 1, 0, 0, 0, KnownColor.Black);
			// Separator calls for d06, d07 and D06 come right before the d formatting. d06 and d07
			// share a flag of false, and so do D06 and its uppercase counterpart.
			SeparatorBeforeFirstColumn("d06", false);
			SeparatorBeforeFirstColumn("d07", false);
			SeparatorBeforeFirstColumn("D06", false);
			// Every d and D border call uses 9 as its second number, equal to the nine Rtf entries
			// per key. d01 and d02 use 3 for the fourth and fifth FormatRow values and the
			// matching border values, while d03 onward use 6.
			FormatRow("d01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("d01", 0, 9, 1, 3, KnownColor.Black);
			BottomBorder("d01", 0, 9, 1, 3, 0, KnownColor.Black);
			FormatRow("d02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("d02", 0, 9, 1, 3, KnownColor.Black);
			BottomBorder("d02", 0, 9, 1, 3, 0, KnownColor.Black);
			// d03's first FormatRow value is 1, while D03 below uses 0 with otherwise identical
			// arguments. This is the one place where the two groups differ in the second pass.
			FormatRow("d03", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("d03", 0, 9, 1, 6, KnownColor.Black);
			BottomBorder("d03", 0, 9, 1, 6, 0, KnownColor.Black);
			// d04 and d05 are formatted exactly like each other, with a first value of 0 and 6 in
			// the paired positions. Their FormatRow colour is Black, not the blue or red of their
			// entries.
			FormatRow("d04", 0, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("d04", 0, 9, 1, 6, KnownColor.Black);
			BottomBorder("d04", 0, 9, 1, 6, 0, KnownColor.Black);
			FormatRow("d05", 0, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("d05", 0, 9, 1, 6, KnownColor.Black);
			BottomBorder("d05", 0, 9, 1, 6, 0, KnownColor.Black);
			// d06 and d07 both take 4 as the first FormatRow value, the same as x01 and D06. Their
			// borders follow the 9 and 6 pattern of the numeric rows.
			FormatRow("d06", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("d06", 0, 9, 1, 6, KnownColor.Black);
			BottomBorder("d06", 0, 9, 1, 6, 0, KnownColor.Black);
			FormatRow("d07", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("d07", 0, 9, 1, 6, KnownColor.Black);
			BottomBorder("d07", 0, 9, 1, 6, 0, KnownColor.Black);
			// The D keys are formatted with the same values as the d keys, key by key, from D01 to
			// D06. D00, like d00 and x00, has entries but no row formatting or borders.
			FormatRow("D01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("D01", 0, 9, 1, 3, KnownColor.Black);
			BottomBorder("D01", 0, 9, 1, 3, 0, KnownColor.Black);
			FormatRow("D02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("D02", 0, 9, 1, 3, KnownColor.Black);
			BottomBorder("D02", 0, 9, 1, 3, 0, KnownColor.Black);
			// D03 uses 0 as its first FormatRow value, where d03 used 1. D04 and D05 repeat d04
			// and d05 unchanged.
			FormatRow("D03", 0, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("D03", 0, 9, 1, 6, KnownColor.Black);
			BottomBorder("D03", 0, 9, 1, 6, 0, KnownColor.Black);
			FormatRow("D04", 0, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("D04", 0, 9, 1, 6, KnownColor.Black);
			BottomBorder("D04", 0, 9, 1, 6, 0, KnownColor.Black);
			FormatRow("D05", 0, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("D05", 0, 9, 1, 6, KnownColor.Black);
			BottomBorder("D05", 0, 9, 1, 6, 0, KnownColor.Black);
			// D06 takes the same 4, 6, 6 values and 9-entry borders as d06. This keeps the last
			// uppercase row formatted like the lowercase rows whose fonts it otherwise simplifies.
			FormatRow("D06", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
			TopBorder("D06", 0, 9, 1, 6, KnownColor.Black);
			BottomBorder("D06", 0, 9, 1, 6, 0, KnownColor.Black);
		}
	}
}
