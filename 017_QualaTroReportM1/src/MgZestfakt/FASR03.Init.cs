using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgZestfakt
{
/// <summary>
/// Print layout of the invoice-summary report. Init only registers cell styles, page settings, row
/// spacing and borders by row key; it reads no data.
/// </summary>
public partial class FASR03 : ReportBase {
/// <summary>
/// Cell styles are registered first, then page orientation and scale, then per-row spacing and
/// borders. Every row key used in FormatRow, TopBorder and BottomBorder must match a key already
/// given to Rtf.
/// </summary>
public override void Init() {

	// Each x row declares three cells in the same width order, 37X then 5X then 43X. Changing one
	// width means changing it in x00 to x04 alike, or the block's columns no longer line up.
	this.Rtf("x00","37X",Fonts.Tahoma10,Alignment.Right,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("x00","5X",Fonts.Tahoma10,Alignment.Right,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("x00","43X",Fonts.Tahoma10,Alignment.Right,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);

	this.Rtf("x01","37X",Fonts.Tahoma10,Alignment.Left,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("x01","5X",Fonts.Tahoma10,Alignment.Left,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("x01","43X",Fonts.Tahoma10,Alignment.Left,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);

	// x02 and x03 mix alignments across their three cells while x00 and x01 use one alignment for
	// the whole row; keep this per cell when editing.
	this.Rtf("x02","37X",Fonts.Tahoma10,Alignment.Center,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("x02","5X",Fonts.Tahoma10,Alignment.Left,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("x02","43X",Fonts.Tahoma10,Alignment.Right,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);

	this.Rtf("x03","37X",Fonts.Tahoma10,Alignment.Center,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("x03","5X",Fonts.Tahoma10,Alignment.Left,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("x03","43X",Fonts.Tahoma10,Alignment.Center,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);

	// x04 is the only x row passing false in the fifth argument, and it is also the row named in
	// SeparatorBeforeFirstColumn below.
	this.Rtf("x04","37X",Fonts.Tahoma10,Alignment.Center,false,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("x04","5X",Fonts.Tahoma10,Alignment.Right,false,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("x04","43X",Fonts.Tahoma10,Alignment.Right,false,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);

	// p21 and p22 declare sixteen cells each, with widths 2, 3, 3, 6, 5, 9, 12, 30, 3, 11, 11, 3,
	// 12, 12, 2, 12. Every other p row follows the same sixteen positions, so a column is inserted
	// or removed by editing every p list at the same position.
	this.Rtf("p21","2X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","3X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","3X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","6X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","5X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","9X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","12X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","30X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","3X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","11X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","11X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","3X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","12X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","12X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","2X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p21","12X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);

	this.Rtf("p22","2X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","3X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","3X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","6X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","5X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","9X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	// This is the only p22 cell passing false. Every p21 cell passes true.
	this.Rtf("p22","12X",Fonts.Arial8,Alignment.Left,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","30X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","3X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","11X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","11X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","3X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","12X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","12X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","2X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p22","12X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);

	// In p00 the first nine cells use Red and the last seven use Black, so the colour split falls
	// between the 3X cell and the first 11X cell.
	this.Rtf("p00","2X",Fonts.Arial8,Alignment.Left,true,/*Red*/KnownColor.Red,/*Red*/KnownColor.Red,/*White*/KnownColor.White);
	this.Rtf("p00","3X",Fonts.Arial8,Alignment.Right,true,/*Red*/KnownColor.Red,/*Red*/KnownColor.Red,/*White*/KnownColor.White);
	this.Rtf("p00","3X",Fonts.Arial8,Alignment.Right,true,/*Red*/KnownColor.Red,/*Red*/KnownColor.Red,/*White*/KnownColor.White);
	this.Rtf("p00","6X",Fonts.Arial8,Alignment.Right,true,/*Red*/KnownColor.Red,/*Red*/KnownColor.Red,/*White*/KnownColor.White);
	// From this row on, the 5X and 9X positions of the header rows carry the 999999 and
	// Add.MM.yyyy patterns instead of a width, at the same positions.
	this.Rtf("p00","999999",Fonts.Arial8,Alignment.Center,true,/*Red*/KnownColor.Red,/*Red*/KnownColor.Red,/*White*/KnownColor.White);
	this.Rtf("p00","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,true,/*Red*/KnownColor.Red,/*Red*/KnownColor.Red,/*White*/KnownColor.White);
	this.Rtf("p00","12X",Fonts.Arial8,Alignment.Right,true,/*Red*/KnownColor.Red,/*Red*/KnownColor.Red,/*White*/KnownColor.White);
	this.Rtf("p00","30X",Fonts.Arial8,Alignment.Right,true,/*Red*/KnownColor.Red,/*Red*/KnownColor.Red,/*White*/KnownColor.White);
	this.Rtf("p00","3X",Fonts.Arial8,Alignment.Right,true,/*Red*/KnownColor.Red,/*Red*/KnownColor.Red,/*White*/KnownColor.White);
	// In p00 the last seven positions keep plain widths, while in p01 and later rows the same
	// positions carry numeric formats.
	this.Rtf("p00","11X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p00","11X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p00","3X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p00","12X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p00","12X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p00","2X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p00","12X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);

	this.Rtf("p01","2X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p01","3X",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p01","3X",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p01","6X",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p01","999999",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p01","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p01","12X",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	// This row and p11 declare this column as 30Y where every other row kind uses 30X; the width
	// number stays 30, so column alignment is unaffected.
	this.Rtf("p01","30Y",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p01","3X",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	// The three semicolon-separated sections follow the positive;negative;zero pattern of .NET
	// custom numeric formats, so a zero amount is meant to print as a single space rather than 0.
	// In this column the positive section ends in 0.## and the negative one in 0.00, so 12.5
	// prints with one decimal while -12.5 prints with two.
	this.Rtf("p01","{######## ### ##0.##;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	// Here both the positive and negative sections keep two decimals, so 12.5 and -12.5 both print
	// with two decimal places; only zero takes the blank third section.
	this.Rtf("p01","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	// This column has no section separators, so zero still prints as a digit, and up to two
	// decimals appear only when they are non-zero. Every other row kind uses ###0.00 for this
	// column position, which always prints two decimals.
	this.Rtf("p01","###0.##",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p01","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p01","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p01","2X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p01","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);

	// p11 matches p01 cell for cell except at the 12X position, which passes false here and true
	// in p01.
	this.Rtf("p11","2X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","3X",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","3X",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","6X",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","999999",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","12X",Fonts.Arial8,Alignment.Right,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","30Y",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","3X",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","{######## ### ##0.##;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","###0.##",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","2X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p11","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);

	// p02 and p20 share the DarkBlue colouring and the ###0.00 pattern at the thirteenth position.
	// They differ only in which flags are false: p02 passes false from 999999 through 30X, and p20
	// only for 12X and 30X.
	this.Rtf("p02","2X",Fonts.Arial8,Alignment.Left,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","3X",Fonts.Arial8,Alignment.Right,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","3X",Fonts.Arial8,Alignment.Right,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","6X",Fonts.Arial8,Alignment.Right,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","999999",Fonts.Arial8,Alignment.Center,false,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,false,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","12X",Fonts.Arial8,Alignment.Right,false,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","30X",Fonts.Arial8,Alignment.Right,false,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","3X",Fonts.Arial8,Alignment.Right,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","{######## ### ##0.##;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","###0.00",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","2X",Fonts.Arial8,Alignment.Left,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p02","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);

	this.Rtf("p20","2X",Fonts.Arial8,Alignment.Left,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","3X",Fonts.Arial8,Alignment.Right,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","3X",Fonts.Arial8,Alignment.Right,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","6X",Fonts.Arial8,Alignment.Right,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","999999",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","12X",Fonts.Arial8,Alignment.Right,false,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","30X",Fonts.Arial8,Alignment.Right,false,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","3X",Fonts.Arial8,Alignment.Right,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","{######## ### ##0.##;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","###0.00",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","2X",Fonts.Arial8,Alignment.Left,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p20","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);

	// In p03 the first eight cells pass false and the rest true, the same split used by p04, p05
	// and p06.
	this.Rtf("p03","2X",Fonts.Arial8,Alignment.Left,false,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	this.Rtf("p03","3X",Fonts.Arial8,Alignment.Right,false,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	this.Rtf("p03","3X",Fonts.Arial8,Alignment.Right,false,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	this.Rtf("p03","6X",Fonts.Arial8,Alignment.Right,false,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	this.Rtf("p03","999999",Fonts.Arial8,Alignment.Center,false,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	this.Rtf("p03","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,false,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	this.Rtf("p03","12X",Fonts.Arial8,Alignment.Right,false,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	this.Rtf("p03","30X",Fonts.Arial8,Alignment.Right,false,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	this.Rtf("p03","3X",Fonts.Arial8,Alignment.Right,true,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	this.Rtf("p03","{######## ### ##0.##;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	this.Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	// This one cell uses DarkBlue while the rest of p03 uses MidnightBlue.
	this.Rtf("p03","###0.00",Fonts.Arial8,Alignment.Center,true,/*DarkBlue*/KnownColor.DarkBlue,/*DarkBlue*/KnownColor.DarkBlue,/*White*/KnownColor.White);
	this.Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	this.Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	this.Rtf("p03","2X",Fonts.Arial8,Alignment.Left,true,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);
	this.Rtf("p03","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*MidnightBlue*/KnownColor.MidnightBlue,/*MidnightBlue*/KnownColor.MidnightBlue,/*White*/KnownColor.White);

	this.Rtf("p04","2X",Fonts.Arial8,Alignment.Left,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","3X",Fonts.Arial8,Alignment.Right,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","3X",Fonts.Arial8,Alignment.Right,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","6X",Fonts.Arial8,Alignment.Right,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","999999",Fonts.Arial8,Alignment.Center,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","12X",Fonts.Arial8,Alignment.Right,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","30X",Fonts.Arial8,Alignment.Right,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","3X",Fonts.Arial8,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","{######## ### ##0.##;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","###0.00",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","2X",Fonts.Arial8,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p04","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);

	// p05 has the same layout as p04 but in DarkSlateGray, the colour the x rows also use.
	this.Rtf("p05","2X",Fonts.Arial8,Alignment.Left,false,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","3X",Fonts.Arial8,Alignment.Right,false,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","3X",Fonts.Arial8,Alignment.Right,false,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","6X",Fonts.Arial8,Alignment.Right,false,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","999999",Fonts.Arial8,Alignment.Center,false,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","Add.MM.yyyy",Fonts.Arial8,Alignment.Right,false,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","12X",Fonts.Arial8,Alignment.Right,false,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","30X",Fonts.Arial8,Alignment.Right,false,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","3X",Fonts.Arial8,Alignment.Right,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","{######## ### ##0.##;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","###0.00",Fonts.Arial8,Alignment.Center,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","2X",Fonts.Arial8,Alignment.Left,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);
	this.Rtf("p05","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8,Alignment.Center,true,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*DarkSlateGray*/KnownColor.DarkSlateGray,/*White*/KnownColor.White);

	// p06 uses Arial8Bold throughout except the ###0.00 cell, which stays Arial8.
	this.Rtf("p06","2X",Fonts.Arial8Bold,Alignment.Left,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","3X",Fonts.Arial8Bold,Alignment.Right,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","3X",Fonts.Arial8Bold,Alignment.Right,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","6X",Fonts.Arial8Bold,Alignment.Right,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","999999",Fonts.Arial8Bold,Alignment.Center,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","Add.MM.yyyy",Fonts.Arial8Bold,Alignment.Right,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	// p06 declares this position as 12X like every other p row here. The position count stays
	// sixteen.
	this.Rtf("p06","12X",Fonts.Arial8Bold,Alignment.Right,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","30X",Fonts.Arial8Bold,Alignment.Right,false,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","3X",Fonts.Arial8Bold,Alignment.Right,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","{######## ### ##0.##;-######## ### ##0.00; }",Fonts.Arial8Bold,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8Bold,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","###0.00",Fonts.Arial8,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8Bold,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8Bold,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","2X",Fonts.Arial8Bold,Alignment.Left,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);
	this.Rtf("p06","{######## ### ##0.00;-######## ### ##0.00; }",Fonts.Arial8Bold,Alignment.Center,true,/*Black*/KnownColor.Black,/*Black*/KnownColor.Black,/*White*/KnownColor.White);

	// Per the header description, true selects landscape, which the sixteen-column p rows need for
	// width.
	this.Orientacja(true);

	// Both values are 100, so the report prints at full scale in both directions.
	this.Skala(100,100);

	// This applies only to x04, the last of the x rows. x04 is also the only x row whose cells
	// pass false in their Rtf flag.
	this.SeparatorBeforeFirstColumn("x04",false);

	// These sizes are used only for the x rows, and x01 is the only x row with a non-zero first
	// and fourth value, so the block opens with more room than x02 and x03. The CourierNew10 font
	// here is separate from the Tahoma10 font each x cell declares.
	this.FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,/*DarkSlateGray*/KnownColor.DarkSlateGray);
	// The 3 matches the three cells declared for each x row, 37X, 5X and 43X.
	this.TopBorder("x01",0,3,1,4,/*DarkSlateGray*/KnownColor.DarkSlateGray);
	// x04 repeats this bottom border below, so the x block ends with the same edge as x01.
	this.BottomBorder("x01",0,3,1,2,0,/*DarkSlateGray*/KnownColor.DarkSlateGray);

	// x02 and x03 pass zeros except the third value of 5, which every x row shares, so they sit
	// tight between x01 and x04.
	this.FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,/*DarkSlateGray*/KnownColor.DarkSlateGray);

	this.FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,/*DarkSlateGray*/KnownColor.DarkSlateGray);

	// x04 adds 1 before and 2 after, so only the end of the x block gets spacing.
	this.FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,/*DarkSlateGray*/KnownColor.DarkSlateGray);
	this.BottomBorder("x04",0,3,1,2,0,/*DarkSlateGray*/KnownColor.DarkSlateGray);



	// p01 passes zero before, while p02, p20 and p22 pass 1 and p21 passes 2. The summary rows p03
	// to p06 pass 4 before and after, which sets them off from the detail rows.
	this.FormatRow("p01",0,0,0,2,2,Fonts.CourierNew12,/*Black*/KnownColor.Black);
	this.FormatRow("p02",1,0,0,2,2,Fonts.CourierNew12,/*Black*/KnownColor.Black);
	this.FormatRow("p20",1,0,0,2,2,Fonts.CourierNew12,/*Black*/KnownColor.Black);
	// p03, p04, p05 and p06 share identical spacing and identical borders, so only their cell
	// colours and fonts tell them apart.
	this.FormatRow("p03",4,0,0,4,4,Fonts.CourierNew12,/*Black*/KnownColor.Black);
	this.FormatRow("p04",4,0,0,4,4,Fonts.CourierNew12,/*Black*/KnownColor.Black);
	this.FormatRow("p05",4,0,0,4,4,Fonts.CourierNew12,/*Black*/KnownColor.Black);
	this.FormatRow("p06",4,0,0,4,4,Fonts.CourierNew12,/*Black*/KnownColor.Black);
	this.FormatRow("p21",2,0,0,2,2,Fonts.CourierNew12,/*Black*/KnownColor.Black);
	this.FormatRow("p22",1,0,0,2,2,Fonts.CourierNew12,/*Black*/KnownColor.Black);
	// The top border of p01 passes 0 where the p02, p20 and p03 to p06 borders pass 16, so p01 is
	// set apart from its neighbouring row kinds at this edge.
	this.TopBorder("p01",0,0,0,2,/*Black*/KnownColor.Black);
	// The 16 here equals the number of columns each p row declares above. Keep it in step if a
	// column is added to or removed from those lists.
	this.BottomBorder("p01",0,16,0,2,0,/*Black*/KnownColor.Black);

	this.TopBorder("p02",0,16,0,2,/*Black*/KnownColor.Black);
	this.BottomBorder("p02",0,16,0,2,0,/*Black*/KnownColor.Black);

	this.TopBorder("p20",0,16,0,2,/*Black*/KnownColor.Black);
	this.BottomBorder("p20",0,16,0,2,0,/*Black*/KnownColor.Black);

	this.TopBorder("p03",0,16,2,4,/*Black*/KnownColor.Black);
	this.BottomBorder("p03",0,16,2,4,0,/*Black*/KnownColor.Black);

	this.TopBorder("p04",0,16,2,4,/*Black*/KnownColor.Black);
	this.BottomBorder("p04",0,16,2,4,0,/*Black*/KnownColor.Black);

	this.TopBorder("p05",0,16,2,4,/*Black*/KnownColor.Black);
	this.BottomBorder("p05",0,16,2,4,0,/*Black*/KnownColor.Black);

	this.TopBorder("p06",0,16,2,4,/*Black*/KnownColor.Black);
	this.BottomBorder("p06",0,16,2,4,0,/*Black*/KnownColor.Black);

	this.TopBorder("p21",0,16,0,2,/*Black*/KnownColor.Black);
	// Unlike the other p rows, p21 passes 0 here instead of 16, and p22 does the same in its top
	// border. The two header rows share one edge this way, so change both together.
	this.BottomBorder("p21",0,0,0,2,0,/*Black*/KnownColor.Black);

	this.TopBorder("p22",0,0,0,2,/*Black*/KnownColor.Black);

	// This is the only row that passes 2 where the other p rows pass 0 in the third argument of
	// BottomBorder. p22 is the last header row, so this edge sits between the headers and the
	// first data row.
	this.BottomBorder("p22",0,16,2,2,0,/*Black*/KnownColor.Black);

}
}
}
