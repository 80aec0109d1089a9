/*
 * Registers the cell styles, page settings and borders for BKR04DRU2B. Rtf calls give keys p00 to
 * p08 fifteen cells each, with a width code or number format, a font, an alignment, a flag and
 * three colours. A DruP call such as those in A02 then places its fifteen values by position, and
 * the last four land in the number-format cells. After the cells come margins, orientation and
 * scale, first-column separators for six keys, row formatting for p01 to p06, and top and bottom
 * borders for those same six keys.
 */
using QualaTro.Algor;
using System.Drawing;

/******************************************************************************************/
/* RAPORT:     BKR04DRU2B                         						 	              */
/* CZYNNOŚĆ:   Druk raportów Kasa                                 		                      */
/*                                                                                        */
/******************************************************************************************/

namespace QualaTro.Report.F1.KsDokKasowe {
	/// <summary>
	/// Print layout for the cash-register document report. Init only registers styles; the report
	/// engine applies them by row key when it prints the records.
	/// </summary>
	public partial class BKR04DRU2B : ReportBase {
		// inicjalizacja
		public override void Init() {
			// line 0
			Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p00 is the only key drawn with Red in the first two colour arguments; the third
			// colour argument is White in every Rtf call here.
			Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "17X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "16X", Fonts.Arial8, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "2X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "8X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// p00 closes with four right-aligned 13X text cells at positions 11 to 14, where p03
			// to p08 place their amount formats.
			Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			Rtf("p00", "13X", Fonts.Arial8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
			// line 1
			Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p01 to p04 all give position 1 a 9X cell.
			Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Positions 2 and 6 are the two cells of p01 and p02 passed false in the flag after
			// the alignment; every other cell in these rows passes true.
			Rtf("p01", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "19X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The four closing p01 cells are right-aligned widths, 11X, 11X, 14X and 14X, rather
			// than number formats.
			Rtf("p01", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p01", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The numbers before X in p01 add up to 144 and those in p00 to 139, so each block is
			// sized on its own.
			Rtf("p01", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// line 2
			Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p02 repeats p01's widths and flags. Only the alignment differs: at position 0 it is
			// Right here and Center in p01, and at positions 5 and 6 it is Center here and Right
			// in p01.
			Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "18X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "11X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p02", "14X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// line 3
			Rtf("p03", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Rows p03 and p04 give this cell 2X and 3X, while p01 and p02 use 3X. Widening it
			// would push the later cells out of line with the header rows.
			Rtf("p03", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This 4X cell is the only one outside positions 11 to 14 given
			// Alignment.DecimalAlign, even though its format is a plain width.
			Rtf("p03", "4X", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// These three cells use CourierNew8 and "Z" widths instead of Arial8 and "X". Change
			// them together with the header cells above them.
			Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "17Z", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The 18Z cell closing the Courier group passes false in the flag, after two cells
			// that pass true.
			Rtf("p03", "18Z", Fonts.CourierNew8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// An empty format string marks this cell. The same empty cell appears in p04, keeping
			// the two rows the same length.
			Rtf("p03", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Positions 8 to 10 are 3X Left, 5X Center and 5X Right, and p04 repeats the same run
			// after its own empty cell.
			Rtf("p03", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This is a three-section number format: positive;negative;zero. The third section is
			// a single space, so a zero amount prints as blank instead of 0.00. The four amount
			// columns at the end of p03 to p08 all repeat this format; change them together so the
			// totals stay aligned.
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// A negative amount goes through the second section, applied to its absolute value, so
			// the leading - is what prints the sign: -987654.32 gives -987 654.32. An amount such
			// as 0.003, which rounds to zero at two decimals, falls to the third section and also
			// prints blank.
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// line 4
			Rtf("p04", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p04's first three cells pass false in the flag, where p03 passes true, true and
			// false.
			Rtf("p04", "9X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// At position 3, p04 has a left-aligned 3X cell where p03 has the DecimalAlign 4X
			// cell.
			Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In p04, only this cell keeps CourierNew8 among the middle cells. The 19X and 21X
			// cells beside it use Arial8.
			Rtf("p04", "19X", Fonts.CourierNew8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "21X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "5X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Like p03's, p04's amount cells pass true in the flag, while p07 and p08 pass false
			// for theirs.
			Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// line 5
			Rtf("p05", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// A02 fills p05 by position. DruP("p05", "Podpis", "", "Sporządził", "", "",
			// "Sprawdził", "Obroty", ...) puts Podpis in the centred 10X cell, an empty string in
			// this 1X cell, and Sporządził in the left-aligned 18X cell at 2. Sprawdził and Obroty
			// go to the centred 19X cells at 5 and 6, and tobr[2], tobr[3], tobr[0], tobr[1] go to
			// amount cells 11 to 14.
			Rtf("p05", "1X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// Cells 7 to 10 of p05 and p06 are 2X, 3X, 3X and 4X, all left-aligned, and they
			// receive an empty string in each DruP call A02 makes.
			Rtf("p05", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// In the Stan kasy poprzedni row, A02 sends stan_poprzedni to position 11 and
			// saldo_poprzednie to 13, with Kreski dashes at 12 and 14. The p06 Stan kasy obecny
			// row reverses this, with dashes at 11 and 13 and Rap[5] and Rap[4] at 12 and 14.
			Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// line 6
			Rtf("p06", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// p06 matches p05 except for the flag at positions 1 and 4, which is true in p05 and
			// false here.
			Rtf("p06", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// This centred 19X cell receives Podpis in the SUMA row, and the next cell receives
			// the labels Stan kasy obecny and SUMA.
			Rtf("p06", "19X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// The two amounts of each SUMA pair come out equal by construction. With Rap[4]=500,
			// tobr[0]=200 and tobr[1]=50, saldo_poprzednie is 350, so position 13 gets 200+350=550
			// and position 14 gets 50+500=550. Positions 11 and 12 work the same way with
			// stan_poprzedni, tobr[2], tobr[3] and Rap[5].
			Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
			// line 7
			Rtf("p07", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			// In p07 and p08 only positions 8 to 10, the 3X, 3X and 4X cells, pass true in the
			// flag; every other cell, amounts included, passes false.
			Rtf("p07", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			// line 8
			Rtf("p08", "10X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			// p08 repeats p07 cell for cell, including the CadetBlue colours.
			Rtf("p08", "1X", Fonts.Arial8, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "18X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "19X", Fonts.Arial8, Alignment.Center, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			// These amount cells use DecimalAlign like the Black rows above, but they pass false
			// in the flag.
			Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.DecimalAlign, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
			// wymiary
			MarginesInit(1, 5, 5, 2);
			// The true argument selects landscape orientation. With the layout's total cell width,
			// this is what the report is built for.
			Orientacja(true);
			// Both scale values are 100, so the layout prints at its defined size.
			Skala(100, 100);
			// inne atrybuty
			SeparatorBeforeFirstColumn("p00", false);
			// p01, p02 and p03 get no call here, so their separator setting comes from ReportBase
			// rather than from this layout.
			SeparatorBeforeFirstColumn("p04", false);
			SeparatorBeforeFirstColumn("p05", false);
			SeparatorBeforeFirstColumn("p06", false);
			SeparatorBeforeFirstColumn("p07", false);
			SeparatorBeforeFirstColumn("p08", false);
			// Only p01 to p06 get FormatRow, so p00, p07 and p08 keep their defaults. p05 and p06
			// pass 3 where p01 to p04 pass 2. This matches the 3 passed to their borders below, so
			// change the two sets together.
			FormatRow("p01", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			// Each FormatRow call passes 4, 0, 0 first and CourierNew12 with Black last; only the
			// two numbers in between vary.
			FormatRow("p02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p04", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p05", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			FormatRow("p06", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
			// Every border call spans columns 0 to 15, matching the 15 cells each row defines.
			TopBorder("p01", 0, 15, 0, 2, KnownColor.Black);
			// BottomBorder takes one more number than TopBorder, and it is passed as 0 in each
			// call. The other arguments match within each top and bottom pair, so edit the pair
			// together.
			BottomBorder("p01", 0, 15, 0, 2, 0, KnownColor.Black);
			TopBorder("p02", 0, 15, 0, 2, KnownColor.Black);
			BottomBorder("p02", 0, 15, 0, 2, 0, KnownColor.Black);
			TopBorder("p03", 0, 15, 0, 2, KnownColor.Black);
			BottomBorder("p03", 0, 15, 0, 2, 0, KnownColor.Black);
			// Only p04 starts its borders at column 4 instead of 0, so its first four cells print
			// without top and bottom borders.
			TopBorder("p04", 4, 15, 0, 2, KnownColor.Black);
			// The cells without borders are positions 0 to 3, the 4X, 9X, 3X and 3X cells. The
			// first three of these also pass false in the flag.
			BottomBorder("p04", 4, 15, 0, 2, 0, KnownColor.Black);
			// p05 and p06 use 3 where the other bordered rows use 2. This is the same value as in
			// their FormatRow calls above.
			TopBorder("p05", 0, 15, 0, 3, KnownColor.Black);
			// These borders apply to the four rows that A02 prints: Obroty and Stan kasy poprzedni
			// under p05, and Stan kasy obecny and SUMA under p06.
			BottomBorder("p05", 0, 15, 0, 3, 0, KnownColor.Black);
			TopBorder("p06", 0, 15, 0, 3, KnownColor.Black);
			BottomBorder("p06", 0, 15, 0, 3, 0, KnownColor.Black);
		} // END Init
	} // END BKR04DRU2B
} // END QualaTro.Report.F1.KsDokKasowe
