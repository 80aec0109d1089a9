/*
 * Sets up the layout of one report by overriding Init from ReportBase; the class is partial and
 * holds nothing else here. Init calls inherited helpers only and keeps no fields of its own.
 * String keys such as "x01" or "p21" link the calls together. Each key first gets a run of Rtf
 * calls, one per cell spec, and only then, further down, its FormatRow and border calls, which
 * name the same keys again.
 */
using System.Drawing;

using QualaTro.Algor;

namespace QualaTro.Report.M1.ZleceniaWarsztatowe
{
    public partial class XXSITOPERATOR2 : ReportBase
    {
        /// <summary>
        /// The calls fall into three groups: cell specs per key, page-wide settings, and row
        /// formatting with borders. Renaming a key in one group without renaming it in the others
        /// leaves those calls pointing at a different key.
        /// </summary>
        public override void Init()
        {

// Keys x00 to x04 each get three Rtf calls with specs "37X", "5X" and "43X" in that order, all in
// Arial9 with the same three colours. Within the x group they differ only in alignment and in the
// boolean argument.
Rtf("x00", "37X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("x00",  "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("x00", "43X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

Rtf("x01", "37X", Fonts.Arial9, Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("x01",  "5X", Fonts.Arial9, Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("x01", "43X", Fonts.Arial9, Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);

// In x02 and x03 the middle "5X" cell stays left-aligned while the outer cells change. The last
// cell is centred in x02 and right-aligned in x03.
Rtf("x02", "37X", Fonts.Arial9, Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("x02",  "5X", Fonts.Arial9, Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("x02", "43X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

Rtf("x03", "37X", Fonts.Arial9, Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("x03",  "5X", Fonts.Arial9, Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("x03", "43X", Fonts.Arial9, Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);

// x04 is the only x key whose boolean argument is false on every cell.
Rtf("x04", "37X", Fonts.Arial9, Alignment.Right,  false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("x04",  "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("x04", "43X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

// Keys p00, p21, p22, p01 and p02 each get exactly nine Rtf calls. p00 switches to Arial8 for its
// fifth to seventh cells, and its seventh spec is "13X" where p21 and p22 use "12X".
Rtf("p00",  "6X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "10X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00",  "4X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00",  "6X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00",  "6X", Fonts.Arial8, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "31X", Fonts.Arial8, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "13X", Fonts.Arial8, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00",  "8X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p00", "12X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);

// p21 and p22 are identical call for call, so each row key needs its own full set of calls here.
Rtf("p21",  "6X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "10X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",  "4X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",  "6X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",  "6X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "31X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "12X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21",  "8X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p21", "12X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);

Rtf("p22",  "6X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "10X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",  "4X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",  "6X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",  "6X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "31X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "12X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22",  "8X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p22", "12X", Fonts.Arial9, Alignment.Left,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);

// p01 centres every text cell. Its sixth spec is "32Z", where every other p key uses "31X".
Rtf("p01",  "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "10X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01",  "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01",  "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01",  "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01", "32Z", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
// This spec and the two after it are semicolon-separated sections in the .NET custom numeric
// layout: positive, negative, zero. The zero section is a single space, so a zero value shows as a
// blank. The spaces between the # groups are literal characters, so 1234567 would print with a
// space between each group of three digits.
Rtf("p01",  "{### ### ##0;-## ### ##0; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01",  "{### ### ##0.00;-## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p01",  "{### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

// p02 repeats p01's three numeric specs but sets the boolean to false on its first five cells.
Rtf("p02",  "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "10X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02",  "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02",  "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02",  "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02", "31X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02",  "{### ### ##0;-## ### ##0; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02",  "{### ### ##0.00;-## ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
Rtf("p02",  "{### ### ##0.00;-## ### ### ##0.00; }", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // Page-wide settings; none of them takes a row key.
            MarginesInit(1, 5, 5, 2);
            Orientacja(false);
            Skala(100, 100);
            // Only x04 is named here.
            SeparatorBeforeFirstColumn("x04", false);
            
            // Only x01 gets both a TopBorder and a BottomBorder among the x keys. Its border calls
            // span 0 to 3, the same as the three Rtf calls given to each x key.
            FormatRow("x01", 4, 0, 5, 4, 2,  Fonts.CourierNew12, KnownColor.Black);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.Black);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.Black);

            // x02 and x03 share identical FormatRow arguments and get no border calls.
            FormatRow("x02", 0, 0, 5, 0, 0,  Fonts.CourierNew12, KnownColor.Black);
            FormatRow("x03", 0, 0, 5, 0, 0,  Fonts.CourierNew12, KnownColor.Black);

            // x04 gets a bottom border only, with the same arguments as the x01 bottom border.
            FormatRow("x04", 1, 0, 5, 0, 2,  Fonts.CourierNew12, KnownColor.Black);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.Black);

            // FormatRow is never called for x00 or p00 in this method, so those keys keep whatever
            // the Rtf calls alone set up.
            FormatRow("p21", 2, 0, 0, 0, 2,  Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 0, 2,  Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 0, 2,  Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 2, 2,  Fonts.CourierNew12, KnownColor.Black);

            // The p border calls span 0 to 9, matching the nine Rtf calls given to each p key.
            TopBorder("p21", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 9, 0, 2, 0, KnownColor.Black);

            TopBorder("p22", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 9, 0, 2, 0, KnownColor.Black);

            TopBorder("p01", 0, 9, 0, 2, KnownColor.Black);
            // The fifth numeric argument is 15 here and 0 in every other BottomBorder call.
            BottomBorder("p01", 0, 9, 0, 2, 15, KnownColor.Black);

            // p02's border calls pass 2 as the third argument, where the other p keys pass 0.
            TopBorder("p02", 0, 9, 2, 2, KnownColor.Black);
            BottomBorder("p02", 0, 9, 2, 2, 0, KnownColor.Black);
        }
    }
}
