/*
 * Registers the report's row styles: five row tags, p00 to p04, each get six Rtf entries with a
 * format, font, alignment and colours. Margins and scale are set next, then row layout for p01 to
 * p04, and then the same top and bottom borders for those four tags. Styles are looked up by tag
 * string, so any code that emits rows has to use these exact tag names.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztyopg 
{
    /// <summary>
    /// Summary description for WYNF1OPG.
    /// </summary>
    public partial class WYNF1OPG : ReportBase
    {
        /// <summary>
        /// Initializes report.
        /// Called automaticalle at load time.
        /// Defines Fonts, Print area, Columns borders.
        /// </summary>
        public override void Init() 
        {
            #region Definition of Styles
            // Tag p00 is the only one in Arial 8. Its five numeric entries use a plain picture
            // with no braces and no zero section, and it gets no FormatRow or border calls further
            // down.
            Rtf(@"p00", @"36X", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p00", @"##### ### ###.##", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p00", @"##### ### ###.##", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p00", @"##### ### ###.##", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p00", @"##### ### ###.##", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p00", @"##### ### ###.##", Fonts.Arial8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Tags p01 and p02 use the same six format strings and Arial 11. They differ only in
            // the first entry, which p01 centres and p02 left-aligns.
            Rtf(@"p01", @"35X", Fonts.Arial11, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"10X", Fonts.Arial11, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"13X", Fonts.Arial11, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"12X", Fonts.Arial11, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"12X", Fonts.Arial11, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p01", @"12X", Fonts.Arial11, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p02", @"35X", Fonts.Arial11, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p02", @"10X", Fonts.Arial11, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p02", @"13X", Fonts.Arial11, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p02", @"12X", Fonts.Arial11, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p02", @"12X", Fonts.Arial11, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p02", @"12X", Fonts.Arial11, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p03", @"47Z", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The braced text has three semicolon-separated sections laid out like a .NET custom
            // numeric format, for positive, negative and zero values. The zero section is a single
            // space, so a zero amount would print blank rather than as 0.00.
            Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf(@"p03", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Tag p04 repeats p03 entry for entry and changes only the two text colours from black
            // to blue. An edit to p03's formats has to be copied here to keep the two rows alike.
            Rtf(@"p04", @"47Z", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            Rtf(@"p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Blue, KnownColor.Blue, KnownColor.White);
            #endregion

            #region Body Layout

            // Margins and scale are set after all the styles and before any row or border layout.
            // Skala gets the same value, 100, for both of its arguments.
            MarginesInit(3, 5, 5, 2);

            Skala(100, 100);
           
            #endregion

            #region Columns Layout

            // Rows p01 to p04 all use Courier New 12 in black. They differ only in the second
            // argument (2, 1, 4 and 4) and, for p04, in the fifth and sixth arguments, which are 3
            // instead of 2.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            
            #endregion

            #region Borders Layout

            // Every tag gets the same top and bottom border over the same 0 to 6 range.
            // BottomBorder takes one more argument than TopBorder, and it is 0 in every call.
            TopBorder("p01", 0, 6, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 6, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 6, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 6, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 6, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 6, 0, 2, 0, KnownColor.Black);
            TopBorder("p04", 0, 6, 0, 2, KnownColor.Black);
            BottomBorder("p04", 0, 6, 0, 2, 0, KnownColor.Black);
            
            #endregion
        }
    }
}
