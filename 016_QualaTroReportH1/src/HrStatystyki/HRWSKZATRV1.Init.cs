/*
 * Sets up one report's layout by registering row templates under short string keys and then
 * applying page settings, row formatting and borders to those keys. Each Rtf call passes a key, a
 * pattern string, a font, an alignment, a flag and three colors, and calls that share a key are
 * grouped together: three for each x key and fifteen for each p key. The FormatRow, TopBorder,
 * BottomBorder and SeparatorBeforeFirstColumn calls at the end name rows only by the same key
 * strings, so renaming a key in one half means renaming it in the other. Every value is a literal;
 * nothing is computed or read from data here.
 */
using System.Drawing;

using QualaTro.Algor;
using QualaTro.Report.H1;

namespace QualaTro.Report.H1.HrStatystyki
{
	public partial class HRWSKZATRV1 : ReportBase
	{
		/// <summary>
		/// All settings are literals, and the calls run in three stages: every Rtf call comes
		/// first, then the page-level calls, then the per-row formatting and border calls.
		/// </summary>
		public override void Init()
		{
			// The x keys use the same three patterns, 45X, 5X and 35X, in the same order, with
			// CourierNew10 and DarkSlateGray throughout, and differ only in alignment and the
			// flag, so a pattern change to one x row leaves the other four unchanged unless it is
			// repeated there. x00 is aligned left in every entry and gets no FormatRow or border
			// call below.
			Rtf( "x00", "45X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x00", "5X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x00", "35X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			
			// x01 centers all three entries and is the only x row that gets both a TopBorder and a
			// BottomBorder call below.
			Rtf( "x01", "45X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x01", "5X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x01", "35X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );

			// x02 aligns its first entry right, its middle entry center and its third entry left;
			// x03 below matches it except that its third entry is aligned right.
			Rtf( "x02", "45X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x02", "5X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x02", "35X", Fonts.CourierNew10, Alignment.TopLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x03", "45X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x03", "5X", Fonts.CourierNew10, Alignment.TopCenter, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x03", "35X", Fonts.CourierNew10, Alignment.TopRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );

			// x04 is the only x row that passes false as the flag in all three entries. It is
			// aligned right, left, left, and it is also the row named by
			// SeparatorBeforeFirstColumn and by the second x BottomBorder call below.
			Rtf( "x04", "45X", Fonts.CourierNew10, Alignment.TopRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x04", "5X", Fonts.CourierNew10, Alignment.TopLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x04", "35X", Fonts.CourierNew10, Alignment.TopLeft, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );

			// p00 is red Arial8 with every entry centered and the flag true. Its pattern sequence
			// 4X, 7X, 7X, 5X, 5X, 5X, 5X, 6X, 8X, 7X, 6X, 6X, 6X, 6X, 6X differs from the one
			// shared by p01 to p03, and no FormatRow or border call below names p00.
			Rtf( "p00", "4X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "7X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "7X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "5X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "6X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "8X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "7X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "6X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "6X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "6X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "6X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );
			Rtf( "p00", "6X", Fonts.Arial8, Alignment.TopCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White );

			// p01, p02 and p03 share the pattern sequence 4X, 5X, 5X, 4X, 4X, 4X, 4X, 5X, 5X, 5X,
			// 4X, 4X, 4X, 4X, 5X in black Arial8Bold. In p01 the flag is true only in the 1st, 8th
			// and 15th entries, and all fifteen are centered.
			Rtf( "p01", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "5X", Fonts.Arial8Bold, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "5X", Fonts.Arial8Bold, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "4X", Fonts.Arial8Bold, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "4X", Fonts.Arial8Bold, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "4X", Fonts.Arial8Bold, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "4X", Fonts.Arial8Bold, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "5X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "5X", Fonts.Arial8Bold, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "5X", Fonts.Arial8Bold, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "4X", Fonts.Arial8Bold, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "4X", Fonts.Arial8Bold, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "4X", Fonts.Arial8Bold, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "4X", Fonts.Arial8Bold, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p01", "5X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			
			// In p02 the flag is false in exactly the 4th, 6th, 11th and 13th entries, and each of
			// these is left-aligned. The 8th and 15th entries are also left-aligned but keep the
			// flag true, and the rest are centered.
			Rtf( "p02", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "5X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "5X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "4X", Fonts.Arial8Bold, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "4X", Fonts.Arial8Bold, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "5X", Fonts.Arial8Bold, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "5X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "5X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "4X", Fonts.Arial8Bold, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "4X", Fonts.Arial8Bold, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p02", "5X", Fonts.Arial8Bold, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White );

			// p03 repeats p02's patterns, but every entry is centered with the flag true. Its
			// borders below differ from p02's only in the BottomBorder call.
			Rtf( "p03", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "5X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "5X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "5X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "5X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "5X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "4X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p03", "5X", Fonts.Arial8Bold, Alignment.TopCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White );

			// p04 is the first row with numeric patterns, black Arial8 and right-aligned. Its
			// first entry is a bare "#######" with no braces or sections, while the others hold
			// three semicolon-separated parts inside braces. Read as .NET custom numeric patterns,
			// the parts handle positive, negative and zero values, and the space is a literal
			// character.
			Rtf( "p04", "#######", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// Read as a .NET pattern, 1234567 fills "## #####" from the right and prints as "12
			// 34567". -1234567 takes the second part and prints as "-12 34567", because an
			// explicit negative part supplies its own minus sign. Zero takes the third part, which
			// here and in the next entry is "0 ".
			Rtf( "p04", "{## #####;-## #####;0 }", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p04", "{## #####;-## #####;0 }", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// In entries 4 to 7 of p04 the zero part is empty, unlike the "0 " of entries 2 and 3
			// and the single space of entry 8. A zero therefore renders differently depending on
			// which column holds it.
			Rtf( "p04", "{## #####;-## #####;}", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p04", "{## #####;-## #####;}", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p04", "{## #####;-## #####;}", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p04", "{## #####;-## #####;}", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// The zero part here is a single space.
			Rtf( "p04", "{## #####;-## #####; }", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// Entries 9 to 15 of p04 add "0.000", so the value shows exactly three decimal places
			// and at least one integer digit. A zero is rendered through the third part, a single
			// space.
			Rtf( "p04", "{## #####0.000;-## #####0.000; }", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p04", "{## #####0.000;-## #####0.000; }", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p04", "{## #####0.000;-## #####0.000; }", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p04", "{## #####0.000;-## #####0.000; }", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p04", "{## #####0.000;-## #####0.000; }", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p04", "{## #####0.000;-## #####0.000; }", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p04", "{## #####0.000;-## #####0.000; }", Fonts.Arial8, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			
			// p05 is dark blue Arial9Bold. Its first entry is an 8X pattern centered like the
			// heading entries, and the remaining fourteen are right-aligned numbers. Entries 2 to
			// 8 show zero as "0 ", and entries 9 to 15 carry three decimals with a space for zero.
			Rtf( "p05", "8X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p05", "{## #####;-## #####;0 }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p05", "{## #####;-## #####;0 }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p05", "{## #####;-## #####;0 }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p05", "{## #####;-## #####;0 }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p05", "{## #####;-## #####;0 }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p05", "{## #####;-## #####;0 }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			// The positive part of this entry is "#######" without the literal space, while the
			// negative part keeps "## #####". Read as .NET patterns, 1234567 prints as "1234567"
			// but -1234567 prints as "-12 34567".
			Rtf( "p05", "{#######;-## #####;0 }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p05", "{## #####0.000;-## #####0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p05", "{## #####0.000;-## #####0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p05", "{## #####0.000;-## #####0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p05", "{## #####0.000;-## #####0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p05", "{## #####0.000;-## #####0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p05", "{## #####0.000;-## #####0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p05", "{## #####0.000;-## #####0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );

			// p06 is black Arial9Bold and opens with a left-aligned 18X entry. No FormatRow or
			// border call below names p06, so it gets only what these Rtf calls define.
			Rtf( "p06", "18X", Fonts.Arial9Bold, Alignment.TopLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p06", "{## #####;-## #####; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p06", "{## #####;-## #####; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p06", "{## #####;-## #####; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// This is the only p06 entry whose zero part is empty; the other p06 entries use a
			// single space.
			Rtf( "p06", "{## #####;-## #####;}", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p06", "{## #####;-## #####; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p06", "{## #####;-## #####; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p06", "{## #####;-## #####; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// Entries 9 to 12 of p06 use two literal spaces, so 1234567 splits from the right into
			// "12 345 67". Entries 13 to 15 keep that grouping and add three decimals.
			Rtf( "p06", "{## ### ##;-## ### ##; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p06", "{## ### ##;-## ### ##; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p06", "{## ### ##;-## ### ##; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p06", "{## ### ##;-## ### ##; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			// With "0.000" after the grouped placeholders, every value shows at least one integer
			// digit and exactly three decimal places.
			Rtf( "p06", "{## ### ##0.000;-## ### ##0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p06", "{## ### ##0.000;-## ### ##0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );
			Rtf( "p06", "{## ### ##0.000;-## ### ##0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White );

			// p07 is dark blue, with a centered 8X first entry in Arial9Bold. Entries 2 to 8 use
			// regular Arial9 and entries 9 to 15 use Arial9Bold, all right-aligned with three
			// decimals and a space for zero.
			Rtf( "p07", "8X", Fonts.Arial9Bold, Alignment.TopCenter, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			// Entries 2 to 9 use an integer part of "## ### ###0", one placeholder longer in the
			// last group than the "## ### ##0" of entries 11 to 15. The two groups therefore split
			// long integers differently: 1234567 becomes "1 234 567" here and "12 345 67" there.
			Rtf( "p07", "{## ### ###0.000;-## ### ###0.000; }", Fonts.Arial9, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p07", "{## ### ###0.000;-## ### ###0.000; }", Fonts.Arial9, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p07", "{## ### ###0.000;-## ### ###0.000; }", Fonts.Arial9, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p07", "{## ### ###0.000;-## ### ###0.000; }", Fonts.Arial9, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p07", "{## ### ###0.000;-## ### ###0.000; }", Fonts.Arial9, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p07", "{## ### ###0.000;-## ### ###0.000; }", Fonts.Arial9, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p07", "{## ### ###0.000;-## ### ###0.000; }", Fonts.Arial9, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p07", "{## ### ###0.000;-## ### ###0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			// The negative section here uses "###0.000", unlike the positive section. In the next
			// column both sections have three decimals.
			Rtf( "p07", "{## ### ##0.000;-## ### ###0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			// Entries 11 to 15 of p07 match p06's decimal entries in pattern and font, differing
			// only in color.
			Rtf( "p07", "{## ### ##0.000;-## ### ##0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p07", "{## ### ##0.000;-## ### ##0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p07", "{## ### ##0.000;-## ### ##0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p07", "{## ### ##0.000;-## ### ##0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );
			Rtf( "p07", "{## ### ##0.000;-## ### ##0.000; }", Fonts.Arial9Bold, Alignment.TopRight, true, KnownColor.DarkBlue, KnownColor.DarkBlue, KnownColor.White );

			// The page-level calls take only numbers and run after every row key has been
			// registered and before any key is formatted.
			MarginesInit( 0, 5, 5, 2 );

			Skala( 1, 100 );

			// The x04 named here is the same row whose three entries all pass false as their flag.
			SeparatorBeforeFirstColumn( "x04", false );

			// Every x row formatted here passes CourierNew10 and DarkSlateGray, the same font and
			// color as its entries, and 5 as the third number. x01 passes 4, 0, 5, 4, 2, x02 and
			// x03 pass zeros in every other position, and x04 passes 1, 0, 5, 0, 2.
			FormatRow( "x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray );
			// The second number in the x border calls is 3, which matches the three entries each x
			// key has. The fourth number is 1 in this TopBorder, while every p TopBorder below
			// passes 0.
			TopBorder( "x01", 0, 3, 1, 4, KnownColor.DarkSlateGray );
			// BottomBorder takes one more number than TopBorder, and it is 0 in every BottomBorder
			// call here; the fourth number is 1 in every one of them.
			BottomBorder( "x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray );

			// x02 and x03 get row formatting but no border call.
			FormatRow( "x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray );
			FormatRow( "x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray );
			// x04's BottomBorder uses the same numbers as x01's, so both rows end with matching
			// lines.
			FormatRow( "x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray );
			BottomBorder( "x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray );

			// The p rows pass CourierNew12 and black here even though their entries use Arial
			// fonts and, in p05 and p07, dark blue. They pass 0 as the third number where the x
			// rows pass 5, and only the first number varies: 2 for p01, 1 for p02 and 4 for p03,
			// p04, p05 and p07. p00 and p06 are not formatted.
			FormatRow( "p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black );
			FormatRow( "p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black );
			FormatRow( "p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black );
			FormatRow( "p04", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black );
			FormatRow( "p05", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black );
			FormatRow( "p07", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black );

			// p01, p05 and p07 pass 0 and 15 to both TopBorder and BottomBorder, and 15 matches
			// the fifteen entries each p key has.
			TopBorder( "p01", 0, 15, 0, 4, KnownColor.Black );
			BottomBorder( "p01", 0, 15, 1, 4, 0, KnownColor.Black );

			// p02 passes 0 and 0 in both of its border calls, where p01 passes 0 and 15.
			TopBorder( "p02", 0, 0, 0, 4, KnownColor.Black );
			BottomBorder( "p02", 0, 0, 1, 4, 0, KnownColor.Black );

			// p03 pairs a 0, 0 TopBorder with a 0, 15 BottomBorder.
			TopBorder( "p03", 0, 0, 0, 4, KnownColor.Black );
			BottomBorder( "p03", 0, 15, 1, 4, 0, KnownColor.Black );
			
			// p04 is the only row whose TopBorder passes 9 as the second number; its BottomBorder
			// uses 15 like the others.
			TopBorder( "p04", 0, 9, 0, 4, KnownColor.Black );
			BottomBorder( "p04", 0, 15, 1, 4, 0, KnownColor.Black );

			// p05's borders repeat p01's numbers exactly.
			TopBorder( "p05", 0, 15, 0, 4, KnownColor.Black );
			BottomBorder( "p05", 0, 15, 1, 4, 0, KnownColor.Black );

			// p07's borders also repeat p01's numbers, and these are the last calls in Init.
			TopBorder( "p07", 0, 15, 0, 4, KnownColor.Black );
			BottomBorder( "p07", 0, 15, 1, 4, 0, KnownColor.Black );
		}
	}
}
