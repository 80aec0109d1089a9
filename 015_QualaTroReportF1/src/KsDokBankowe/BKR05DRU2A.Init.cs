/*
 * Sets up the layout of one ReportBase report: Init passes cell definitions for nine row keys,
 * "p00" to "p08", to Rtf, then sets page parameters and per-row separators, formatting and
 * borders. The Rtf calls are grouped by key, fifteen per key and in key order, and each gives a
 * spec string, a font, an alignment, an optional flag and, for the last two keys, three KnownColor
 * values. The calls after the Rtf block address only keys that block has already passed, so a
 * renamed or dropped key has to change in both places.
 */
namespace QualaTro.Report.F1.KsDokBankowe
{
	using System.Drawing;
	using QualaTro.Report.F1;
	using QualaTro.Algor;

	public partial class BKR05DRU2A : ReportBase
	{
		/// <summary>
		/// Takes no input and returns nothing; everything it does is a fixed sequence of calls on
		/// ReportBase members with literal arguments, so the report's whole shape is read off this
		/// one method.
		/// </summary>
		public override void Init()
		{
			// Row "p00" uses only "X" specs in Arial8. Its last four cells are "13X" text cells,
			// where rows "p03" to "p08" put numeric patterns instead.
			Rtf("p00", "3X", Fonts.Arial8, Alignment.RIGHT);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.RIGHT, true);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.LEFT);
			Rtf("p00", "5X", Fonts.Arial8, Alignment.LEFT, true);
			// These two calls are identical and each still counts toward the fifteen "p00"
			// definitions, so removing one would leave this row one call short of the others.
			Rtf("p00", "17X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p00", "17X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p00", "17X", Fonts.Arial8, Alignment.CENTER);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.LEFT, true);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p00", "6X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p00", "13X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p00", "13X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p00", "13X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p00", "13X", Fonts.Arial8, Alignment.CENTER, true);
			// Rows "p01" and "p02" differ only in the alignment of their first cell, RIGHT here
			// and CENTER in "p02". Their later cells, "18X", "19X", "19X" and then "11X", "11X",
			// "14X", "14X", stand in the places that "p03" to "p08" fill with amounts.
			Rtf("p01", "2X", Fonts.Arial8, Alignment.RIGHT, true);
			Rtf("p01", "9X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p01", "2X", Fonts.Arial8, Alignment.LEFT);
			Rtf("p01", "4X", Fonts.Arial8, Alignment.LEFT, true);
			Rtf("p01", "18X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p01", "19X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p01", "19X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p01", "2X", Fonts.Arial8, Alignment.LEFT, true);
			Rtf("p01", "2X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p01", "8X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p01", "6X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p01", "11X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p01", "11X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p01", "14X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p01", "14X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p02", "2X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p02", "9X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p02", "2X", Fonts.Arial8, Alignment.LEFT);
			Rtf("p02", "4X", Fonts.Arial8, Alignment.LEFT, true);
			Rtf("p02", "18X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p02", "19X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p02", "19X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p02", "2X", Fonts.Arial8, Alignment.LEFT, true);
			Rtf("p02", "2X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p02", "8X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p02", "6X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p02", "11X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p02", "11X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p02", "14X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p02", "14X", Fonts.Arial8, Alignment.CENTER, true);
			// Row "p03" mixes fonts: its fifth to seventh cells switch to CourierNew7 with "Z"
			// specs while the rest stay in Arial8.
			Rtf("p03", "2X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p03", "9X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p03", "2X", Fonts.Arial8, Alignment.LEFT);
			Rtf("p03", "4X", Fonts.Arial8, Alignment.DECIMAL, true);
			// The "Z" specs here ("20Z", "19Z", "22Z") are the only ones with that suffix apart
			// from the single "20Z" cell in "p04". They are also the only cells besides that one
			// to use CourierNew7.
			Rtf("p03", "20Z", Fonts.CourierNew7, Alignment.RIGHT, true);
			Rtf("p03", "19Z", Fonts.CourierNew7, Alignment.RIGHT, true);
			Rtf("p03", "22Z", Fonts.CourierNew7, Alignment.RIGHT);
			// This cell's spec is an empty string, the only one in the method. It still occupies a
			// place among the fifteen "p03" definitions.
			Rtf("p03", "", Fonts.Arial8, Alignment.LEFT, true);
			Rtf("p03", "2X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p03", "8X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p03", "6X", Fonts.Arial8, Alignment.CENTER, true);
			// The pattern inside the braces has three semicolon-separated sections in .NET custom
			// numeric syntax: one for positive values, one for negative values with a leading
			// minus, and one for zero that is a single space, so a zero amount prints as a blank.
			// All four closing cells of each row from "p03" to "p08" use this same string.
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			// Row "p04" keeps one CourierNew7 "20Z" cell in its fifth place. Its sixth and seventh
			// cells go back to Arial8 "19X" specs, where "p03" uses "Z" specs.
			Rtf("p04", "2X", Fonts.Arial8, Alignment.CENTER);
			Rtf("p04", "9X", Fonts.Arial8, Alignment.CENTER);
			Rtf("p04", "3X", Fonts.Arial8, Alignment.LEFT);
			Rtf("p04", "3X", Fonts.Arial8, Alignment.LEFT, true);
			Rtf("p04", "20Z", Fonts.CourierNew7, Alignment.RIGHT, true);
			Rtf("p04", "19X", Fonts.Arial8, Alignment.RIGHT, true);
			Rtf("p04", "19X", Fonts.Arial8, Alignment.RIGHT, true);
			Rtf("p04", "2X", Fonts.Arial8, Alignment.LEFT, true);
			Rtf("p04", "2X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p04", "8X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p04", "6X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			// Rows "p05" and "p06" share the same specs and alignments and differ only in which
			// cells pass the flag true. In "p05" the second and fifth cells set it, while "p06"
			// leaves both unset.
			Rtf("p05", "10X", Fonts.Arial8, Alignment.RIGHT);
			Rtf("p05", "1X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p05", "18X", Fonts.Arial8, Alignment.LEFT);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.LEFT);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p05", "19X", Fonts.Arial8, Alignment.RIGHT, true);
			Rtf("p05", "19X", Fonts.Arial8, Alignment.RIGHT);
			Rtf("p05", "2X", Fonts.Arial8, Alignment.LEFT);
			Rtf("p05", "2X", Fonts.Arial8, Alignment.CENTER);
			Rtf("p05", "8X", Fonts.Arial8, Alignment.CENTER);
			Rtf("p05", "6X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			Rtf("p06", "10X", Fonts.Arial8, Alignment.RIGHT);
			Rtf("p06", "1X", Fonts.Arial8, Alignment.CENTER);
			Rtf("p06", "18X", Fonts.Arial8, Alignment.LEFT);
			Rtf("p06", "3X", Fonts.Arial8, Alignment.LEFT);
			Rtf("p06", "3X", Fonts.Arial8, Alignment.CENTER);
			Rtf("p06", "19X", Fonts.Arial8, Alignment.RIGHT, true);
			Rtf("p06", "19X", Fonts.Arial8, Alignment.RIGHT);
			Rtf("p06", "2X", Fonts.Arial8, Alignment.LEFT);
			Rtf("p06", "2X", Fonts.Arial8, Alignment.CENTER);
			Rtf("p06", "8X", Fonts.Arial8, Alignment.CENTER);
			Rtf("p06", "6X", Fonts.Arial8, Alignment.CENTER, true);
			Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, true);
			// Every "p07" cell passes the flag as false explicitly, only because the colour
			// arguments follow it. Each cell then gives CadetBlue, CadetBlue, White, and "p08"
			// below repeats this row exactly with the same colours.
			Rtf("p07", "10X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "1X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "18X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "3X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "3X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "19X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "19X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "2X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "2X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "8X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "6X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			// Row "p08" repeats "p07" call for call, including the colours.
			Rtf("p08", "10X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "1X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "18X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "3X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "3X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "19X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "19X", Fonts.Arial8, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "2X", Fonts.Arial8, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "2X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "8X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "6X", Fonts.Arial8, Alignment.CENTER, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DECIMAL, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			// Page-level settings come next, after all row definitions. Margins, orientation and
			// scale are set once for the whole report with literal values.
			MarginesInit(1, 5, 5, 2);
			Orientacja(true);
			Skala(100, 100);
			// The separator before the first column is switched off for "p00" and "p04" to "p08".
			// It is left untouched for "p01", "p02" and "p03", the rows that FormatRow and the
			// borders below treat most like header rows.
			SeparatorBeforeFirstColumn("p00", false);
			SeparatorBeforeFirstColumn("p04", false);
			SeparatorBeforeFirstColumn("p05", false);
			SeparatorBeforeFirstColumn("p06", false);
			SeparatorBeforeFirstColumn("p07", false);
			SeparatorBeforeFirstColumn("p08", false);
			// FormatRow is called for "p01" to "p06" only, all with CourierNew12 and Black. Rows
			// "p00", "p07" and "p08" get no such call.
			FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// For "p05" and "p06" the fifth and sixth arguments rise from 2 to 3. The border calls
			// for these two rows use the same 3, so FormatRow and the borders stay matched per
			// row.
			FormatRow("p05", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p06", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			// Each of "p01" to "p06" gets a TopBorder and a BottomBorder with the same arguments
			// except for BottomBorder's extra trailing 0. The 15 here equals the number of Rtf
			// cells each row was given above.
			TopBorder("p01", 0, 15, 0, 2, KnownColor.Black);
			BottomBorder("p01", 0, 15, 0, 2, 0, KnownColor.Black);
			TopBorder("p02", 0, 15, 0, 2, KnownColor.Black);
			BottomBorder("p02", 0, 15, 0, 2, 0, KnownColor.Black);
			TopBorder("p03", 0, 15, 0, 2, KnownColor.Black);
			BottomBorder("p03", 0, 15, 0, 2, 0, KnownColor.Black);
			// Row "p04" is the only one whose border calls start from 4 instead of 0. Its
			// FormatRow call above also passes 4 in the second place.
			TopBorder("p04", 4, 15, 0, 2, KnownColor.Black);
			BottomBorder("p04", 4, 15, 0, 2, 0, KnownColor.Black);
			// The last border pairs use 3 where the earlier rows use 2, matching the FormatRow
			// values for "p05" and "p06". A change to one of these numbers should be mirrored in
			// the other call for that row.
			TopBorder("p05", 0, 15, 0, 3, KnownColor.Black);
			BottomBorder("p05", 0, 15, 0, 3, 0, KnownColor.Black);
			TopBorder("p06", 0, 15, 0, 3, KnownColor.Black);
			BottomBorder("p06", 0, 15, 0, 3, 0, KnownColor.Black);
		}
	}
}
