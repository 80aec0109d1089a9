/*
 * Sets up the WYNF1MEP report's layout when Init runs. Five row styles, keyed "p00" to "p04", each
 * get six cell definitions through Rtf. Then the page margins and scale are set. Finally FormatRow
 * and matching top and bottom borders are applied to "p01" through "p04". The styles are tied
 * together only by these string keys, so renaming a key in one call but not the others leaves that
 * style's cells, row format and borders out of step.
 */
using System.Drawing;
using Microsoft.CSharp.RuntimeBinder;
using BindingFlags = Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags;
using QualaTro.Algor;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.Koszty.Kosztymep
{
    public partial class WYNF1MEP : ReportBase
    {
        /// <summary>
        /// Every value passed here is a literal. The same calls with the same arguments run each
        /// time Init is called.
        /// </summary>
        public override void Init()
        {
            // "p00" is the only key with Arial8 cells, and the only one given no FormatRow or
            // border call below. Its first cell uses the "36X" pattern and the other five share
            // the same digit-group pattern.
            this.Rtf("p00", "36X", Fonts.Arial8, Alignment.ALC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "##### ### ###.##", Fonts.Arial8, Alignment.ALC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "##### ### ###.##", Fonts.Arial8, Alignment.ALC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "##### ### ###.##", Fonts.Arial8, Alignment.ALC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "##### ### ###.##", Fonts.Arial8, Alignment.ALC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "##### ### ###.##", Fonts.Arial8, Alignment.ALC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p01" right-aligns all six cells with ARC. Its patterns, in order, are 35X, 10X,
            // 13X, 12X, 12X and 12X.
            this.Rtf("p01", "35X", Fonts.Arial11, Alignment.ARC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "10X", Fonts.Arial11, Alignment.ARC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "13X", Fonts.Arial11, Alignment.ARC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "12X", Fonts.Arial11, Alignment.ARC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "12X", Fonts.Arial11, Alignment.ARC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "12X", Fonts.Arial11, Alignment.ARC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p02" repeats the "p01" patterns and font. The only difference is that its first
            // cell uses ALC instead of ARC.
            this.Rtf("p02", "35X", Fonts.Arial11, Alignment.ALC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "10X", Fonts.Arial11, Alignment.ARC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "13X", Fonts.Arial11, Alignment.ARC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "12X", Fonts.Arial11, Alignment.ARC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "12X", Fonts.Arial11, Alignment.ARC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "12X", Fonts.Arial11, Alignment.ARC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The numeric cells in "p03" use a three-part pattern split by semicolons: positive,
            // negative, then a single space for the third part. Read as a .NET-style section
            // format, that third part would print a zero as a blank.
            this.Rtf("p03", "47Z", Fonts.Arial9, Alignment.ALC, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.ALR, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.ALR, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.ALR, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.ALR, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.ALR, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "p04" copies "p03" cell for cell, with Blue in place of Black for the first two
            // colours.
            this.Rtf("p04", "47Z", Fonts.Arial9, Alignment.ALC, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.ALR, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.ALR, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.ALR, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.ALR, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            this.Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.ALR, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            // Margins and scale are set once for the whole report, after every Rtf call and before
            // any per-key formatting.
            this.MarginesInit(3, 5, 5, 2);
            this.Skala(100, 100);
            // The first FormatRow arguments differ per key: 2 for "p01", 1 for "p02" and 4 for
            // both "p03" and "p04".
            this.FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // "p04" differs from the "p03" call only in its fourth and fifth arguments, which are
            // 3 and 3 instead of 2 and 2.
            this.FormatRow("p04", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // All four keys receive identical top and bottom border arguments, so changing one
            // key's borders means editing its pair alone.
            this.TopBorder("p01", 0, 6, 0, 2, KnownColor.Black);
            this.BottomBorder("p01", 0, 6, 0, 2, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 6, 0, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 6, 0, 2, 0, KnownColor.Black);
            this.TopBorder("p03", 0, 6, 0, 2, KnownColor.Black);
            this.BottomBorder("p03", 0, 6, 0, 2, 0, KnownColor.Black);
            this.TopBorder("p04", 0, 6, 0, 2, KnownColor.Black);
            this.BottomBorder("p04", 0, 6, 0, 2, 0, KnownColor.Black);
        }
    }
}
