/*
 * Builds the layout for the PLANAM report inside Init. A run of Rtf calls registers the cells of
 * each row template under a string key. The calls that follow set page size, margins and scale,
 * then apply row formatting and borders by the same keys. Each cell goes to whatever key y holds
 * when it is added, so cells follow line order within a key. Keys x00 to x04 get three
 * DarkSlateGray Courier New cells each, and keys p00 to p05 get thirteen Arial cells each.
 */
using QualaTro.Algor;using System.Drawing;namespace QualaTro.Report.S1.StPlan{public partial class PLANAM : ReportBase{public override void Init(){ string y="x00"; Rtf(y  ,"37X" , Fonts.CourierNew10,Alignment.Center,true ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
Rtf(y  ,"5X" , Fonts.CourierNew10,Alignment.Center,true ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
Rtf(y  ,"34X" , Fonts.CourierNew10,Alignment.Center,true ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
// Assigning y starts the x01 key, and every Rtf call until the next assignment joins it, so moving
// a line across an assignment moves the cell to another row. The widths 37, 5 and 34 (76 in all)
// repeat from x00, and only the alignment changes: Left here against Center there.
y="x01"; Rtf(y  ,"37X" , Fonts.CourierNew10,Alignment.Left,true ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
Rtf(y  ,"5X" , Fonts.CourierNew10,Alignment.Left,true ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
Rtf(y  ,"34X" , Fonts.CourierNew10,Alignment.Left,true ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
// x02 sets a different alignment per cell: Right, Left, Center. x03 below changes only the third
// cell, to Right.
y="x02"; Rtf(y  ,"37X" , Fonts.CourierNew10,Alignment.Right,true ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
Rtf(y  ,"5X" , Fonts.CourierNew10,Alignment.Left,true ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
Rtf(y  ,"34X" , Fonts.CourierNew10,Alignment.Center,true ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
y="x03"; Rtf(y  ,"37X" , Fonts.CourierNew10,Alignment.Right,true ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
Rtf(y  ,"5X" , Fonts.CourierNew10,Alignment.Left,true ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
Rtf(y  ,"34X" , Fonts.CourierNew10,Alignment.Right,true ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
// x04 is the only x key that passes false as the boolean argument. Its alignments are Right,
// Center, Center.
y="x04"; Rtf(y  ,"37X" , Fonts.CourierNew10,Alignment.Right,false ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
Rtf(y  ,"5X" , Fonts.CourierNew10,Alignment.Center,false ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
Rtf(y  ,"34X" , Fonts.CourierNew10,Alignment.Center,false ,  KnownColor.DarkSlateGray,  KnownColor.DarkSlateGray,  KnownColor.White );
// p00 opens the thirteen-cell rows, and every p key keeps thirteen cells. That count matches the
// 13 passed to the p01 to p05 border calls near the end.
y="p00"; Rtf(y  ,"3X" , Fonts.Arial8,Alignment.Center,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
// The two 1X cells and the repeated 11X and 13X specs below are separate cells, each counted in
// the thirteen.
Rtf(y  ,"15X" , Fonts.Arial8,Alignment.None,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"27X" , Fonts.Arial8,Alignment.None,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"3X" , Fonts.Arial8,Alignment.Center,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"1X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"1X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"11X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"11X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"11X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"13X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"13X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"6X" , Fonts.Arial8,Alignment.None,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"4X" , Fonts.Arial8,Alignment.None,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
// p01 uses the widths 2, 10, 19, 3, 2, 7, 11, 14, 15, 13, 15, 6, 5. All but the last cell use
// Arial8.
y="p01"; Rtf(y  ,"2X" , Fonts.Arial8,Alignment.Center,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"10X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"19X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"3X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"2X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"7X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"11X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"14X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"15X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"13X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"15X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"6X" , Fonts.Arial8,Alignment.None,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
// The last cell of p01 is the only one in the row set in Arial7.
Rtf(y  ,"5X" , Fonts.Arial7,Alignment.None,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
// p02 repeats p01's widths except the final cell, which is 2 instead of 5. Its second cell is
// centred where p01's was left-aligned.
y="p02"; Rtf(y  ,"2X" , Fonts.Arial8,Alignment.Center,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"10X" , Fonts.Arial8,Alignment.Center,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"19X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"3X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"2X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"7X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"11X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"14X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"15X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
// Cells ten and eleven of p02 drop to Arial7 but keep p01's widths of 13 and 15.
Rtf(y  ,"13X" , Fonts.Arial7,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"15X" , Fonts.Arial7,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"6X" , Fonts.Arial8,Alignment.None,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"2X" , Fonts.Arial8,Alignment.None,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
y="p03"; Rtf(y  ,"2X" , Fonts.Arial8,Alignment.Center,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"9X" , Fonts.Arial8,Alignment.None,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
// 26Z is the only spec in this method that ends in Z rather than X.
Rtf(y  ,"26Z" , Fonts.Arial8,Alignment.None,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"3X" , Fonts.Arial8,Alignment.Center,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"2X" , Fonts.Arial8,Alignment.Left,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"6X" , Fonts.Arial8,Alignment.None,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
// The pattern inside the braces has three .NET custom numeric format sections, for positive,
// negative and zero. A value of 0 takes the third section, a single space, so it shows blank. A
// value of -12.5 takes the second section and prints with a minus and 12.50 as its last digits.
// The spaces are literal characters that split the integer digits into groups of three.
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"6X" , Fonts.Arial8,Alignment.None,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
// The ## after the point makes the fraction digits optional, so 2.50 ends as 2.5 and 2.00 ends as
// 2 with no point. The zero section is still a single space.
Rtf(y  ,"{###### ### ##0.##;-###### ### ##0.##; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
// p04 sets all three colours to DarkBlue. Its text cells pass false and its five amount cells and
// last cell pass true.
y="p04"; Rtf(y  ,"2X" , Fonts.Arial8,Alignment.Center,false ,  KnownColor.DarkBlue,  KnownColor.DarkBlue,  KnownColor.White );
Rtf(y  ,"9X" , Fonts.Arial8,Alignment.None,false ,  KnownColor.DarkBlue,  KnownColor.DarkBlue,  KnownColor.White );
// This is the only Arial8Bold cell in the method. At 18 wide, it sits where p03 had its 26Z cell.
Rtf(y  ,"18X" , Fonts.Arial8Bold,Alignment.None,false ,  KnownColor.DarkBlue,  KnownColor.DarkBlue,  KnownColor.White );
Rtf(y  ,"3X" , Fonts.Arial8,Alignment.Center,false ,  KnownColor.DarkBlue,  KnownColor.DarkBlue,  KnownColor.White );
Rtf(y  ,"2X" , Fonts.Arial8,Alignment.Left,false ,  KnownColor.DarkBlue,  KnownColor.DarkBlue,  KnownColor.White );
Rtf(y  ,"6X" , Fonts.Arial8,Alignment.None,false ,  KnownColor.DarkBlue,  KnownColor.DarkBlue,  KnownColor.White );
// The five amount columns of p04 use the same three-section pattern as p03, so a zero total also
// shows blank.
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.DarkBlue,  KnownColor.DarkBlue,  KnownColor.White );
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.DarkBlue,  KnownColor.DarkBlue,  KnownColor.White );
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.DarkBlue,  KnownColor.DarkBlue,  KnownColor.White );
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.DarkBlue,  KnownColor.DarkBlue,  KnownColor.White );
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.DarkBlue,  KnownColor.DarkBlue,  KnownColor.White );
Rtf(y  ,"6X" , Fonts.Arial8,Alignment.None,false ,  KnownColor.DarkBlue,  KnownColor.DarkBlue,  KnownColor.White );
// p04 ends with a right-aligned 3X cell where p03 had its 0.## amount column.
Rtf(y  ,"3X" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.DarkBlue,  KnownColor.DarkBlue,  KnownColor.White );
// p05 repeats p04 cell for cell in width, alignment and boolean argument. It uses Black instead of
// DarkBlue and plain Arial8 for the third cell.
y="p05"; Rtf(y  ,"2X" , Fonts.Arial8,Alignment.Center,false ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"9X" , Fonts.Arial8,Alignment.None,false ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"18X" , Fonts.Arial8,Alignment.None,false ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"3X" , Fonts.Arial8,Alignment.Center,false ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"2X" , Fonts.Arial8,Alignment.Left,false ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"6X" , Fonts.Arial8,Alignment.None,false ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"{###### ### ##0.00;-###### ### ##0.00; }" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
Rtf(y  ,"6X" , Fonts.Arial8,Alignment.None,false ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );
// The last p05 cell is followed on the same line by Rozmiar(100,0), MarginesInit(0,5,0,0) and
// Skala(100,90). Only the second MarginesInit argument is non-zero.
Rtf(y  ,"3X" , Fonts.Arial8,Alignment.Right,true ,  KnownColor.Black,  KnownColor.Black,  KnownColor.White );Rozmiar(100,0);MarginesInit(0,5,0,0);Skala(100,90);
// x04 is the only key passed to SeparatorBeforeFirstColumn, and it gets false. x00 gets no
// separator, FormatRow or border call at all.
this.SeparatorBeforeFirstColumn("x04",false);
// FormatRow for x01 to x04 uses CourierNew10 and DarkSlateGray, the same font and colour their
// cells were given with Rtf. All four share 0 and 5 as their second and third numbers.
this.FormatRow ("x01", 4,0,5,4,2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
// For x01 the TopBorder's fourth number, 4, equals the fourth FormatRow number, and the
// BottomBorder's 2 equals the fifth. The 3 in both calls equals the cell count of the x keys.
this.TopBorder ("x01",0,3,1,4,KnownColor.DarkSlateGray);
this.BottomBorder ("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
// x02 and x03 pass zero for every FormatRow number except the shared 5, and they get no border
// calls.
this.FormatRow ("x02", 0,0,5,0,0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
this.FormatRow ("x03", 0,0,5,0,0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
// x04 has 1 as its first FormatRow number where x01 has 4. Its 2 matches the bottom border below.
this.FormatRow ("x04", 1,0,5,0,2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
// x04 gets a bottom border only; x01 is the only x key with a top border.
this.BottomBorder ("x04",0,3,1,2,0,KnownColor.DarkSlateGray);
// The FormatRow font for the p keys is CourierNew12, although their cells were set in Arial8 and
// Arial7. p01 starts with 2, p02 with 1, and both end in 3,3.
this.FormatRow ("p01", 2,0,0,3,3, Fonts.CourierNew12, KnownColor.Black);
this.FormatRow ("p02", 1,0,0,3,3, Fonts.CourierNew12, KnownColor.Black);
// p03 to p05 share the FormatRow numbers 4,0,0,2,2, so their spacing values agree with each other.
this.FormatRow ("p03", 4,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
this.FormatRow ("p04", 4,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
this.FormatRow ("p05", 4,0,0,2,2, Fonts.CourierNew12, KnownColor.Black);
// p01's top and bottom borders use 13, the cell count of every p row, and 3, the value its
// FormatRow ends with.
this.TopBorder ("p01",0,13,1,3,KnownColor.Black);
this.BottomBorder ("p01",0,13,1,3,0,KnownColor.Black);
// p02 repeats p01's border numbers exactly, matching its own 3,3 FormatRow ending.
this.TopBorder ("p02",0,13,1,3,KnownColor.Black);
this.BottomBorder ("p02",0,13,1,3,0,KnownColor.Black);
// From p03 on, the fourth border number drops to 2, the same as the last two FormatRow numbers of
// p03 to p05.
this.TopBorder ("p03",0,13,1,2,KnownColor.Black);
this.BottomBorder ("p03",0,13,1,2,0,KnownColor.Black);
// p04 gets the same 0,13,1,2 border pair as p03, in Black, although its cells are DarkBlue.
this.TopBorder ("p04",0,13,1,2,KnownColor.Black);
this.BottomBorder ("p04",0,13,1,2,0,KnownColor.Black);
// p05's border pair is the last call in Init, and it uses the same numbers as p03 and p04.
this.TopBorder ("p05",0,13,1,2,KnownColor.Black);
this.BottomBorder ("p05",0,13,1,2,0,KnownColor.Black);}}}
