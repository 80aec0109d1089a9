/*
 * Registers the print layout that BKR04DRU2A's printing methods draw on. Rtf calls give nine row
 * keys, p00 to p08, their cells, each with a width code or number format, a font, an alignment, a
 * flag and three colours. Page margins, orientation, scale, first-column separators, row
 * formatting and borders follow. A02 and A92 print through DruP with a row key and fifteen values,
 * so each value lands in the cell at the same position in that key's block, and the last four
 * values reach the four number-format cells. A02 prints with p05 and p06, and A92 prints with p08.
 */
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.F1.KsDokKasowe
{

	/// <summary>
	/// Layout for this cash-document report. Every row key from p00 to p08 is given 15 column
	/// definitions by Init, so each key's block must keep that count.
	/// </summary>
	public partial class BKR04DRU2A : ReportBase {


	/// <summary>
	/// Calls are grouped by row key and keep a fixed order within each key. No column index is
	/// passed, so a call's position inside its key's block is what ties it to a column. Inserting
	/// or moving a call shifts every later column of that row.
	/// </summary>
	public override void Init()
	{
		/* Format Wierszy */
			this.Rtf("p00", "4X",Fonts.Arial8,Alignment.Center, false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			// p00 is the only key whose first two colour arguments are Red. p01 to p06 pass Black
			// there and p07 and p08 pass CadetBlue, while the third colour is White in every Rtf
			// call of this layout.
			this.Rtf("p00", "8X",Fonts.Arial8,Alignment.Center, true ,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00", "2X",Fonts.Arial8,Alignment.Left  , false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00", "5X",Fonts.Arial8,Alignment.Left  , true ,KnownColor.Red,KnownColor.Red,KnownColor.White);
			// Positions 4 to 6 hold p00's widest cells. p01 to p04 also put their widest cells
			// there, while p05 to p08 place a 3X cell at position 4 and their 19X pair at 5 and 6.
			this.Rtf("p00", "17X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00", "17X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00", "16X",Fonts.Arial8,Alignment.Right , false,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00", "2X",Fonts.Arial8,Alignment.Left  , true ,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00", "2X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00", "8X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00", "6X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Red,KnownColor.Red,KnownColor.White);
			// p00 ends with four right-aligned 13X text cells at positions 11 to 14, the same
			// positions where p03 to p08 put their number formats.
			this.Rtf("p00", "13X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00", "13X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Red,KnownColor.Red,KnownColor.White);
			this.Rtf("p00", "13X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Red,KnownColor.Red,KnownColor.White);
			// The numbers before X in p00 add up to 139, while those in p01 add up to 143. Each
			// block is sized on its own, so editing one row's numbers leaves the other rows as
			// they are.
			this.Rtf("p00", "13X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Red,KnownColor.Red,KnownColor.White);
			// p01 and p02 share the same widths and alignment, except for the first column. It is
			// centred in p01 and right-aligned in p02.
			this.Rtf("p01", "4X",Fonts.Arial8,Alignment.Center, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p01 and p02 give position 1 an 8X cell, where p03 and p04 use 9X.
			this.Rtf("p01", "8X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01", "3X",Fonts.Arial8,Alignment.Left  , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01", "3X",Fonts.Arial8,Alignment.Left  , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01", "18X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01", "19X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01", "19X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Positions 7 to 10 hold 2X, 2X, 8X and 7X here, in p02, and in p04 to p08. p03 alone
			// has an empty format at 7, followed by 2X, 8X and 7X.
			this.Rtf("p01", "2X",Fonts.Arial8,Alignment.Left  , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01", "2X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01", "8X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01", "7X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// The four closing p01 cells are plain right-aligned widths, 11X, 11X, 14X and 14X,
			// rather than the number formats used from p03 on.
			this.Rtf("p01", "11X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01", "11X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01", "14X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p01", "14X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "4X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "8X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// In p01 and p02 the 3X cell at position 2 is the only one passed false in the flag
			// after the alignment; every other cell in these two rows passes true.
			this.Rtf("p02", "3X",Fonts.Arial8,Alignment.Left  , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "3X",Fonts.Arial8,Alignment.Left  , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "18X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "19X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "19X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "2X",Fonts.Arial8,Alignment.Left  , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "2X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "8X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "7X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "11X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "11X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "14X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p02", "14X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// From p03 on, the last four columns are amounts. They use a three-section .NET custom
			// numeric format: positive, negative, and zero. The zero section is a single space, so
			// a zero amount prints blank instead of 0.00.
			this.Rtf("p03", "4X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03", "9X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03", "2X",Fonts.Arial8,Alignment.Left  , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// This 4X cell at position 3 is the only cell outside the last four positions given
			// Alignment.Decimal, even though its format is a plain width.
			this.Rtf("p03", "4X",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// These p03 columns switch to CourierNew7 with a Z width code, unlike the Arial8 X
			// columns around them.
			this.Rtf("p03", "19Z",Fonts.CourierNew7,Alignment.Center, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03", "19Z",Fonts.CourierNew7,Alignment.Center, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// The 22Z cell closes the Courier group and passes false in the flag, while the two
			// 19Z cells before it pass true.
			this.Rtf("p03", "22Z",Fonts.CourierNew7,Alignment.Center, false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// This p03 column is the only one with an empty format string.
			this.Rtf("p03", "",Fonts.Arial8,Alignment.Left  , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// These three cells sit at positions 8 to 10. The empty-format cell before them takes
			// position 7, where p04 has a 2X cell.
			this.Rtf("p03", "2X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03", "8X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03", "7X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// The literal spaces group digits in threes. For example, 1234567.5 fills ##0 with
			// 567, ### with 234 and the leading ######## with 1, which gives 1 234 567.50. The
			// decimal mark follows the formatting culture. Decimal alignment lines the amounts up
			// on that mark.
			this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// A negative amount uses the second section, applied to its absolute value, so the
			// leading - there is what prints the sign: -1234567.5 becomes -1 234 567.50. An amount
			// that is not zero but rounds to zero at two decimals, such as 0.004, also falls to
			// the third section and prints blank.
			this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p04 passes false in the flag for its first three cells, where p03 passes true, true
			// and false.
			this.Rtf("p04", "4X",Fonts.Arial8,Alignment.Right , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p04", "9X",Fonts.Arial8,Alignment.Right , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p04", "3X",Fonts.Arial8,Alignment.Left  , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p04", "3X",Fonts.Arial8,Alignment.Left  , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// In p04 only the first of the two 19-wide columns uses CourierNew7 with Z. The next
			// two use Arial8 with X.
			this.Rtf("p04", "19Z",Fonts.CourierNew7,Alignment.Center, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Positions 5 and 6 are centred 19X Arial8 cells here, as in p05 to p08, while p03 has
			// 19Z and 22Z at those positions.
			this.Rtf("p04", "19X",Fonts.Arial8,Alignment.Center, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p04", "19X",Fonts.Arial8,Alignment.Center, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// From position 7 on, p04 matches p05 and p06 in width and alignment: 2X Left, 2X
			// Right, 8X, 7X, then the four amount formats.
			this.Rtf("p04", "2X",Fonts.Arial8,Alignment.Left  , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p04", "2X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p04", "8X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p04", "7X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// As in p03, p04's amount cells sit at positions 11 to 14 and pass true in the flag.
			this.Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p05 and p06 differ only in bold flags on a few of the leading columns. Their widths
			// and alignment are the same.
			this.Rtf("p05", "10X",Fonts.Arial8,Alignment.Center, false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// A02 fills p05 by position. DruP("p05", "Podpis", "", "Sporządził", "", "",
			// "Sprawdził", "Obroty", ...) puts Podpis in the centred 10X cell at 0, an empty
			// string in this 1X cell, and Sporządził in the left-aligned 18X cell at 2. Sprawdził
			// and Obroty go to the 19X cells at 5 and 6, and tobr[2], tobr[3], tobr[0], tobr[1] go
			// to amount cells 11 to 14.
			this.Rtf("p05", "1X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p05", "18X",Fonts.Arial8,Alignment.Left  , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p05", "3X",Fonts.Arial8,Alignment.Left  , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p05", "3X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p05", "19X",Fonts.Arial8,Alignment.Center, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p05", "19X",Fonts.Arial8,Alignment.Center, false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p05", "2X",Fonts.Arial8,Alignment.Left  , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p05", "2X",Fonts.Arial8,Alignment.Right , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Cells 7 to 10 of p05 and p06 receive an empty string in every DruP call A02 makes,
			// so they hold no text in those rows.
			this.Rtf("p05", "8X",Fonts.Arial8,Alignment.Right , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p05", "7X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// In the Stan kasy poprzedni row, A02 passes the two recomputed previous balances into
			// positions 11 and 13 and Kreski, a string of dashes, into 12 and 14. The Stan kasy
			// obecny row in p06 swaps this, with dashes at 11 and 13 and Rap[5] and Rap[4] at 12
			// and 14.
			this.Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p06 differs from p05 only in the flag at positions 1 and 4, where p05 passes true
			// and p06 passes false.
			this.Rtf("p06", "10X",Fonts.Arial8,Alignment.Center, false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p06", "1X",Fonts.Arial8,Alignment.Right , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p06", "18X",Fonts.Arial8,Alignment.Left  , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p06", "3X",Fonts.Arial8,Alignment.Left  , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p06", "3X",Fonts.Arial8,Alignment.Right , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// In p06 the centred 19X cell at position 5 receives Podpis in the SUMA row, and the
			// cell at 6 receives the labels Stan kasy obecny and SUMA.
			this.Rtf("p06", "19X",Fonts.Arial8,Alignment.Center, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p06", "19X",Fonts.Arial8,Alignment.Center, false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p06", "2X",Fonts.Arial8,Alignment.Left  , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p06", "2X",Fonts.Arial8,Alignment.Right , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p06", "8X",Fonts.Arial8,Alignment.Right , false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p06", "7X",Fonts.Arial8,Alignment.Right , true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// The two SUMA amounts of each pair come out equal by construction. With Rap[4]=800,
			// tobr[0]=250 and tobr[1]=50, the previous balance is 800-250+50=600, so position 13
			// gets 250+600=850 and position 14 gets 50+800=850. Positions 11 and 12 behave the
			// same way with Rap[5], tobr[2] and tobr[3].
			this.Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			this.Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, true ,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p07 and p08 are identical, in CadetBlue with no bold anywhere. Later in Init they
			// get no FormatRow or border calls, unlike p01 to p06.
			this.Rtf("p07", "10X",Fonts.Arial8,Alignment.Center, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "1X",Fonts.Arial8,Alignment.Right , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "18X",Fonts.Arial8,Alignment.Left  , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "3X",Fonts.Arial8,Alignment.Left  , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "3X",Fonts.Arial8,Alignment.Right , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "19X",Fonts.Arial8,Alignment.Center, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "19X",Fonts.Arial8,Alignment.Center, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "2X",Fonts.Arial8,Alignment.Left  , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "2X",Fonts.Arial8,Alignment.Right , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "8X",Fonts.Arial8,Alignment.Right , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "7X",Fonts.Arial8,Alignment.Right , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			// A92 prints its page-total and running-total rows with this key. Their labels go to
			// the centred 19X cell at position 6, and the kon_rap text goes to the centred 10X
			// cell at position 0.
			this.Rtf("p08", "10X",Fonts.Arial8,Alignment.Center, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p08", "1X",Fonts.Arial8,Alignment.Right , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p08", "18X",Fonts.Arial8,Alignment.Left  , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p08", "3X",Fonts.Arial8,Alignment.Left  , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p08", "3X",Fonts.Arial8,Alignment.Right , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p08", "19X",Fonts.Arial8,Alignment.Center, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p08", "19X",Fonts.Arial8,Alignment.Center, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p08", "2X",Fonts.Arial8,Alignment.Left  , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p08", "2X",Fonts.Arial8,Alignment.Right , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p08", "8X",Fonts.Arial8,Alignment.Right , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p08", "7X",Fonts.Arial8,Alignment.Right , false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			// These four cells receive ts or tr values. A page total that is still zero prints
			// blank through the third format section.
			this.Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
			this.Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Decimal, false,KnownColor.CadetBlue,KnownColor.CadetBlue,KnownColor.White);
		
		/*Ustawienia stron*/
			this.MarginesInit(1,5,5,2);
			this.Orientacja(true);
			this.Skala(100,100);
		
		/*Pionowe Separatory pomi¨dzy Kolumnami*/
			this.SeparatorBeforeFirstColumn("p00", false);
			// p01, p02 and p03 get no call here, so their separator setting comes from ReportBase
			// rather than from this layout.
			this.SeparatorBeforeFirstColumn("p04", false);
			this.SeparatorBeforeFirstColumn("p05", false);
			this.SeparatorBeforeFirstColumn("p06", false);
			this.SeparatorBeforeFirstColumn("p07", false);
			this.SeparatorBeforeFirstColumn("p08", false);
		
		/* Formatowanie Wierszy */
			this.FormatRow("p01", 4, 0, 0, 2, 2,Fonts.CourierNew12,KnownColor.Black);
			// Every FormatRow call passes 4, 0, 0 first and CourierNew12 with Black last; only the
			// two numbers between them change from row to row.
			this.FormatRow("p02", 4, 0, 0, 2, 2,Fonts.CourierNew12,KnownColor.Black);
			this.FormatRow("p03", 4, 0, 0, 2, 2,Fonts.CourierNew12,KnownColor.Black);
			this.FormatRow("p04", 4, 0, 0, 2, 2,Fonts.CourierNew12,KnownColor.Black);
			// The 3 used for p05 and p06 here is also the fourth argument of their border calls
			// below. p01 to p04 use 2 in both places. If one side changes, check the other.
			this.FormatRow("p05", 4, 0, 0, 3, 3,Fonts.CourierNew12,KnownColor.Black);
			this.FormatRow("p06", 4, 0, 0, 3, 3,Fonts.CourierNew12,KnownColor.Black);

		/* G¨rna krawnd¿ wierszy */
			this.TopBorder("p01", 0, 15, 0, 2, KnownColor.Black); 
			// BottomBorder takes one more number than TopBorder, and it is passed as 0 in each
			// call here. The other arguments of each top and bottom pair match, so edit them as
			// pairs.
			this.BottomBorder("p01", 0, 15, 0, 2, 0, KnownColor.Black); /* Poziome */
			this.TopBorder("p02", 0, 15, 0, 2, KnownColor.Black); 
			this.BottomBorder("p02", 0, 15, 0, 2, 0, KnownColor.Black); /* Poziome */
			this.TopBorder("p03", 0, 15, 0, 2, KnownColor.Black); 
			this.BottomBorder("p03", 0, 15, 0, 2, 0, KnownColor.Black); /* Poziome */
			// p04 is the only row whose border calls start at 4 instead of 0. Its border therefore
			// spans a different range than the other rows.
			this.TopBorder("p04", 4, 15, 0, 2, KnownColor.Black); 
			// The cells left outside the range are positions 0 to 3, the 4X, 9X, 3X and 3X cells.
			// The first three of these also pass false in the flag.
			this.BottomBorder("p04", 4, 15, 0, 2, 0, KnownColor.Black); /* Poziome */
			// p05 and p06 use 3 in the fourth border argument, matching their FormatRow values
			// above.
			this.TopBorder("p05", 0, 15, 0, 3, KnownColor.Black); 
			this.BottomBorder("p05", 0, 15, 0, 3, 0, KnownColor.Black); /* Poziome */
			// The p05 and p06 borders cover all four rows that A02 prints: the Obroty and
			// previous-balance rows in p05, and the current-balance and SUMA rows in p06.
			this.TopBorder("p06", 0, 15, 0, 3, KnownColor.Black); 
			this.BottomBorder("p06", 0, 15, 0, 3, 0, KnownColor.Black); /*Poziome */
		}
	}
}
