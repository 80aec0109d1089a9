/*
 * Defines the layout of a printed table report: Init declares the cells of each named row through
 * Rtf calls, then sets page margins, orientation, scale and per-row formatting and borders by row
 * name. There are two families of rows. Rows x00 to x04 have three cells with the codes 37X, 5X
 * and 43X. Rows p00, p21, p22, p01 and p02 have fifteen cells each. The constructor adds nothing,
 * so all row setup shown for this class happens in Init.
 */
#pragma warning disable CS1587
using QualaTro.Algor;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Al = QualaTro.Algor.Alignment;
using Fo = QualaTro.Algor.Fonts;

namespace QualaTro.Report.M1.SprzetTransport2 {
public partial class SITPALIWO2:ReportBase {
/// <summary>
/// Empty on purpose: the cells, margins and borders are all set in Init, not here.
/// </summary>
public SITPALIWO2() {
}


/// <summary>
/// Declares all cells first, then refers to those rows by name in the formatting and border calls.
/// Every name used after the Rtf block is one declared in it. x00 and p00 get cells but no
/// FormatRow or border call.
/// </summary>
public override void
Init()
{
// x00 keeps the 37/5/43 cell codes shared by all x rows and centers every cell with overflow.
// Across x rows only the alignment and the boolean flag vary.
Rtf("x00","37X",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("x00","5X",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("x00","43X",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// x01 left-aligns all three cells, unlike x00 above it.
Rtf("x01","37X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("x01","5X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("x01","43X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// x02 mixes alignments: centered, left, then centered with overflow. x03 differs from it only in
// its last cell, which is plain centered.
Rtf("x02","37X",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("x02","5X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("x02","43X",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("x03","37X",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("x03","5X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("x03","43X",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// x04 is the only x row whose boolean flag is false in every cell.
Rtf("x04","37X",Fo.Arial9,Al.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("x04","5X",Fo.Arial9,Al.CenterWithOverflow,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("x04","43X",Fo.Arial9,Al.CenterWithOverflow,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
// In every p row the flag is false for the 1st, 6th and 7th entries and true for the rest. Keep
// that pattern the same when editing any one p row.
Rtf("p00","3X",Fo.Arial9,Al.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","5X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","3X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// p00 and p21 use this long code for the 4th entry, while p22 uses "25X" in the same place.
Rtf("p00","5XXXXXXXXXXXXXXXXXXXXXXXX",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","19X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","6X",Fo.Arial9,Al.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","6X",Fo.Arial9,Al.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","7X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","7X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","4X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","8X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","7X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","4X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","9X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p00","8X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// p21 repeats p00 entry for entry, with the same codes, alignments and flags.
Rtf("p21","3X",Fo.Arial9,Al.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","5X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","3X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","5XXXXXXXXXXXXXXXXXXXXXXXX",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","19X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","6X",Fo.Arial9,Al.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","6X",Fo.Arial9,Al.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","7X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","7X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","4X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","8X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","7X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","4X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","9X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p21","8X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// p22 matches p21 except for the 4th entry.
Rtf("p22","3X",Fo.Arial9,Al.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","5X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","3X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","25X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","19X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","6X",Fo.Arial9,Al.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","6X",Fo.Arial9,Al.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","7X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","7X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","4X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","8X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","7X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","4X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","9X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p22","8X",Fo.Arial9,Al.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// p01 is the first numeric row. Its 4th and 5th entries use 25Z and 19Z, matching the 25 and 19 in
// the p22 codes above, and the entries from the 6th on switch to braced patterns.
Rtf("p01","3X",Fo.Arial9,Al.CenterWithOverflow,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","5X",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","3X",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","25Z",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","19Z",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// Each braced pattern has three semicolon-separated sections: positive, negative with an explicit
// minus, and zero. The zero section is a single space, so a zero value is meant to print blank.
Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
// Only the 7th entry of p01 and p02 ends in ##0.## instead of ##0.00, so trailing fraction zeros
// are dropped. For 2.5 the 0.00 sections end in "2.50" and this one in "2.5".
Rtf("p01","{### ### ### ##0.##;-## ### ### ##0.##; }",Fo.Arial9,Al.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// The 10th and 13th entries are 4X text cells among numeric ones, in the same positions as the 4X
// entries of p00, p21 and p22.
Rtf("p01","4X",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","4X",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p01","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// p02 repeats p01 entry for entry, including the single ##0.## pattern in the 7th entry.
Rtf("p02","3X",Fo.Arial9,Al.CenterWithOverflow,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","5X",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","3X",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","25Z",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","19Z",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","{### ### ### ##0.##;-## ### ### ##0.##; }",Fo.Arial9,Al.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","4X",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
// In p02 this column is declared "4X", the same as the matching column of p01, so the two data rows
// stay column-for-column aligned here.
Rtf("p02","4X",Fo.Arial9,Al.CenterWithOverflow,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
Rtf("p02","{### ### ### ##0.00;-## ### ### ##0.00; }",Fo.Arial9,Al.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


// Page-level settings follow the cell declarations. The meaning of each number belongs to the base
// class and is left as it stands.
MarginesInit(1,5,5,2);
Orientacja(true);
Skala(100,100);
// Applies only to x04; no other row gets this call.
SeparatorBeforeFirstColumn("x04",false);
// Row-level calls name CourierNew12 while every Rtf cell above names Arial9. x01 is the only x row
// with both a top and a bottom border.
FormatRow("x01",4,0,5,4,2,Fo.CourierNew12,KnownColor.Black);
TopBorder("x01",0,3,1,4,KnownColor.Black);
BottomBorder("x01",0,3,1,2,0,KnownColor.Black);
// x02 and x03 get identical row formatting and no borders.
FormatRow("x02",0,0,5,0,0,Fo.CourierNew12,KnownColor.Black);
FormatRow("x03",0,0,5,0,0,Fo.CourierNew12,KnownColor.Black);
// x04 gets a bottom border but no top one.
FormatRow("x04",1,0,5,0,2,Fo.CourierNew12,KnownColor.Black);
BottomBorder("x04",0,3,1,2,0,KnownColor.Black);
// Among the p rows, p21 alone has 2 as its first argument, and p02 alone has 4 as its first
// argument and 2 as its fourth.
FormatRow("p21",2,0,0,0,2,Fo.CourierNew12,KnownColor.Black);
FormatRow("p22",1,0,0,0,2,Fo.CourierNew12,KnownColor.Black);
FormatRow("p01",1,0,0,0,2,Fo.CourierNew12,KnownColor.Black);
FormatRow("p02",4,0,0,2,2,Fo.CourierNew12,KnownColor.Black);
// Each of p21, p22, p01 and p02 gets a top and a bottom border over 0 to 15. Only the third
// argument and the fifth bottom argument vary.
TopBorder("p21",0,15,0,2,KnownColor.Black);
BottomBorder("p21",0,15,0,2,0,KnownColor.Black);
TopBorder("p22",0,15,0,2,KnownColor.Black);
BottomBorder("p22",0,15,0,2,0,KnownColor.Black);
TopBorder("p01",0,15,0,2,KnownColor.Black);
// p01 is the only row whose bottom border has 15 instead of 0 as its fifth argument.
BottomBorder("p01",0,15,0,2,15,KnownColor.Black);
// p02 passes 2 as the third argument to both of its borders, where the other p rows pass 0.
TopBorder("p02",0,15,2,2,KnownColor.Black);
BottomBorder("p02",0,15,2,2,0,KnownColor.Black);
}
}
}
#pragma warning restore CS1587
