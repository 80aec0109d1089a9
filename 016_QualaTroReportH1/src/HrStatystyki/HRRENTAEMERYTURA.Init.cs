/*
 * Sets up the cell styles and row formatting for the HRRENTAEMERYTURA report when Init runs. It
 * first registers, through Rtf, a run of cells for each row key, and then applies FormatRow,
 * TopBorder, BottomBorder and related ReportBase calls to those keys. Keys x00 to x04 each get
 * three Courier New 10 cells in DarkSlateGray. Keys p00 to p05 each get fifteen Arial 8 cells. In
 * p03, p04 and p05 the last twelve cells are numeric format patterns that fall into three groups
 * of four: three integer cells followed by one two-decimal cell.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrStatystyki
{
public partial class HRRENTAEMERYTURA : ReportBase
{
/// <summary>
/// Every argument below is a literal, so this override reads no data and its result never depends
/// on input.
/// </summary>
public override void Init()
{
// x00 through x03 pass true as the fifth argument for all three cells, and x04 passes false for
// all three. The codes 45X, 5X and 37X repeat in that order under every x key.
Rtf("x00", "45X",Fonts.CourierNew10, Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;
Rtf("x00", "5X",Fonts.CourierNew10, Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;
Rtf("x00", "37X",Fonts.CourierNew10, Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;

// x01 differs from x00 only in alignment: each of its three cells is MiddleRight instead of
// MiddleLeft.
Rtf("x01", "45X",Fonts.CourierNew10, Alignment.MiddleRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;
Rtf("x01", "5X",Fonts.CourierNew10, Alignment.MiddleRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;
Rtf("x01", "37X",Fonts.CourierNew10, Alignment.MiddleRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;

// x02 sets a different alignment for each cell: TopLeft, then MiddleRight, then MiddleLeft.
Rtf("x02", "45X",Fonts.CourierNew10, Alignment.TopLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;
Rtf("x02", "5X",Fonts.CourierNew10, Alignment.MiddleRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;
Rtf("x02", "37X",Fonts.CourierNew10, Alignment.MiddleLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;

// x03 matches x02 except that its third cell is TopLeft instead of MiddleLeft.
Rtf("x03", "45X",Fonts.CourierNew10, Alignment.TopLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;
Rtf("x03", "5X",Fonts.CourierNew10, Alignment.MiddleRight,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;
Rtf("x03", "37X",Fonts.CourierNew10, Alignment.TopLeft,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;

// x04 aligns its cells TopLeft, MiddleLeft and MiddleLeft, and it is the only x key with false in
// the fifth argument.
Rtf("x04", "45X",Fonts.CourierNew10, Alignment.TopLeft,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;
Rtf("x04", "5X",Fonts.CourierNew10, Alignment.MiddleLeft,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;
Rtf("x04", "37X",Fonts.CourierNew10, Alignment.MiddleLeft,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White ) ;

// All fifteen p00 cells use Red, Arial8, MiddleRight and true. Only the codes vary: 2X, 13X, 13X,
// then twelve 9X.
Rtf("p00", "2X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "13X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "13X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "9X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "9X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "9X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "9X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "9X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "9X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "9X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "9X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "9X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "9X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "9X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;
Rtf("p00", "9X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Red,KnownColor.Red,KnownColor.White ) ;

// After the first cell, p01 and p02 follow the same pattern: a regular Arial8 9X cell, a 13X cell
// with true, then twelve bold 9X cells. Of those twelve, the fourth, eighth and twelfth pass true,
// and this lines up with the two-decimal cells in p03 to p05.
Rtf("p01", "7X",Fonts.Arial8Bold, Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p01", "9X",Fonts.Arial8, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
// This 13X cell is the third of fifteen, the same position where p03 and p05 register 13X and p04
// registers its blank-zero integer pattern.
Rtf("p01", "13X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p01", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p01", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p01", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p01", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p01", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p01", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p01", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p01", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p01", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p01", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p01", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p01", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;

// p02 is identical to p01 except that its first code is 6X instead of 7X.
Rtf("p02", "6X",Fonts.Arial8Bold, Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "9X",Fonts.Arial8, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "13X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p02", "9X",Fonts.Arial8Bold, Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;

// The first two codes end in Z rather than X; p05 does the same, while p04 uses 2X and 16X in
// these positions.
Rtf("p03", "2Z",Fonts.Arial8, Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p03", "16Z",Fonts.Arial8, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p03", "13X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
// The text inside the braces is a .NET custom numeric format with three sections: positive,
// negative and zero. Once a negative section is given, .NET adds no sign of its own, which is why
// the minus is written out. For example, -42 prints as -42 and 0 prints as "0 " with a trailing
// space.
Rtf("p03", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p03", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p03", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
// Every fourth data cell uses this two-decimal pattern and passes true. The spaces are literal
// group separators, so 1234567.5 prints as "1 234 567.50" in a culture whose decimal separator is
// a period.
Rtf("p03", "{## ### ##0.00;-## ### ##0.00;0.00 }",Fonts.Arial8, Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p03", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p03", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p03", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p03", "{## ### ##0.00;-## ### ##0.00;0.00 }",Fonts.Arial8, Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p03", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p03", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p03", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p03", "{## ### ##0.00;-## ### ##0.00;0.00 }",Fonts.Arial8, Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;

// p04 colours every cell DarkBlue except the second, which stays Black.
Rtf("p04", "2X",Fonts.Arial8, Alignment.MiddleLeft,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;
Rtf("p04", "16X",Fonts.Arial8, Alignment.MiddleRight,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
// The zero section here is a single space, so a zero value prints blank instead of 0. No other
// pattern in this method has an empty zero section.
Rtf("p04", "{#####;-#####; }",Fonts.Arial8, Alignment.TopLeft,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;
Rtf("p04", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;
Rtf("p04", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;
Rtf("p04", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;
Rtf("p04", "{## ### ##0.00;-## ### ##0.00;0.00 }",Fonts.Arial8, Alignment.TopLeft,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;
Rtf("p04", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;
Rtf("p04", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;
Rtf("p04", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;
Rtf("p04", "{## ### ##0.00;-## ### ##0.00;0.00 }",Fonts.Arial8, Alignment.TopLeft,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;
Rtf("p04", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;
Rtf("p04", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;
Rtf("p04", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;
Rtf("p04", "{## ### ##0.00;-## ### ##0.00;0.00 }",Fonts.Arial8, Alignment.TopLeft,true,KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White ) ;

// p05 matches p03 except for its second cell, which is 37Z with MiddleLeft alignment where p03 has
// 16Z with MiddleRight.
Rtf("p05", "2Z",Fonts.Arial8, Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "37Z",Fonts.Arial8, Alignment.MiddleLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "13X",Fonts.Arial8, Alignment.MiddleRight,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "{## ### ##0.00;-## ### ##0.00;0.00 }",Fonts.Arial8, Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "{## ### ##0.00;-## ### ##0.00;0.00 }",Fonts.Arial8, Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "{#####;-#####;0 }",Fonts.Arial8, Alignment.TopLeft,false,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;
Rtf("p05", "{## ### ##0.00;-## ### ##0.00;0.00 }",Fonts.Arial8, Alignment.TopLeft,true,KnownColor.Black,KnownColor.Black,KnownColor.White ) ;

// Orientacja and Skala receive the fixed values true, and 1 and 100. What they change is decided
// outside this method.
Orientacja(true);
Skala(1,100);
// x04 is the only key that gets a SeparatorBeforeFirstColumn call, and the call passes false.
SeparatorBeforeFirstColumn("x04",false);
// FormatRow takes a key, five integers, a font and a colour. The x rows get CourierNew10 here,
// while the p rows below get CourierNew12, even though their cells were registered with Arial8
// fonts.
FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
// Of the x keys, x01 gets both a top and a bottom border, x04 only a bottom border, and x00, x02
// and x03 no border calls at all.
TopBorder("x01",0,3,1,4,  KnownColor.DarkSlateGray);
BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
// x02 and x03 are formatted with the same arguments, with zeros everywhere except the third
// integer, 5.
FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
// All p rows share 0, 0, 4, 4 in their last four FormatRow integers and differ only in the first:
// 2 for p01, 1 for p02, 4 for p03 and p04, and 1 for p05. p00 gets no FormatRow or border call.
FormatRow("p01",2,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
FormatRow("p02",1,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
FormatRow("p03",4,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
FormatRow("p04",4,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
FormatRow("p05",1,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
// Each key from p01 to p05 gets one TopBorder and one BottomBorder. The 15 used here equals the
// number of cells registered for each p key.
TopBorder("p01",0,15,0,4,  KnownColor.Black);
BottomBorder("p01",0,15,1,4,  0, KnownColor.Black);
// p02, p03 and p05 pass 0, 0 as the second and third TopBorder arguments, while p01 and p04 pass
// 0, 15.
TopBorder("p02",0,0,0,4,  KnownColor.Black);
// This BottomBorder passes 15, 0 in the positions where the other p keys pass 0, 15. The remaining
// arguments 1, 4, 0 and Black match the other p keys.
BottomBorder("p02",15,0,1,4,  0, KnownColor.Black);
TopBorder("p03",0,0,0,4,  KnownColor.Black);
BottomBorder("p03",0,15,1,4,  0, KnownColor.Black);
// p04 uses the same top and bottom border arguments as p01, and both also share the FormatRow
// pattern apart from its first integer.
TopBorder("p04",0,15,0,4,  KnownColor.Black);
BottomBorder("p04",0,15,1,4,  0, KnownColor.Black);
TopBorder("p05",0,0,0,4,  KnownColor.Black);
BottomBorder("p05",0,15,1,4,  0, KnownColor.Black);
}
}
}
