/*
 * Sets up the report's cell formats and layout through helpers inherited from ReportBase. The Rtf
 * calls come first, in two groups: the x-prefixed row classes get three cells each (37X, 5X, 43X),
 * and the p-prefixed row classes get twelve. Each call sets a font, an alignment, a bold flag and
 * three colors for one cell. Four calls with no row class follow. Then FormatRow and border calls
 * go to the row classes that need them, always after those classes have their Rtf entries.
 */
using QualaTro.Algor;using Microsoft.CSharp.RuntimeBinder;using System;using System.Collections.Generic;using System.Linq;using System.Text;using System.Reflection;using System.Diagnostics;using System.IO;using Sl = System.Linq;using System.Drawing;namespace QualaTro.Report.M1.SprzetTransport2 { 
public partial class SITPALIWOT:ReportBase { 
/// <summary>
/// Some class strings repeat within one row class (p00 uses 3X, 22X, 4X and 8X twice each), so the
/// row class and the class string alone do not tell those entries apart. Only their order among the
/// calls for that row class does, so reordering or dropping one may change which settings land on
/// which cell.
/// </summary>
public override void Init() { 
//rowclass,class,font,align,bold,foreground,forepen,background, 
Rtf("x00", "37X", Fonts.Arial9, Alignment.MIDDLE_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
// Together with the call above, x00 makes all three cells left-aligned and bold. Every x class
// shares the same three class strings and changes only alignment or boldness.
Rtf("x00", "5X", Fonts.Arial9, Alignment.MIDDLE_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("x00", "43X", Fonts.Arial9, Alignment.MIDDLE_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
// x01 matches x00 except that all three cells are centered.
Rtf("x01", "37X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("x01", "5X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("x01", "43X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
// x02 and x03 both right-align the first cell and center the second. They differ only in the third
// cell, which is left-aligned in x02 and right-aligned in x03.
Rtf("x02", "37X", Fonts.Arial9, Alignment.MIDDLE_RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("x02", "5X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("x02", "43X", Fonts.Arial9, Alignment.MIDDLE_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("x03", "37X", Fonts.Arial9, Alignment.MIDDLE_RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("x03", "5X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("x03", "43X", Fonts.Arial9, Alignment.MIDDLE_RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
// x04 is the only x class with bold off. It runs right, left, left.
Rtf("x04", "37X", Fonts.Arial9, Alignment.MIDDLE_RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("x04", "5X", Fonts.Arial9, Alignment.MIDDLE_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("x04", "43X", Fonts.Arial9, Alignment.MIDDLE_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
// p00 is the only class set in Arial8. All twelve cells are centered and bold, in the class
// sequence 3X, 11Z, 5X, 3X, 9X, 22X, 6X, 22X, 4X, 8X, 4X, 8X.
Rtf("p00", "3X", Fonts.Arial8, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p00", "11Z", Fonts.Arial8, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p00", "5X", Fonts.Arial8, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p00", "3X", Fonts.Arial8, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p00", "9X", Fonts.Arial8, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p00", "22X", Fonts.Arial8, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p00", "6X", Fonts.Arial8, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p00", "22X", Fonts.Arial8, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p00", "4X", Fonts.Arial8, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p00", "8X", Fonts.Arial8, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p00", "4X", Fonts.Arial8, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p00", "8X", Fonts.Arial8, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
// p21 and p22 repeat p00 cell for cell except for the Arial9 font. The two differ from each other
// only in the first FormatRow argument further down (2 for p21, 1 for p22).
Rtf("p21", "3X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p21", "11Z", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p21", "5X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p21", "3X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p21", "9X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p21", "22X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p21", "6X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p21", "22X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p21", "4X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p21", "8X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p21", "4X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p21", "8X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p22", "3X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p22", "11Z", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p22", "5X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p22", "3X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p22", "9X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p22", "22X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p22", "6X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p22", "22X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p22", "4X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p22", "8X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p22", "4X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p22", "8X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
// p01 keeps the twelve-cell order and is bold throughout. It changes cells six and eight to 22Z,
// and cells ten and twelve to the numeric pattern. Most cells are left-aligned, but the third cell
// and the two numeric cells are right-aligned.
Rtf("p01", "3X", Fonts.Arial9, Alignment.MIDDLE_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p01", "11Z", Fonts.Arial9, Alignment.MIDDLE_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p01", "5X", Fonts.Arial9, Alignment.MIDDLE_RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p01", "3X", Fonts.Arial9, Alignment.MIDDLE_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p01", "9X", Fonts.Arial9, Alignment.MIDDLE_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p01", "22Z", Fonts.Arial9, Alignment.MIDDLE_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p01", "6X", Fonts.Arial9, Alignment.MIDDLE_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p01", "22Z", Fonts.Arial9, Alignment.MIDDLE_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p01", "4X", Fonts.Arial9, Alignment.MIDDLE_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
// The braced string has three semicolon-separated sections laid out like a .NET custom numeric
// format: positive, negative, then zero. The zero section is a single space, so a zero would show
// as a blank. The same pattern is used for cells ten and twelve of p01 and p02.
Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.MIDDLE_RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p01", "4X", Fonts.Arial9, Alignment.MIDDLE_CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p01", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.MIDDLE_RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
// p02 follows p01's alignments except cell eleven, which is right-aligned here instead of
// centered. Its second cell is 11X rather than 11Z. Bold is off except on the cells noted below.
Rtf("p02", "3X", Fonts.Arial9, Alignment.MIDDLE_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p02", "11X", Fonts.Arial9, Alignment.MIDDLE_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p02", "5X", Fonts.Arial9, Alignment.MIDDLE_RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p02", "3X", Fonts.Arial9, Alignment.MIDDLE_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p02", "9X", Fonts.Arial9, Alignment.MIDDLE_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p02", "22Z", Fonts.Arial9, Alignment.MIDDLE_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p02", "6X", Fonts.Arial9, Alignment.MIDDLE_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
// Only the eighth cell and the two numeric cells of p02 stay bold.
Rtf("p02", "22Z", Fonts.Arial9, Alignment.MIDDLE_LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p02", "4X", Fonts.Arial9, Alignment.MIDDLE_LEFT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.MIDDLE_RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
Rtf("p02", "4X", Fonts.Arial9, Alignment.MIDDLE_RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White); 
// The twelfth cell uses the same numeric pattern as the tenth, so both amount columns on p02 rows
// render alike.
Rtf("p02", "{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.MIDDLE_RIGHT, true, KnownColor.Black, KnownColor.Black, KnownColor.White); 
// MarginesInit, Orientacja and Skala take no row class, unlike the calls around them. They sit
// between the cell registrations and the per-row formatting.
MarginesInit(1, 5, 5, 2); 
Orientacja(false); 
Skala(100,100); 
// x04 is the only row class passed to SeparatorBeforeFirstColumn.
SeparatorBeforeFirstColumn("x04",false); 
// x00 and p00 never receive a FormatRow or border call, so they keep only their Rtf settings.
// Every FormatRow call passes CourierNew12 and Black, even though the cells registered above use
// Arial.
FormatRow("x01",4,0,5,4,2,Fonts.CourierNew12,KnownColor.Black); 
// The arguments 0 and 3 here match the three cells registered for x rows, just as 0 and 12 on the
// p rows match their twelve cells.
TopBorder("x01",0,3,1,4,KnownColor.Black); 
BottomBorder("x01",0,3,1,2,0,KnownColor.Black); 
// x02 and x03 get identical FormatRow arguments and no border calls at all.
FormatRow("x02",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black); 
FormatRow("x03",0,0,5,0,0,Fonts.CourierNew12,KnownColor.Black); 
// x04 gets a bottom border but, unlike x01, no top border.
FormatRow("x04",1,0,5,0,2,Fonts.CourierNew12,KnownColor.Black); 
BottomBorder("x04",0,3,1,2,0,KnownColor.Black); 
// p21, p22 and p01 share every FormatRow argument except the first (2, 1, 1). p02 differs in the
// first value (4) and the fourth (1).
FormatRow("p21",2,0,0,0,2,Fonts.CourierNew12,KnownColor.Black); 
FormatRow("p22",1,0,0,0,2,Fonts.CourierNew12,KnownColor.Black); 
FormatRow("p01",1,0,0,0,2,Fonts.CourierNew12,KnownColor.Black); 
FormatRow("p02",4,0,0,1,2,Fonts.CourierNew12,KnownColor.Black); 
// Each of p21, p22, p01 and p02 gets both a top and a bottom border across 0 to 12.
TopBorder("p21",0,12,0,2,KnownColor.Black); 
BottomBorder("p21",0,12,0,2,0,KnownColor.Black); 
TopBorder("p22",0,12,0,2,KnownColor.Black); 
BottomBorder("p22",0,12,0,2,0,KnownColor.Black); 
TopBorder("p01",0,12,0,2,KnownColor.Black); 
// p01's bottom border is the only one with a nonzero value (15) in its sixth argument. Every other
// BottomBorder call passes 0 there.
BottomBorder("p01",0,12,0,2,15,KnownColor.Black); 
// Only p02's two borders pass 1 in the fourth argument, like the borders on x01 and x04. The other
// p classes pass 0.
TopBorder("p02",0,12,1,2,KnownColor.Black); 
BottomBorder("p02",0,12,1,2,0,KnownColor.Black); 
} 
} 
} 
