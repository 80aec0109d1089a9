/*
 * Sets up the printed layout of the report in three phases: cell definitions per named row, page
 * setup, then spacing and borders per row. Rtf calls build each row cell by cell, and the later
 * FormatRow, TopBorder, BottomBorder and SeparatorBeforeFirstColumn calls refer back to those rows
 * by the same key string, so renaming a key means renaming it in every call that uses it. Header
 * rows use Arial10 in DarkSlateGray. Title rows use Verdana9 or Tahoma7. Amount rows use Arial8 or
 * Tahoma8 with a signed two-decimal number format whose zero section prints a space.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois3
{
    /// <summary>
    /// Report layout with header rows x00 to x04, column-title rows p21, p22, P00 and p00, and data
    /// and total rows p01 to p71. Every row key used below must first get its cells from Rtf in
    /// Init.
    /// </summary>
    public partial class ZOISZL3D : ReportBase
    {
       /// <summary>
       /// Each Rtf call adds one cell to the row named by its first argument, so cells appear left
       /// to right in call order. Reordering calls within a row swaps columns. Header rows x00 to
       /// x04 have three cells each, and every other row has ten.
       /// </summary>
       public override void Init()
        {
            /*Строка 1*/
Rtf("x00","37X",Fonts.Arial10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
// All three cells of each header row share the same font and colours. Only the alignment changes
// between rows.
Rtf("x00","5X",Fonts.Arial10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
// Every x00 cell passes true as the boolean argument, as do the x01 to x03 cells. Only x04 passes
// false in all three.
Rtf("x00","43X",Fonts.Arial10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

/*Строка 2*/
Rtf("x01","37X",Fonts.Arial10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
// x01 left-aligns all three of its cells, while x00 centres all three.
Rtf("x01","5X",Fonts.Arial10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x01","43X",Fonts.Arial10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

/*Строка 3*/
Rtf("x02","37X",Fonts.Arial10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
// x02 and x03 both right-align the first cell and left-align the second.
Rtf("x02","5X",Fonts.Arial10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
// The third cell is where x02 and x03 differ: x02 centres it and x03 right-aligns it.
Rtf("x02","43X",Fonts.Arial10,Alignment.Center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

/*Строка 4*/
Rtf("x03","37X",Fonts.Arial10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x03","5X",Fonts.Arial10,Alignment.Left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x03","43X",Fonts.Arial10,Alignment.Right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

/*Строка 5*/
Rtf("x04","37X",Fonts.Arial10,Alignment.Right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
// x04 is the only header row with false in every cell. It is also the row later given to
// SeparatorBeforeFirstColumn and a bottom border.
Rtf("x04","5X",Fonts.Arial10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
Rtf("x04","43X",Fonts.Arial10,Alignment.Center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);

/*Строка 6*/
Rtf("p21","18X",Fonts.Verdana9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// Row keys are case-sensitive strings, so "p21" and "P21" would be separate rows. This applies
// below, where P00/p00, P01/p01, P02/p02 and P03/p03 each name two distinct rows with their own
// settings.
Rtf("p21","35X",Fonts.Verdana9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// From the third cell on, p21 alternates Right with false and Center with true, giving four such
// pairs over the eight cells after its two text cells.
Rtf("p21","13X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","13X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","14X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","14X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","14X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","14X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","14X",Fonts.Verdana9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","14X",Fonts.Verdana9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

/*Строка 7*/
Rtf("p22","18X",Fonts.Verdana9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// p22 repeats p21's second-argument values and its false/true pattern cell for cell, but
// left-aligns every cell.
Rtf("p22","35X",Fonts.Verdana9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","13X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","13X",Fonts.Verdana9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","14X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","14X",Fonts.Verdana9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","14X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","14X",Fonts.Verdana9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","14X",Fonts.Verdana9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","14X",Fonts.Verdana9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

/*Строка 8*/
Rtf("P00","21X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// P00 and p00 have identical cell definitions. A change to one is not carried over to the other,
// so edit both when the column-title styling changes.
Rtf("P00","33X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// All ten P00 cells are centred in Tahoma7, and only the ninth passes false.
Rtf("P00","16X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P00","16X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P00","15X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P00","15X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P00","16X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P00","16X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P00","17X",Fonts.Tahoma7,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P00","17X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

/*Строка 9*/
Rtf("p00","21X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","33X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","16X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","16X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","15X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","15X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","16X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","16X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// As in P00, the ninth cell is the only one in p00 that passes false.
Rtf("p00","17X",Fonts.Tahoma7,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","17X",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

/*Строка 10*/
Rtf("p01","22Z",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// The first cell uses Arial8 with 22Z and the second Tahoma7 with 37Y. Every amount row from p01
// through p42 starts with this same pair, and p11, p12 and p71 depart from it.
Rtf("p01","37Y",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// This is a .NET custom numeric format with three sections: positive, negative and zero. A value
// of zero prints as a single space, so empty amounts leave the cell blank instead of showing 0.00.
// Negative values get a leading minus from the second section. Two decimals are always shown, so
// 1234.5 prints with 34.50 at the end.
Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
// In the eight amount cells, the boolean argument alternates false, true, starting with false.
// This holds in every ten-cell amount row down to p71, so each pair of amount columns has one
// false cell followed by one true cell.
Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
// Spaces inside a .NET custom format are literal characters, so 1234567.89 fills the placeholders
// from the right and prints its integer part as 1 234 567. The leading ##### group can take five
// more digits.
Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

/*Строка 11*/
Rtf("P01","22Z",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P01","37Y",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// P01 copies p01 cell for cell. Only the FormatRow and border calls further down set the two rows
// apart.
Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P01","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

/*Строка 12*/
Rtf("p02","22Z",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
// p02 colours its first cell and its amount cells DarkBlue, but keeps the second cell Black.
Rtf("p02","37Y",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);
Rtf("p02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White);

/*Строка 13*/
Rtf("P02","22Z",Fonts.Arial8,Alignment.Center,true,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
// P02 splits its colours the same way as p02, with DarkMagenta in place of DarkBlue, and again
// leaves the second cell Black.
Rtf("P02","37Y",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);
Rtf("P02","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.DarkMagenta,KnownColor.DarkMagenta,KnownColor.White);

/*Строка 14*/
Rtf("p03","22Z",Fonts.Arial8,Alignment.Center,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
// p03 and P03 are the only amount rows whose second cell also takes the row colour, here Maroon,
// so every cell of the row shares one colour.
Rtf("p03","37Y",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("p03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);

/*Строка 15*/
Rtf("P03","22Z",Fonts.Arial8,Alignment.Center,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
// P03 matches p03 in every cell definition and, further down, in its FormatRow values. Only the
// colour of its borders differs.
Rtf("P03","37Y",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);
Rtf("P03","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Maroon,KnownColor.Maroon,KnownColor.White);

/*Строка 16*/
Rtf("p41","22Z",Fonts.Arial8,Alignment.Center,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
// p41 and p42 are defined identically: Green first and amount cells with a Black second cell.
Rtf("p41","37Y",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p41","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Green,KnownColor.Green,KnownColor.White);

/*Строка 17*/
Rtf("p42","22Z",Fonts.Arial8,Alignment.Center,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p42","37Y",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Green,KnownColor.Green,KnownColor.White);
Rtf("p42","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Green,KnownColor.Green,KnownColor.White);

/*Строка 18*/
Rtf("p11","19X",Fonts.Tahoma8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// p11 and p12 start with 19X and 35X in Tahoma8 instead of the 22Z and 37Y pair. All their cells
// are centred or right-aligned in Tahoma8 and Black.
Rtf("p11","35X",Fonts.Tahoma8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// This format has one more leading # than the other amount rows, twelve digit placeholders in the
// integer part instead of eleven. The zero section is still a single space.
Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p11","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

/*Строка 19*/
Rtf("p12","19X",Fonts.Tahoma8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p12","35X",Fonts.Tahoma8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p12","{###### ### ##0.00;-###### ### ##0.00; }",Fonts.Tahoma8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

/*Строка 20*/
Rtf("p71","22Z",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// p71 is the only amount row whose second cell passes 42Z instead of 37Y. Its font, alignment and
// colours otherwise match p01.
Rtf("p71","42Z",Fonts.Tahoma7,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p71","{##### ### ##0.00;-##### ### ##0.00; }",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
            // Page setup comes after all Rtf cell definitions and before the row formatting calls.
            Rozmiar(0, 0);
            // MarginesInit receives four values, and only the second, 5, differs from the other
            // three.
            MarginesInit(2, 5, 2, 2);
            Orientacja(false);

            // Scale is 100 on both axes, so the layout is printed at its defined size without
            // stretching.
            Skala(100, 100);
            /* Разделитель колонок*/
            SeparatorBeforeFirstColumn("x04", false);

            /* Формат строк */
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
            // x01 gets both a top and a bottom border. Its second and third arguments, 0 and 3,
            // line up with the three cells of the header rows. Keep them in step if header cells
            // are added or removed.
            TopBorder("x01", 0, 3, 1, 4,KnownColor.DarkSlateGray);
            // BottomBorder takes one numeric argument more than TopBorder. For both bordered
            // header rows, x01 and x04, that last value is 0.
            BottomBorder("x01", 0, 3, 1, 2, 0,KnownColor.DarkSlateGray);
            // x02 and x03 pass identical FormatRow values. Each header row from x01 to x04 passes
            // 5 as the third value, where every title and amount row passes 0.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
            // x04 ends with 2, like x01, the only other header row that gets a border.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10,System.Drawing.KnownColor.DarkSlateGray);
            // Among the rows after x01, only x04 gets a border, a bottom border that closes the
            // header block. x02 and x03 get none.
            BottomBorder("x04", 0, 3, 1, 2, 0,KnownColor.DarkSlateGray);

            // Each FormatRow call must name a row key already defined by Rtf above.
            FormatRow("p21", 2, 0, 0, 2, 0, Fonts.CourierNew12,System.Drawing.KnownColor.Black);
            // p22 is the only row that passes 5 as the last FormatRow value. All rows from here on
            // use CourierNew12 in Black, while the header rows used CourierNew10 in DarkSlateGray.
            FormatRow("p22", 1, 0, 0, 0, 5, Fonts.CourierNew12,System.Drawing.KnownColor.Black);

            // p01, p02, p71, p11 and p12 share the same spacing values. p03, p41 and p42 use 3 in
            // the last two numeric arguments.
            FormatRow("p01", 1, 0, 0, 1, 1, Fonts.CourierNew12,System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 1, 1, Fonts.CourierNew12,System.Drawing.KnownColor.Black);
            // Among the lowercase amount rows, p03 is the only one whose first FormatRow value is
            // 0. P01, P02 and P03 below also pass 0 there.
            FormatRow("p03", 0, 0, 0, 3, 3, Fonts.CourierNew12,System.Drawing.KnownColor.Black);

            // p41 passes 2 as the first value and p42 passes 1, and p11 and p12 follow the same 2
            // then 1 pattern. Within each pair, the other four values match.
            FormatRow("p41", 2, 0, 0, 3, 3, Fonts.CourierNew12,System.Drawing.KnownColor.Black);
            FormatRow("p42", 1, 0, 0, 3, 3, Fonts.CourierNew12,System.Drawing.KnownColor.Black);

            // Not every row defined by Rtf gets formatted: x00, P00 and p00 receive no FormatRow,
            // TopBorder or BottomBorder call in this method.
            FormatRow("p71", 1, 0, 0, 1, 1, Fonts.CourierNew12,System.Drawing.KnownColor.Black);

            FormatRow("p11", 2, 0, 0, 1, 1, Fonts.CourierNew12,System.Drawing.KnownColor.Black);
            FormatRow("p12", 1, 0, 0, 1, 1, Fonts.CourierNew12,System.Drawing.KnownColor.Black);

            // For the ten-cell rows, the border span arguments are 0 and 10, matching the ten
            // cells each of those rows defines. A row whose cell count changes needs these numbers
            // changed too.
            TopBorder("p21", 0, 10, 2, 2,KnownColor.Black);
            // The p21 and p22 borders mirror each other. p21 has top values 2, 2 and bottom values
            // 1, 0, while p22 has top values 1, 0 and bottom values 2, 2.
            BottomBorder("p21", 0, 10, 1, 0, 0,KnownColor.Black);
            TopBorder("p22", 0, 10, 1, 0,KnownColor.Black);
            BottomBorder("p22", 0, 10, 2, 2, 0,KnownColor.Black);

            // After the span, every amount row passes 1 as the first border value. The second
            // value is 1 for p01, p02, p03, p71, p11, p12 and P03, 3 for p41 and p42, and 0 for
            // P01 and P02.
            TopBorder("p01", 0, 10, 1, 1,KnownColor.Black);
            // p01, p02, p71, P01 and P02 pass 15 as the extra bottom-border argument, while the
            // other rows pass 0. Matching values keep those rows bordered alike.
            BottomBorder("p01", 0, 10, 1, 1, 15,KnownColor.Black);
            TopBorder("p02", 0, 10, 1, 1,KnownColor.Black);
            BottomBorder("p02", 0, 10, 1, 1, 15,KnownColor.Black);
            TopBorder("p03", 0, 10, 1, 1,KnownColor.Black);
            BottomBorder("p03", 0, 10, 1, 1, 0,KnownColor.Black);

            TopBorder("p41", 0, 10, 1, 3,KnownColor.Black);
            // p41 and p42 use identical border values on both edges, so the first FormatRow value
            // is the only thing that differs between them.
            BottomBorder("p41", 0, 10, 1, 3, 0,KnownColor.Black);
            TopBorder("p42", 0, 10, 1, 3,KnownColor.Black);
            BottomBorder("p42", 0, 10, 1, 3, 0,KnownColor.Black);

            TopBorder("p71", 0, 10, 1, 1,KnownColor.Black);
            BottomBorder("p71", 0, 10, 1, 1, 15,KnownColor.Black);

            TopBorder("p11", 0, 10, 1, 1,KnownColor.Black);
            // p11 and p12 use matching borders too. Like p03, they pass 0 as the extra bottom
            // value.
            BottomBorder("p11", 0, 10, 1, 1, 0,KnownColor.Black);
            TopBorder("p12", 0, 10, 1, 1,KnownColor.Black);
            BottomBorder("p12", 0, 10, 1, 1, 0,KnownColor.Black);


            // The P01, P02 and P03 rows are formatted separately from their lowercase
            // counterparts. They take their own spacing and borders here rather than inheriting
            // them from p01, p02 and p03.
            FormatRow("P01", 0, 0, 0, 0, 0, Fonts.CourierNew12,System.Drawing.KnownColor.Black);
            // P02 differs from P01 only in its fourth FormatRow value, 1 instead of 0. P03 passes
            // 0, 0, 0, 3, 3, the same values as p03.
            FormatRow("P02", 0, 0, 0, 1, 0, Fonts.CourierNew12,System.Drawing.KnownColor.Black);
            FormatRow("P03", 0, 0, 0, 3, 3, Fonts.CourierNew12,System.Drawing.KnownColor.Black);

            // P01 and P02 pass 0 where p01 and p02 pass 1, in both the top and the bottom border,
            // while keeping the same bottom value 15.
            TopBorder("P01", 0, 10, 1, 0,KnownColor.Black);
            BottomBorder("P01", 0, 10, 1, 0, 15,KnownColor.Black);
            TopBorder("P02", 0, 10, 1, 0,KnownColor.Black);
            BottomBorder("P02", 0, 10, 1, 0, 15,KnownColor.Black);
            // The P03 borders are DarkSlateGray, the header colour, instead of the Black used on
            // the other data rows.
            TopBorder("P03", 0, 10, 1, 1,KnownColor.DarkSlateGray);
            BottomBorder("P03", 0, 10, 1, 1, 0,KnownColor.DarkSlateGray);

        }
    }
}
