/*
 * Sets up the layout for the KARTAKALK report by overriding ReportBase.Init. A long run of Rtf
 * calls comes first. Each call adds one entry under a style key: a width or number pattern, a
 * font, an alignment, a flag and three colors. Margins and Skala values follow. Then
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder add more settings to keys that
 * already have entries. The keys p00/P00 and p10/P10 are passed as separate strings that differ
 * only in case. Everything is a fixed sequence of calls with no branching and no data read.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk
{
	public partial class KARTAKALK : ReportBase
	{

		#region Methods

		/// <summary>
		/// Every call here is unconditional, so each run registers the same styles and settings.
		/// The number of Rtf entries per key is fixed. There are ten each for p21, p22, p00, P00,
		/// p01 to p06 and p09. There are nine each for p10, P10 and e10. The data styles are kept
		/// in step entry by entry. When changing one column, check the sibling keys at the same
		/// position.
		/// </summary>
		public override void Init()
		{
			#region <<Definition of macro commands>> --------------------------------------

			// format reda podataka u tabuli - èitanje podataka
			Rtf("p21", "1X", Fonts.Verdana9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In p21 every width spec is a count followed by X. The boolean is false on the first
			// three entries and true on every later one. In p22, p00 and the table styles it is
			// true only on the fourth, seventh and tenth entries.
			Rtf("p21", "5X", Fonts.Verdana9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p21 splits its third and fourth widths as 11 and 19, where p22 uses 12 and 18. The
			// first four widths therefore add to 36 in both (1+5+11+19 = 1+5+12+18). The remaining
			// six entries carry the same widths, 12, 6, 6, 13, 6, 6, in both styles.
			Rtf("p21", "11X", Fonts.Verdana9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "19X", Fonts.Verdana9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "12X", Fonts.Verdana9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Verdana9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Verdana9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "13X", Fonts.Verdana9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Verdana9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p21", "6X", Fonts.Verdana9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// format reda podataka u tabuli - iteracija podataka
			Rtf("p22", "1X", Fonts.Verdana9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p22 differs from p21 in three ways. Its second entry is plain Verdana9 rather than
			// bold. Its third entry uses Verdana10. Its fifth entry has the flag false where p21
			// has it true.
			Rtf("p22", "5X", Fonts.Verdana9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "12X", Fonts.Verdana10, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "18X", Fonts.Verdana9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "12X", Fonts.Verdana9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Verdana9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Verdana9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "13X", Fonts.Verdana9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Verdana9, Alignment.CENTER, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p22", "6X", Fonts.Verdana9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// format redova u podnožju tabule
			Rtf("p00", "1X", Fonts.Verdana6, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p00 begins with two 1X entries in Verdana6, and its fourth width is 36X. Its first
			// four widths therefore add to 50, against 36 in p21 and p22. The last six keep the
			// same widths as those styles. They are right-aligned except the seventh entry, which
			// is centered.
			Rtf("p00", "1X", Fonts.Verdana6, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.Verdana9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "36X", Fonts.Verdana9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "12X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Verdana9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "13X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p00", "6X", Fonts.Verdana9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// P00 repeats p00 entry for entry with identical arguments; only the key's case
			// differs. A change to one footer style must be copied to the other to keep them
			// alike.
			Rtf("P00", "1X", Fonts.Verdana6, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "1X", Fonts.Verdana6, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "12X", Fonts.Verdana9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "36X", Fonts.Verdana9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "12X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "6X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "6X", Fonts.Verdana9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "13X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "6X", Fonts.Verdana9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P00", "6X", Fonts.Verdana9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// format retka zaglavlja tabele
			Rtf("p10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p10 has nine entries in Tahoma bold fonts, and every flag is false. The 84Y entry
			// takes most of the width, and five trailing 1X entries close the row. Its second
			// entry is Tahoma10Bold, where P10 uses Tahoma9Bold. That font is the only difference
			// between the two keys' entries.
			Rtf("p10", "6X", Fonts.Tahoma10Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "12X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "84Y", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// P10 also gets its own FormatRow and border values further down, smaller than those
			// of p10. The two header keys therefore differ in more than the one font.
			Rtf("P10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P10", "6X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P10", "12X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P10", "84Y", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("P10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

			// format retka stavaka tabele
			Rtf("p01", "1X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 to p06 and p09 share one ten-entry layout. It has four text entries (1X, 7Z, 17Y
			// or 16Y, 33Z) followed by six braced numeric patterns. The flag is set on the 33Z
			// entry and on the Col 5 and Col 9 entries.
			Rtf("p01", "7Z", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "17Y", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "33Z", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The braced text holds three semicolon-separated sections: positive, negative and
			// zero. Read as a .NET custom numeric format, the spaces between digit placeholders
			// are literal characters. So 1234567.891 prints as 1 234 567.89, a negative value
			// takes the minus from the second section, and zero prints 0.00 from the third.
			Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00;0.00}", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 2 5001
			// In this narrower pattern the zero section is a single space, so a zero value leaves
			// the cell blank instead of printing 0.00. For example, 12.5 prints as 12.50 and -3 as
			// -3.00. Col 4, 5, 8 and 9 all use it in every table style.
			Rtf("p01", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 4
			Rtf("p01", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 5
			Rtf("p01", "{####### ### ##0.00;-####### ### ##0.00;0.00}", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 6 5401
			Rtf("p01", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 8
			Rtf("p01", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 9

			// p02 repeats the p01 entries exactly. The two differ only in the FormatRow and border
			// values set further down.
			Rtf("p02", "1X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "7Z", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "17Y", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "33Z", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00;0.00}", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 2 5001
			Rtf("p02", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 4
			Rtf("p02", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 5
			Rtf("p02", "{####### ### ##0.00;-####### ### ##0.00;0.00}", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 6 5401
			Rtf("p02", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 8
			Rtf("p02", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 9

			// p03 is a third identical copy of the p01 entries. Its FormatRow first argument is 1,
			// where p01 and p02 pass 0.
			Rtf("p03", "1X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "7Z", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "17Y", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "33Z", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{####### ### ##0.00;-####### ### ##0.00;0.00}", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 2 5001
			Rtf("p03", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 4
			Rtf("p03", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 5
			Rtf("p03", "{####### ### ##0.00;-####### ### ##0.00;0.00}", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 6 5401
			Rtf("p03", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 8
			Rtf("p03", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 9

			// p04 switches every entry to Arial9Bold. Its third entry becomes 16Y in Tahoma8Bold,
			// one less than the 17Y used by p01 to p03 and p09.
			Rtf("p04", "1X", Fonts.Arial9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "7Z", Fonts.Arial9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "16Y", Fonts.Tahoma8Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "33Z", Fonts.Arial9Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{####### ### ##0.00;-####### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 2 5001
			Rtf("p04", "{####0.00;-####0.00; }", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 4
			Rtf("p04", "{####0.00;-####0.00; }", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 5
			Rtf("p04", "{####### ### ##0.00;-####### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 6 5401
			Rtf("p04", "{####0.00;-####0.00; }", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 8
			Rtf("p04", "{####0.00;-####0.00; }", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 9

			// p05 matches p04 entry for entry, except that the third entry uses Tahoma9Bold
			// instead of Tahoma8Bold.
			Rtf("p05", "1X", Fonts.Arial9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "7Z", Fonts.Arial9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "16Y", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "33Z", Fonts.Arial9Bold, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{####### ### ##0.00;-####### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 2 5001
			Rtf("p05", "{####0.00;-####0.00; }", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 4
			Rtf("p05", "{####0.00;-####0.00; }", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 5
			Rtf("p05", "{####### ### ##0.00;-####### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 6 5401
			Rtf("p05", "{####0.00;-####0.00; }", Fonts.Arial9Bold, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 8
			Rtf("p05", "{####0.00;-####0.00; }", Fonts.Arial9Bold, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 9

			// p06 is p05 with the underline variant of every font. Its FormatRow values equal
			// those of p05. Apart from the fonts, only its border fifth argument (4 against 3)
			// sets the two apart.
			Rtf("p06", "1X", Fonts.Arial9BoldUnderline, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "7Z", Fonts.Arial9BoldUnderline, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "16Y", Fonts.Tahoma9BoldUnderline, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "33Z", Fonts.Arial9BoldUnderline, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "{####### ### ##0.00;-####### ### ##0.00;0.00}", Fonts.Arial9BoldUnderline, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 2 5001
			Rtf("p06", "{####0.00;-####0.00; }", Fonts.Arial9BoldUnderline, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 4
			Rtf("p06", "{####0.00;-####0.00; }", Fonts.Arial9BoldUnderline, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 5
			Rtf("p06", "{####### ### ##0.00;-####### ### ##0.00;0.00}", Fonts.Arial9BoldUnderline, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 6 5401
			Rtf("p06", "{####0.00;-####0.00; }", Fonts.Arial9BoldUnderline, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 8
			Rtf("p06", "{####0.00;-####0.00; }", Fonts.Arial9BoldUnderline, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 9

			// p09 matches p01 except in the Col 2 and Col 6 patterns. There the zero section is a
			// single space instead of 0.00, so a zero amount prints blank in p09 but as 0.00 in
			// p01.
			Rtf("p09", "1X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "7Z", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "17Y", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "33Z", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p09", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 2 5001
			Rtf("p09", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 4
			Rtf("p09", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 5
			Rtf("p09", "{####### ### ##0.00;-####### ### ##0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); // Col 6 5401
			Rtf("p09", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 8
			Rtf("p09", "{####0.00;-####0.00; }", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);  // Col 9

			// format redova zaglavlja lokalnih chapitre - ojaèan tahoma9 na tahomaBold9
			Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// e10 copies p10 entry for entry, including the Tahoma10Bold second entry, except that
			// the fourth width is 71Y instead of 84Y. Its first four widths add to 90, against 103
			// for p10.
			Rtf("e10", "6X", Fonts.Tahoma10Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "12X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "71Y", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("e10", "1X", Fonts.Tahoma9Bold, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			#endregion << Definition of macro commands>> ----------------------------------

			#region <<Header / Footer Size>>
			// The page values are set after all Rtf entries and before any per-key settings. None
			// of these numbers, nor the two equal Skala arguments, is read anywhere else in Init.
			MarginesInit(3, 5, 5, 2);
			Skala(100, 100);
			#endregion

			#region <<Header / Footer Details>>
			// Only the three nine-entry keys get this call, each with false. None of the ten-entry
			// data, table or footer keys is passed to it.
			SeparatorBeforeFirstColumn("p10", false);
			SeparatorBeforeFirstColumn("P10", false);
			SeparatorBeforeFirstColumn("e10", false);
			#endregion

			#region <<Row Properties>>
			// format retka podataka u tabuli - èitanje podataka
			FormatRow("p21", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// format retka podataka u tabuli - iteracija podataka
			FormatRow("p22", 1, 0, 0, 2, 8, Fonts.CourierNew12, KnownColor.Black);
			//top bottom border thin podaci
			TopBorder("p21", 0, 10, 2, 2, KnownColor.Black);
			// Every TopBorder and BottomBorder call passes 0 and 10 as its second and third
			// arguments and Black as the color. BottomBorder takes one more argument before the
			// color, which is 0 in every call here. p21 and p22 use the same 2, 2 values top and
			// bottom.
			BottomBorder("p21", 0, 10, 2, 2, 0, KnownColor.Black);
			TopBorder("p22", 0, 10, 2, 2, KnownColor.Black);
			BottomBorder("p22", 0, 10, 2, 2, 0, KnownColor.Black);
			// format retka zaglavlja tabele - ojaèan tahoma9 na tahomaBold9 - dodano tahoma 10 da može biti bold
			FormatRow("p10", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// Every FormatRow call passes CourierNew12 and Black; only the five numbers vary. P10
			// gets 0,0,0,1,1 against 1,0,0,2,2 for p10.
			FormatRow("P10", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
			// format retka stavke u tabeli
			FormatRow("p01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			// Keys p00, P00 and e10 get Rtf entries but no FormatRow, TopBorder or BottomBorder
			// call in Init. Every other key gets all three. p02 differs from p01 here by passing
			// 2, 2 instead of 0, 0 in the last two numbers.
			FormatRow("p02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// p03 shares the last four numbers with p02 but passes 1 as the first, where p01 and
			// p02 pass 0.
			FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// format retka1. total u tabeli
			FormatRow("p04", 0, 0, 0, 4, 2, Fonts.CourierNew12, KnownColor.Black);
			// format retka2. total u tabeli
			FormatRow("p05", 4, 0, 0, 5, 2, Fonts.CourierNew12, KnownColor.Black);
			// format retka3. total u tabeli
			FormatRow("p06", 4, 0, 0, 5, 2, Fonts.CourierNew12, KnownColor.Black);
			// format retka podsume u tabeli
			FormatRow("p09", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
			//top bottom border thin header zaglavlja tabele
			TopBorder("p10", 0, 10, 3, 3, KnownColor.Black);
			// p10 has the largest header border values: top 3,3 and bottom 1,3. P10 on the next
			// two lines uses 2,1 and 1,1.
			BottomBorder("p10", 0, 10, 1, 3, 0, KnownColor.Black);
			TopBorder("P10", 0, 10, 2, 1, KnownColor.Black);
			BottomBorder("P10", 0, 10, 1, 1, 0, KnownColor.Black);
			//top bottom border thin retka stavke u tabeli
			TopBorder("p01", 0, 10, 1, 1, KnownColor.Black);
			// p01 takes 1,1 top and bottom, the same as p09 at the end. Both also have all-zero
			// FormatRow values.
			BottomBorder("p01", 0, 10, 1, 1, 0, KnownColor.Black);
			// format retka stavke 2 u tabeli
			TopBorder("p02", 0, 10, 1, 2, KnownColor.Black);
			// p02 and p03 share the same border values, 1 and 2, for top and bottom alike.
			BottomBorder("p02", 0, 10, 1, 2, 0, KnownColor.Black);
			// format retka stavke u tabeli
			TopBorder("p03", 0, 10, 1, 2, KnownColor.Black);
			BottomBorder("p03", 0, 10, 1, 2, 0, KnownColor.Black);
			// format retka1. total u tabeli
			TopBorder("p04", 0, 10, 1, 2, KnownColor.Black);
			// Across the three total styles, the fifth border argument rises 2, 3, 4 for p04, p05
			// and p06, both top and bottom. The fourth argument stays 1.
			BottomBorder("p04", 0, 10, 1, 2, 0, KnownColor.Black);
			// format retka2. total u tabeli
			TopBorder("p05", 0, 10, 1, 3, KnownColor.Black);
			BottomBorder("p05", 0, 10, 1, 3, 0, KnownColor.Black);
			// format retka3. total u tabeli
			TopBorder("p06", 0, 10, 1, 4, KnownColor.Black);
			BottomBorder("p06", 0, 10, 1, 4, 0, KnownColor.Black);
			//top bottom border thin retka podsume u tabeli
			TopBorder("p09", 0, 10, 1, 1, KnownColor.Black);
			// p09 ends the sequence with the same border values as p01. Its only difference from
			// p01 lies in the Col 2 and Col 6 zero sections above.
			BottomBorder("p09", 0, 10, 1, 1, 0, KnownColor.Black);
			#endregion
			// Init writes no report content. It returns once the style entries, page values and
			// per-key settings are registered.
			return;
		}
		#endregion
	}
}
