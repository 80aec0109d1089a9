/*
 * Sets up the layout of the PROTSERW report by overriding Init with a fixed sequence of inherited
 * ReportBase calls, all with literal arguments and no data read or computed. First, Rtf registers
 * seven entries for each of the row keys p00 to p04, P00 and P03. Each entry gives a spec string,
 * a font, an alignment, a flag and three colours, and the calls for each key are consecutive. Next
 * come single Rozmiar and Skala calls. Last, p01 to p04 and P03 each get FormatRow, TopBorder and
 * BottomBorder in that order.
 */
namespace QualaTro.Report.M1.ZenriVia
{
    using System.Drawing;
    using System.Linq.Expressions;
    using Microsoft.CSharp.RuntimeBinder;
    using QualaTro.Algor;
    using System.Runtime.CompilerServices;
    using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
    
    
    public partial class PROTSERW : ReportBase
    {
        
        
        /// <summary>
        /// Takes no input and returns nothing; its only effect is the calls below on members
        /// inherited from ReportBase, made in the order written, so calling it again repeats
        /// exactly the same calls.
        /// </summary>
        public override void Init()
        {
            // Row key p00 has seven entries, all CourierNew9 with the flag set and with red for
            // the first two colours on white. The first entry is RB-aligned and the other six are
            // LT, and the third uses 7X where the later ones use 10X.
            this.Rtf("p00", @"4X", Fonts.CourierNew9, Alignment.RB, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", @"45X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", @"7X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", @"10X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", @"10X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", @"10X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            this.Rtf("p00", @"10X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // p01 differs from p00 in colour (black instead of red), in alignment (LB throughout)
            // and in its first three specs: 44X instead of 45X, and 10X in the third place instead
            // of 7X.
            this.Rtf("p01", @"4X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", @"44X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p02 repeats p01's settings except for the second spec, which is 46X.
            this.Rtf("p02", @"4X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", @"46X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p03 mixes alignments: LT for the first two entries, RB for the fourth and fifth, and
            // LB for the rest.
            this.Rtf("p03", @"4X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The second entry of p03, p04 and P03 uses the suffix Y (46Y), while every other row
            // uses X there.
            this.Rtf("p03", @"46Y", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", @"10X", Fonts.CourierNew9, Alignment.RB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", @"10X", Fonts.CourierNew9, Alignment.RB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p04 switches to CourierNew9Bold and passes false for the flag on its first, second,
            // third and sixth entries and true on the rest. Every earlier row passes true
            // throughout.
            this.Rtf("p04", @"4X", Fonts.CourierNew9Bold, Alignment.LT, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p04", @"46Y", Fonts.CourierNew9Bold, Alignment.RB, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p04", @"10X", Fonts.CourierNew9Bold, Alignment.LB, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p04", @"10X", Fonts.CourierNew9Bold, Alignment.RB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Unlike every other entry, this one passes a numeric format instead of a width-style
            // spec. In .NET custom format syntax, the semicolons split it into positive, negative
            // and zero sections and the values keep two decimals. The zero section is a single
            // space, so a value of 0 prints a blank instead of 0.00.
            this.Rtf("p04", @"{### ### ### ##0.00;-## ### ### ##0.00; }", Fonts.CourierNew9Bold, Alignment.RB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p04", @"10X", Fonts.CourierNew9Bold, Alignment.LB, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p04", @"10X", Fonts.CourierNew9Bold, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // P00 repeats p00's specs, fonts, alignments and flags exactly, but uses black instead
            // of red for the first two colours.
            this.Rtf("P00", @"4X", Fonts.CourierNew9, Alignment.RB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P00", @"45X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P00", @"7X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P00", @"10X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P00", @"10X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P00", @"10X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P00", @"10X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // P03 is an exact copy of p03's seven entries. The two differ only later, in the
            // second argument of FormatRow.
            this.Rtf("P03", @"4X", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P03", @"46Y", Fonts.CourierNew9, Alignment.LT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P03", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P03", @"10X", Fonts.CourierNew9, Alignment.RB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P03", @"10X", Fonts.CourierNew9, Alignment.RB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P03", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("P03", @"10X", Fonts.CourierNew9, Alignment.LB, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Rozmiar and Skala are each called once, after every Rtf entry is registered and
            // before any row formatting.
            this.Rozmiar(0, 0);
            this.Skala(1, 100);
            // p01 to p04 and P03 each get the same block of FormatRow, TopBorder and BottomBorder,
            // while p00 and P00 get none of these calls. FormatRow's second argument is the only
            // part that varies: 2 for p01, 1 for p02 to p04 and 0 for P03. The row font here is
            // CourierNew10, one size above the CourierNew9 fonts given to the entries.
            this.FormatRow("p01", 2, 0, 0, 8, 8, Fonts.CourierNew10, System.Drawing.KnownColor.Black);
            // The leading 0 and 7 are the same for every key in both border calls; each key that
            // is formatted has seven registered entries.
            this.TopBorder("p01", 0, 7, 0, 8, System.Drawing.KnownColor.Black);
            // BottomBorder passes 1 where TopBorder passes 0 and adds an extra 0 before the
            // colour; otherwise the two calls share their arguments.
            this.BottomBorder("p01", 0, 7, 1, 8, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 8, 8, Fonts.CourierNew10, System.Drawing.KnownColor.Black);
            this.TopBorder("p02", 0, 7, 0, 8, System.Drawing.KnownColor.Black);
            this.BottomBorder("p02", 0, 7, 1, 8, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("p03", 1, 0, 0, 8, 8, Fonts.CourierNew10, System.Drawing.KnownColor.Black);
            this.TopBorder("p03", 0, 7, 0, 8, System.Drawing.KnownColor.Black);
            this.BottomBorder("p03", 0, 7, 1, 8, 0, System.Drawing.KnownColor.Black);
            // p04 gets the same block as p02 and p03; its bold font and numeric column come only
            // from the Rtf entries above.
            this.FormatRow("p04", 1, 0, 0, 8, 8, Fonts.CourierNew10, System.Drawing.KnownColor.Black);
            this.TopBorder("p04", 0, 7, 0, 8, System.Drawing.KnownColor.Black);
            this.BottomBorder("p04", 0, 7, 1, 8, 0, System.Drawing.KnownColor.Black);
            // Passing 0 here, where p02 to p04 pass 1, is the only difference between the P03
            // block and theirs.
            this.FormatRow("P03", 0, 0, 0, 8, 8, Fonts.CourierNew10, System.Drawing.KnownColor.Black);
            this.TopBorder("P03", 0, 7, 0, 8, System.Drawing.KnownColor.Black);
            this.BottomBorder("P03", 0, 7, 1, 8, 0, System.Drawing.KnownColor.Black);
        }
    }
}
