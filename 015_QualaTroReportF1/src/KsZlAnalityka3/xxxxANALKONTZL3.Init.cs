/*
 * Sets up the row and column layout of the xxxxANALKONTZL3 report in a single Init override, using
 * only calls inherited from ReportBase. The method runs in three stages. First, each row key gets
 * an ordered list of columns through Rtf, one call per column, so the order of calls within a key
 * is the column order. Next, MarginesInit, Orientacja and Skala set values that take no row key.
 * Last, SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder attach row-level
 * settings under the same key strings. Every argument is a literal, and the key strings are the
 * only thing tying the stages together, so renaming a key means renaming it in every stage.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3 {
	public partial class xxxxANALKONTZL3 : ReportBase {
		/// <summary>
		/// Init takes no input and returns nothing; its whole effect is the order and arguments of
		/// the inherited calls. Each Rtf call passes a row key, a column specification, a font, an
		/// alignment, a boolean and three colors. In every Rtf call here the first two colors are
		/// equal and the third is White, so changing a row's color means changing the first two
		/// together, as the Maroon rows further down do.
		/// </summary>
		public override void Init() {
			// auxiliary
			Rtf( "x00", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x00", "5X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x00", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );

			// x01 repeats x00 with every column left-aligned. It is the only x row that later gets
			// a TopBorder as well as a BottomBorder, and the only one whose FormatRow call has a
			// non-zero fourth integer (4, 0, 5, 4, 2).
			Rtf( "x01", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x01", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x01", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );

			// x02 mixes alignments by position: centered first column, left-aligned middle column,
			// right-aligned last column. The boolean stays true in all three.
			Rtf( "x02", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x02", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x02", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );

			// x03 differs from x02 only in its last column, which is centered instead of
			// right-aligned; the first two columns and all booleans are the same.
			Rtf( "x03", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x03", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x03", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );

			// x04 is the only x row that passes false for the boolean in all three columns; its
			// alignments are centered, right and right. The first SeparatorBeforeFirstColumn call
			// names x04, and x04 gets a BottomBorder with the same numbers as x01's but no
			// TopBorder.
			Rtf( "x04", "37X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x04", "5X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );
			Rtf( "x04", "43X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White );

			//----------------------------------------------
			// auxiliary
			Rtf( "p21", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// numer wiersza
			Rtf( "p21", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// data
			Rtf( "p21", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr dowodu
			// Specifications come in two forms: a count followed by a letter, such as 1X, 7X or
			// 18X, or a run of # characters. The #### and ### pair at positions 4 and 5 appears
			// again at positions 7 and 8, matching the repeated MPK and projekt labels. Position 3
			// and position 6 both use 3X.
			Rtf( "p21", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p21", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p21", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr konta
			Rtf( "p21", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p21", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p21", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// waluta
			// Columns 9 to 14 keep the same specifications in every p and P row: 6X, then either
			// 18X or 18Y, then 14X or 14Y, then 1X, 2X and 3X. Rows change these columns only
			// through font, alignment and the boolean, never through their order.
			Rtf( "p21", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota waluta
			Rtf( "p21", "14X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kurs
			Rtf( "p21", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// znak
			Rtf( "p21", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// typ
			Rtf( "p21", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );			// typ
			Rtf( "p21", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );			// "="
			// In p21 the two trailing amount columns use plain 14X, not the brace format some
			// later rows use. The first is centered with false and the second is right-aligned
			// with true, so the pair is not symmetric in this row.
			Rtf( "p21", "14X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "p21", "14X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota

			// p22 keeps p21's specifications and fonts, but passes true for the boolean in columns
			// 8, 11 and 14 through 17. It left-aligns kwota waluta, kurs and both amount columns,
			// where p21 uses right or center for them. Its FormatRow call differs from p21's only
			// in the first integer, 1 instead of 2.
			Rtf( "p22", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// numer wiersza
			Rtf( "p22", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// data
			Rtf( "p22", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr dowodu
			Rtf( "p22", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p22", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p22", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr konta
			Rtf( "p22", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			// This is the first column 8 in the p rows to take true. p00, P00, p01, P01 and p10
			// also pass true here, while p21, p02 to p05, p08, p11, p12, p13 and the e rows pass
			// false.
			Rtf( "p22", "###", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p22", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// waluta
			Rtf( "p22", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota waluta
			Rtf( "p22", "14X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kurs
			Rtf( "p22", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "p22", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "p22", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "p22", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// "="
			Rtf( "p22", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "p22", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			//----------------------------------------------
			Rtf( "p00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// numer wiersza
			Rtf( "p00", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// data
			Rtf( "p00", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr dowodu
			Rtf( "p00", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p00", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p00", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr konta
			Rtf( "p00", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p00", "###", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p00", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// waluta
			Rtf( "p00", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota waluta
			Rtf( "p00", "14X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kurs
			Rtf( "p00", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "p00", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "p00", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "p00", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// "="
			Rtf( "p00", "14X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "p00", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota

			// P00 repeats p00 call for call, with the same 17 specifications, fonts, alignments,
			// booleans and colors. The two keys differ only in letter case, so they are separate
			// registrations, and editing one leaves the other unchanged.
			Rtf( "P00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// numer wiersza
			Rtf( "P00", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// data
			Rtf( "P00", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr dowodu
			Rtf( "P00", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "P00", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "P00", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr konta
			Rtf( "P00", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "P00", "###", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "P00", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// waluta
			Rtf( "P00", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota waluta
			Rtf( "P00", "14X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kurs
			Rtf( "P00", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "P00", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "P00", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "P00", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// "="
			Rtf( "P00", "14X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "P00", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota

			// p01 changes four of p00's columns. Columns 10 and 11 switch from 18X and 14X to 18Y
			// and 14Y, with column 11 right-aligned instead of centered. Both amount columns
			// replace 14X with the brace-wrapped format string and are centered. The other
			// thirteen columns, including every boolean, match p00.
			Rtf( "p01", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// numer wiersza
			Rtf( "p01", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// data
			Rtf( "p01", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr dowodu
			Rtf( "p01", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p01", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p01", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr konta
			Rtf( "p01", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p01", "###", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p01", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// waluta
			// 18Y and 14Y appear only in the p01 and P01 pairs. The e02, E02, e12 and E12 rows use
			// Y only for their account column, as 57Y.
			Rtf( "p01", "18Y", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota waluta
			Rtf( "p01", "14Y", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kurs
			Rtf( "p01", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "p01", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "p01", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "p01", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// "="
			// The text inside the braces has the three semicolon-separated sections of a .NET
			// custom numeric format: positive, negative and zero. The negative section writes its
			// own leading minus sign, and the zero section is a single space. If the string is
			// applied with .NET rules, a zero amount therefore prints as a blank space, not as
			// 0.00.
			Rtf( "p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota

			// P01 repeats p01 call for call. The pair differs only in the first integer of its
			// FormatRow call, 1 for p01 and 0 for P01. Their TopBorder and BottomBorder calls use
			// identical numbers, including the trailing 15 on the bottom border.
			Rtf( "P01", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// numer wiersza
			Rtf( "P01", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// data
			Rtf( "P01", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// nr dowodu
			Rtf( "P01", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "P01", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "P01", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// nr konta
			Rtf( "P01", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "P01", "###", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "P01", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// waluta
			Rtf( "P01", "18Y", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota waluta
			Rtf( "P01", "14Y", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kurs
			Rtf( "P01", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "P01", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "P01", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "P01", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// "="
			Rtf( "P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "P01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			//----------------------------------------------
			Rtf( "p02", "1X", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// numer wiersza
			Rtf( "p02", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// data
			Rtf( "p02", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr dowodu
			Rtf( "p02", "####", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p02", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			// Column 6 is the only place where p02 and p03 differ: Tahoma8Bold here and in p12,
			// Tahoma9Bold in p03 and p13. Every other argument of the two keys is the same, column
			// by column.
			Rtf( "p02", "3X", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// nr konta
			Rtf( "p02", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p02", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p02", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// waluta
			Rtf( "p02", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota waluta
			Rtf( "p02", "14X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kurs
			Rtf( "p02", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "p02", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// typ
			Rtf( "p02", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );			// typ
			Rtf( "p02", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );			// "="
			// Both amount columns in p02 use Tahoma8Bold, although the = column just before them
			// stays in regular Tahoma9. p03, p12 and p13 use the same font for their amounts.
			Rtf( "p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota

			// p03 repeats p02 except for the bolder Tahoma9Bold account column. Its FormatRow call
			// (1, 0, 0, 0, 1) and its BottomBorder, which starts at 14 where most rows pass 0, are
			// shared only with p13.
			Rtf( "p03", "1X", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// numer wiersza
			Rtf( "p03", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// data
			Rtf( "p03", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr dowodu
			Rtf( "p03", "####", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p03", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p03", "3X", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// nr konta
			Rtf( "p03", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p03", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p03", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// waluta
			Rtf( "p03", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota waluta
			Rtf( "p03", "14X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kurs
			Rtf( "p03", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "p03", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// typ
			Rtf( "p03", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );			// typ
			Rtf( "p03", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );			// "="
			Rtf( "p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota

			// p04 uses Tahoma8 in every column, including the = column and both brace-formatted
			// amounts. It right-aligns MPK at position 4 and passes true only in columns 15 and
			// 17. Its FormatRow numbers (1, 0, 0, 0, 1) are the same as p03's and p13's.
			Rtf( "p04", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// numer wiersza
			Rtf( "p04", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// data
			Rtf( "p04", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr dowodu
			Rtf( "p04", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p04", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p04", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr konta
			Rtf( "p04", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p04", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p04", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// waluta
			Rtf( "p04", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota waluta
			Rtf( "p04", "14X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kurs
			Rtf( "p04", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "p04", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// typ
			Rtf( "p04", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// typ
			Rtf( "p04", "1X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );			// "="
			Rtf( "p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota

			// p05 repeats p04 exactly in all 17 Rtf calls. Only FormatRow and the borders tell
			// them apart: p05 passes 2, 0, 0, 2, 2 and a fourth border integer of 2, while p04
			// passes 1, 0, 0, 0, 1, then 0 on its top border and 1 on its bottom border.
			Rtf( "p05", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// numer wiersza
			Rtf( "p05", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// data
			Rtf( "p05", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr dowodu
			Rtf( "p05", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p05", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p05", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr konta
			Rtf( "p05", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p05", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p05", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// waluta
			Rtf( "p05", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota waluta
			Rtf( "p05", "14X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kurs
			Rtf( "p05", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "p05", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// typ
			Rtf( "p05", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// typ
			Rtf( "p05", "1X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );			// "="
			Rtf( "p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			//----------------------------------------------
			Rtf( "p08", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// numer wiersza
			Rtf( "p08", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// data
			// Column 3 of p08 is the only column in any p, P or e row set in Arial8; every other
			// column in those rows uses a Tahoma font.
			Rtf( "p08", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr dowodu
			Rtf( "p08", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p08", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p08", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr konta
			Rtf( "p08", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p08", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p08", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// waluta
			Rtf( "p08", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota waluta
			Rtf( "p08", "14X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kurs
			Rtf( "p08", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "p08", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "p08", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "p08", "1X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// "="
			Rtf( "p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "p08", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			//----------------------------------------------
			Rtf( "p10", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// numer wiersza
			Rtf( "p10", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// data
			Rtf( "p10", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr dowodu
			Rtf( "p10", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p10", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p10", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr konta
			Rtf( "p10", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p10", "###", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p10", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// waluta
			Rtf( "p10", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota waluta
			Rtf( "p10", "14X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kurs
			Rtf( "p10", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "p10", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "p10", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "p10", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// "="
			Rtf( "p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "p10", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota

			// p11 passes true only in columns 11 and 17. This makes it the only p row whose =
			// column at position 15 is false. Its FormatRow numbers (1, 0, 0, 0, 0) equal p01's,
			// and its bottom border ends in 15, the same as p01 and P01.
			Rtf( "p11", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// numer wiersza
			Rtf( "p11", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// data
			Rtf( "p11", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr dowodu
			Rtf( "p11", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p11", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p11", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// nr konta
			Rtf( "p11", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "p11", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "p11", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );			// waluta
			Rtf( "p11", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota waluta
			Rtf( "p11", "14X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kurs
			Rtf( "p11", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "p11", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "p11", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "p11", "1X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// "="
			Rtf( "p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "p11", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			//----------------------------------------------
			Rtf( "p12", "1X", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// numer wiersza
			Rtf( "p12", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );			// data
			Rtf( "p12", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );			// nr dowodu
			Rtf( "p12", "####", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// MPK
			Rtf( "p12", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// projekt
			Rtf( "p12", "3X", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// nr konta
			Rtf( "p12", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// MPK
			Rtf( "p12", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// projekt
			Rtf( "p12", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );			// waluta
			Rtf( "p12", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// kwota waluta
			Rtf( "p12", "14X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// kurs
			Rtf( "p12", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// znak
			Rtf( "p12", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// typ
			Rtf( "p12", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// typ
			Rtf( "p12", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// "="
			Rtf( "p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// kwota
			Rtf( "p12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// kwota

			// p13 is p03 in Maroon, including the Tahoma9Bold account column at position 6. Its
			// FormatRow (1, 0, 0, 0, 1) and its borders repeat p03's numbers, so p03 and p13 are
			// the only rows whose bottom border starts at 14.
			Rtf( "p13", "1X", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// numer wiersza
			Rtf( "p13", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );			// data
			Rtf( "p13", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );			// nr dowodu
			Rtf( "p13", "####", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// MPK
			Rtf( "p13", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// projekt
			Rtf( "p13", "3X", Fonts.Tahoma9Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// nr konta
			Rtf( "p13", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// MPK
			Rtf( "p13", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// projekt
			Rtf( "p13", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );			// waluta
			Rtf( "p13", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// kwota waluta
			Rtf( "p13", "14X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// kurs
			Rtf( "p13", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// znak
			Rtf( "p13", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// typ
			Rtf( "p13", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// typ
			Rtf( "p13", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// "="
			Rtf( "p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// kwota
			Rtf( "p13", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// kwota
			
			// DECREE
			//----------------------------------------------
			Rtf( "e00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// numer wiersza
			Rtf( "e00", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// data
			Rtf( "e00", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// nr dowodu
			Rtf( "e00", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "e00", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			// Columns 6 and 11 are the only positions where e and E specifications differ from the
			// p pattern. Counting the specification strings by column therefore still gives 17 for
			// every e and E key, which keeps them aligned with the 17 passed to their border
			// calls.
			Rtf( "e00", "57X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// nr konta
			Rtf( "e00", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "e00", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "e00", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// pusty
			Rtf( "e00", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// pusty
			Rtf( "e00", "16X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// pusty
			Rtf( "e00", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "e00", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "e00", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "e00", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// "="
			Rtf( "e00", "14X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "e00", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota

			// E00 repeats e00 call for call. The two keys differ only in letter case, so each is a
			// separate registration and must be edited on its own.
			Rtf( "E00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// numer wiersza
			Rtf( "E00", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// data
			Rtf( "E00", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// nr dowodu
			Rtf( "E00", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "E00", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "E00", "57X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// nr konta
			Rtf( "E00", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "E00", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "E00", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// pusty
			Rtf( "E00", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// pusty
			Rtf( "E00", "16X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// pusty
			Rtf( "E00", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "E00", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "E00", "3X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "E00", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// "="
			Rtf( "E00", "14X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "E00", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota

			// e02 puts column 1 and column 6 in Tahoma8Bold, with column 6 switched from 57X to
			// 57Y. It passes true only in columns 15 and 17 and prints both amounts with the brace
			// format in centered Tahoma9. Its FormatRow call (0, 0, 0, 2, 2) is the only one whose
			// first integer is 0 while its last two are 2.
			Rtf( "e02", "1X", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// numer wiersza
			Rtf( "e02", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// data
			Rtf( "e02", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// nr dowodu
			Rtf( "e02", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "e02", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "e02", "57Y", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// nr konta
			Rtf( "e02", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "e02", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "e02", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// pusty
			Rtf( "e02", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// pusty
			Rtf( "e02", "16X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// pusty
			Rtf( "e02", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "e02", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "e02", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "e02", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// "="
			// Unlike p02 and p12, the bold e rows keep their amount columns in regular Tahoma9
			// rather than Tahoma8Bold; bold is used only in columns 1 and 6.
			Rtf( "e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota

			// E02 repeats e02 call for call and has identical borders. The pair differs only in
			// FormatRow's last two integers: 2, 2 for e02 and 0, 0 for E02.
			Rtf( "E02", "1X", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// numer wiersza
			Rtf( "E02", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// data
			Rtf( "E02", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// nr dowodu
			Rtf( "E02", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "E02", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "E02", "57Y", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// nr konta
			Rtf( "E02", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// MPK
			Rtf( "E02", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// projekt
			Rtf( "E02", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// pusty
			Rtf( "E02", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// pusty
			Rtf( "E02", "16X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// pusty
			Rtf( "E02", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// znak
			Rtf( "E02", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "E02", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// typ
			Rtf( "E02", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// "="
			Rtf( "E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota
			Rtf( "E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White );		// kwota

			// e12 matches e02 in every specification, font, alignment and boolean but uses Maroon
			// in place of Black. Its FormatRow numbers and its borders also repeat e02's, and like
			// p12 its FormatRow passes KnownColor.Black.
			Rtf( "e12", "1X", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// numer wiersza
			Rtf( "e12", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// data
			Rtf( "e12", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// nr dowodu
			Rtf( "e12", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// MPK
			Rtf( "e12", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// projekt
			Rtf( "e12", "57Y", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// nr konta
			Rtf( "e12", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// MPK
			Rtf( "e12", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// projekt
			Rtf( "e12", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// pusty
			Rtf( "e12", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// pusty
			Rtf( "e12", "16X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// pusty
			Rtf( "e12", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// znak
			Rtf( "e12", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// typ
			Rtf( "e12", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// typ
			Rtf( "e12", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// "="
			Rtf( "e12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// kwota
			Rtf( "e12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// kwota

			// E12 repeats e12 call for call. As with E02, its FormatRow call passes 0 for all five
			// integers, while its borders match e12's.
			Rtf( "E12", "1X", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// numer wiersza
			Rtf( "E12", "7X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// data
			Rtf( "E12", "3X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// nr dowodu
			Rtf( "E12", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// MPK
			Rtf( "E12", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// projekt
			Rtf( "E12", "57Y", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// nr konta
			Rtf( "E12", "####", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// MPK
			Rtf( "E12", "###", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// projekt
			Rtf( "E12", "6X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// pusty
			Rtf( "E12", "18X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// pusty
			Rtf( "E12", "16X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// pusty
			Rtf( "E12", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// znak
			Rtf( "E12", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// typ
			Rtf( "E12", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// typ
			Rtf( "E12", "1X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// "="
			Rtf( "E12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// kwota
			Rtf( "E12", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White );		// kwota

			// m01 registers only two columns, 15X and 68X, right-aligned in Arial10 with Navy as
			// the first two colors. The second SeparatorBeforeFirstColumn call names m01 and
			// passes false, the same flag given to x04.
			Rtf( "m01", "15X", Fonts.Arial10, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White );
			Rtf( "m01", "68X", Fonts.Arial10, Alignment.Right, false, KnownColor.Navy, KnownColor.Navy, KnownColor.White );

			// These three calls take no row key, unlike every other call in Init. They are placed
			// between the Rtf registrations and the row-level FormatRow and border calls, and each
			// receives only literals: 1, 5, 5, 2; false; and 1, 95.
			MarginesInit ( 1, 5, 5, 2 );
			Orientacja ( false );
			Skala ( 1, 95 );

			// kolumny
			//					w  k.poz k.pion
			SeparatorBeforeFirstColumn ( "x04", false );
			// ROW 1
			FormatRow ( "x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray );
			// x01's FormatRow just above passes 4, 0, 5, 4, 2 with CourierNew10. All x FormatRow
			// calls pass 5 as the third integer, while every p and e FormatRow passes 0 there. The
			// 3 in this border equals the three columns registered for each x key.
			TopBorder ( "x01", 0, 3, 1, 4, KnownColor.DarkSlateGray );
			// BottomBorder takes one more integer than TopBorder. For the x rows this extra value
			// is 0, and x01 and x04 pass identical bottom-border numbers (0, 3, 1, 2, 0).
			BottomBorder ( "x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray );
			// ROW 2
			FormatRow ( "x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray );
			// ROW 3
			FormatRow ( "x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray );
			// ROW 4
			FormatRow ( "x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray );
			// x04 gets only this bottom border, with the same numbers as x01's, and no top border.
			// Its FormatRow above passes 1, 0, 5, 0, 2.
			BottomBorder ( "x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray );

			// kolumny
			//					w  k.poz k.pion
			SeparatorBeforeFirstColumn ( "m01", false );
			// From here every FormatRow passes CourierNew12 and KnownColor.Black, with 0 as its
			// second and third integers. p21 passes 2, 0, 0, 2, 2, the same as p02, p05 and p12.
			FormatRow ( "p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
			// p22 is the only key with 1, 0, 0, 2, 2; it differs from p21 only in the first
			// integer.
			FormatRow ( "p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
			// Here the p01 and P01 pair diverges: 1 against 0 in the first integer is the only
			// setting in which the two keys differ anywhere in Init.
			FormatRow ( "p01", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black );
			FormatRow ( "P01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black );
			FormatRow ( "p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
			// p03 and p04 pass the same five integers, 1, 0, 0, 0, 1, as p13 does further down,
			// even though their Rtf fonts differ.
			FormatRow ( "p03", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black );
			FormatRow ( "p04", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black );
			FormatRow ( "p05", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
			// p08 and p10 pass 0 in all five integer positions, as do P01, E02 and E12.
			FormatRow ( "p08", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black );
			FormatRow ( "p10", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black );
			// p11 passes 1, 0, 0, 0, 0, the same numbers as p01.
			FormatRow ( "p11", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black );
			// sumy
			FormatRow ( "p12", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
			// p13 repeats p03's FormatRow numbers, just as p12 repeats p02's, so each Maroon key
			// is formatted like its Black counterpart.
			FormatRow ( "p13", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black );

			// e02 passes 0 as its first integer and 2 for its last two; E02 passes 0 for all five.
			FormatRow ( "e02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
			FormatRow ( "E02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black );

			// e12 and E12 repeat the e02 and E02 numbers in the same order, with the non-zero pair
			// going to the lowercase key.
			FormatRow ( "e12", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black );
			FormatRow ( "E12", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black );

			// Every p and e TopBorder passes 0, 17, 1 followed by 0 or 2. The group using 0, 17,
			// 1, 2 on top and 0, 17, 1, 2, 0 at the bottom is p21, p22, p02, p05, p12, e02, E02,
			// e12 and E12.
			TopBorder ( "p21", 0, 17, 1, 2, KnownColor.Black );
			BottomBorder ( "p21", 0, 17, 1, 2, 0, KnownColor.Black );

			// p22 uses the same top and bottom border numbers as p21, although their FormatRow
			// calls differ in the first integer.
			TopBorder ( "p22", 0, 17, 1, 2, KnownColor.Black );
			BottomBorder ( "p22", 0, 17, 1, 2, 0, KnownColor.Black );

			// p01, P01 and p11 share 0, 17, 1, 0 on top and 0, 17, 1, 0, 15 at the bottom. They
			// are the only keys whose last BottomBorder integer is 15 rather than 0.
			TopBorder ( "p01", 0, 17, 1, 0, KnownColor.Black );
			BottomBorder ( "p01", 0, 17, 1, 0, 15, KnownColor.Black );

			// P01's borders are the same as p01's, so the two keys differ only through their
			// FormatRow calls.
			TopBorder ( "P01", 0, 17, 1, 0, KnownColor.Black );
			BottomBorder ( "P01", 0, 17, 1, 0, 15, KnownColor.Black );

			// p02's borders follow the common 2-valued pattern, and p12's repeat them.
			TopBorder ( "p02", 0, 17, 1, 2, KnownColor.Black );
			BottomBorder ( "p02", 0, 17, 1, 2, 0, KnownColor.Black );

			// p03 and p13 pass 14 as the first BottomBorder integer where every other key passes
			// 0, and 1 as the fourth; their top borders use the plain 0, 17, 1, 0.
			TopBorder ( "p03", 0, 17, 1, 0, KnownColor.Black );
			BottomBorder ( "p03", 14, 17, 1, 1, 0, KnownColor.Black );

			// p04 shares p03's top border but starts its bottom border at 0 with fourth integer 1.
			// No other key uses this combination.
			TopBorder ( "p04", 0, 17, 1, 0, KnownColor.Black );
			BottomBorder ( "p04", 0, 17, 1, 1, 0, KnownColor.Black );

			// p05 uses the 2-valued pattern on both borders, unlike p04, although their Rtf calls
			// are identical.
			TopBorder ( "p05", 0, 17, 1, 2, KnownColor.Black );
			BottomBorder ( "p05", 0, 17, 1, 2, 0, KnownColor.Black );

			// saldo początkowe
			TopBorder ( "p08", 0, 17, 1, 0, KnownColor.Black );
			// p08 and p10 pass 0, 17, 1, 0 on top and 0, 17, 1, 0, 0 at the bottom, matching the
			// all-zero integers of their FormatRow calls.
			BottomBorder ( "p08", 0, 17, 1, 0, 0, KnownColor.Black );

			// obroty miesiêczne
			TopBorder ( "p10", 0, 17, 1, 0, KnownColor.Black );
			// p10's borders are the same as p08's; the two rows differ in the Rtf calls for
			// columns 3, 8, 11 and 15 to 17.
			BottomBorder ( "p10", 0, 17, 1, 0, 0, KnownColor.Black );

			// ctv / debet rr
			TopBorder ( "p11", 0, 17, 1, 0, KnownColor.Black );
			// p11's bottom border ends in 15, the same as p01 and P01, and like them it passes 1,
			// 0, 0, 0, 0 or all zeros to FormatRow.
			BottomBorder ( "p11", 0, 17, 1, 0, 15, KnownColor.Black );

			// sumy
			TopBorder ( "p12", 0, 17, 1, 2, KnownColor.Black );
			// p12 repeats p02's border numbers, so the Maroon total row and its Black counterpart
			// get the same borders.
			BottomBorder ( "p12", 0, 17, 1, 2, 0, KnownColor.Black );

			// p13's top border is the plain 0, 17, 1, 0; its bottom border, like p03's, starts at
			// 14.
			TopBorder ( "p13", 0, 17, 1, 0, KnownColor.Black );
			// Apart from p03, this is the only BottomBorder whose first integer is not 0.
			BottomBorder ( "p13", 14, 17, 1, 1, 0, KnownColor.Black );


			// DECREE
			TopBorder ( "e02", 0, 17, 1, 2, KnownColor.Black );
			// Every e and E key with a border call passes the same 2-valued numbers on top and
			// bottom, so borders never tell the lowercase and uppercase keys apart.
			BottomBorder ( "e02", 0, 17, 1, 2, 0, KnownColor.Black );

			// E02 uses the same border numbers as e02 even though its FormatRow passes zeros where
			// e02 passes 2, 2.
			TopBorder ( "E02", 0, 17, 1, 2, KnownColor.Black );
			BottomBorder ( "E02", 0, 17, 1, 2, 0, KnownColor.Black );

			// e12 repeats e02's borders, matching its other settings apart from color.
			TopBorder ( "e12", 0, 17, 1, 2, KnownColor.Black );
			BottomBorder ( "e12", 0, 17, 1, 2, 0, KnownColor.Black );

			// E12 closes the border calls with the same numbers as the other e keys; the method
			// ends after this call.
			TopBorder ( "E12", 0, 17, 1, 2, KnownColor.Black );
			BottomBorder ( "E12", 0, 17, 1, 2, 0, KnownColor.Black );

		}
	}
}
