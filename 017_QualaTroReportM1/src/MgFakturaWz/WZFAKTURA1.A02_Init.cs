/*
 * Sets up the layout of the WZFAKTURA1 report on top of ReportBase. A02 passes an eight-entry
 * object array to Tabl and keeps the result in the tp field. Init first registers an ordered run
 * of cells for each row key through Rtf. Each cell gets a short code such as 21X or a numeric
 * format pattern, a font, an alignment, a flag and three colours. Init then sets margins, row
 * formatting, separators and borders for those same keys. Keys that differ only in case, such as
 * p00 and P00, are passed as separate string literals.
 */
namespace QualaTro.Report.M1.MgFakturaWz
{
    using QualaTro.Algor;
    using System.Drawing;

    public partial class WZFAKTURA1 : ReportBase
    {
        /// <summary>
        /// A02 only builds the tp value, and nothing in Init reads tp, so running A02 before or
        /// after Init does not change the calls made here.
        /// </summary>
        public void A02()
        {
            // The array holds eight entries: positions four, six and eight hold 1, 2 and 3, and
            // every other position holds -1. Eight matches the number of Rtf calls each p row key
            // gets below.
            this.tp = this.Tabl(new object[] { -1, -1, -1, 1, -1, 2, -1, 3 });
        }

        /// <summary>
        /// Inicjowanie raportu.
        /// </summary>
        public override void Init()
        {
            // v01 gets a single cell, the only one here set in Verdana 9 bold underline; like
            // every v and q row it passes false for the flag and black, black and white for the
            // colours.
            this.Rtf("v01", "21X", Fonts.Verdana9BoldUnderline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // v02 gets three cells in the order of these calls: plain Verdana 8, then bold Verdana
            // 8, then Verdana 9, each with its own code.
            this.Rtf("v02", "15X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("v02", "32X", Fonts.Verdana8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("v02", "33X", Fonts.Verdana9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // q02 gets two identical calls and q03 three, so each of those rows repeats the same
            // code, font and right alignment.
            this.Rtf("q02", "46X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("q02", "46X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("q03", "31X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("q03", "31X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("q03", "31X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // q04 gets four identical right-aligned 23X cells, the last of the Verdana 8 q rows.
            this.Rtf("q04", "23X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("q04", "23X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("q04", "23X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("q04", "23X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // q05 moves to Verdana 11 with a narrower 16X first cell and a bold second cell; q06
            // below moves to Verdana 9 with LeftRight and CenterLeftRight alignments.
            this.Rtf("q05", "16X", Fonts.Verdana11, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("q05", "23X", Fonts.Verdana11Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("q05", "23X", Fonts.Verdana11, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("q05", "23X", Fonts.Verdana11, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("q06", "30X", Fonts.Verdana9, Alignment.LeftRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("q06", "30X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("q06", "26X", Fonts.Verdana9, Alignment.CenterLeftRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);



            // Every p, P, r and R row except p04 passes true for the flag. p00 gets eight red,
            // right-aligned Verdana 8 cells in the code order 2X, 17X, 12X, 29X, 3X, 7X, 8X, 9X.
            this.Rtf("p00", "2X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "17X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "12X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "29X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "3X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "8X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("p00", "9X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // P00 repeats p00 call for call, so a change to one of these lists is not carried over
            // to the other.
            this.Rtf("P00", "2X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "17X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "12X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "29X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "3X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "8X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("P00", "9X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p01 uses the same eight codes as p00 but in black, and it is the row that gets the
            // top border in the formatting section.
            this.Rtf("p01", "2X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "17X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "12X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "29X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "3X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "7X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "8X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // r00 and R00 each register one centred red cell with code 25Y, one of the few codes
            // here that ends in Y rather than X.
            this.Rtf("r00", "25Y", Fonts.Verdana8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            this.Rtf("R00", "25Y", Fonts.Verdana8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            
            // p02 keeps eight black right-aligned cells but changes several codes compared with
            // p01: 18X replaces 17X, 31X replaces 29X, and 9X, 10X, 11X replace 7X, 8X, 9X.
            this.Rtf("p02", "2X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "18X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "12X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "31X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "3X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "9X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "10X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "11X", Fonts.Verdana8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // p03 and P03 centre their first five cells and use Y codes in the second and fourth
            // positions; their last three positions carry numeric format patterns instead of
            // codes.
            this.Rtf("p03", "2X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "18Y", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "12X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "31Y", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "3X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In .NET custom numeric format syntax this prints at least one integer digit and four
            // fixed decimals, with a fifth only when it is non-zero, so 2.5 gives 2.5000 and
            // 2.12345 gives 2.12345.
            this.Rtf("p03", "###########0.0000#", Fonts.Verdana8, Alignment.CenterLeftRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Same syntax with two fixed decimals and an optional third, so 7 prints as 7.00 and
            // 7.125 as 7.125.
            this.Rtf("p03", "#########0.00#", Fonts.Verdana8, Alignment.CenterLeftRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The text inside the braces follows .NET custom numeric format syntax. Semicolons
            // split it into positive, negative and zero sections, and the spaces are literal
            // separators between digit groups, so 1234567.5 prints as 1 234 567.50. A zero section
            // of a lone # prints zero as an empty string. This is the only p03 cell set in Arial
            // 8.
            this.Rtf("p03", "{##### ### ##0.00;-##### ### ##0.00;#}", Fonts.Arial8, Alignment.CenterLeftRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P03 repeats p03 call for call; in the formatting section it differs only by passing
            // 0 instead of 1 as the second FormatRow argument.
            this.Rtf("P03", "2X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "18Y", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "12X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "31Y", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "3X", Fonts.Verdana8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "###########0.0000#", Fonts.Verdana8, Alignment.CenterLeftRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "#########0.00#", Fonts.Verdana8, Alignment.CenterLeftRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("P03", "{##### ### ##0.00;-##### ### ##0.00;#}", Fonts.Arial8, Alignment.CenterLeftRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Unlike the other p rows, p04 passes false for the flag and switches to bold from the
            // fourth cell on; it is the only p row with a left-aligned cell, the third.
            this.Rtf("p04", "2X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "17X", Fonts.Verdana8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "11X", Fonts.Verdana8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "31X", Fonts.Verdana8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "3X", Fonts.Verdana8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the four-decimal pattern from p03 in bold; the seventh position holds a
            // plain 10X code in place of the two-decimal pattern.
            this.Rtf("p04", "###########0.0000#", Fonts.Verdana8Bold, Alignment.CenterLeftRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "10X", Fonts.Verdana8Bold, Alignment.CenterLeftRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is a bold Arial 8 counterpart of the grouped pattern from p03, with the same
            // positive, negative and zero sections.
            this.Rtf("p04", "{##### ### ##0.00;-###### ### ##0.00;#}", Fonts.Arial8Bold, Alignment.CenterLeftRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            #region Marginesy i formatki

            // MarginesInit runs after every cell definition and before any row formatting.
            this.MarginesInit(2, 0, 0, 2);


            // The v and q rows, and later p04, each get SeparatorBeforeFirstColumn with false
            // before FormatRow. p01, p02, p03 and P03 get no such call, and p00, P00, r00 and R00
            // get no formatting calls in this method.
            this.SeparatorBeforeFirstColumn("v01", false);
            // v01 is the only row whose fourth FormatRow argument is non-zero (80). Every v and q
            // row passes 2 as the fifth argument where the p rows pass 0, and all rows use Courier
            // New 12 in black.
            this.FormatRow("v01", 1, 0, 80, 0, 2, Fonts.CourierNew12, KnownColor.Black);


            this.SeparatorBeforeFirstColumn("v02", false);
            this.FormatRow("v02", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);

            this.SeparatorBeforeFirstColumn("q02", false);
            this.FormatRow("q02", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);

            this.SeparatorBeforeFirstColumn("q03", false);
            this.FormatRow("q03", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);

            this.SeparatorBeforeFirstColumn("q04", false);
            this.FormatRow("q04", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);

            this.SeparatorBeforeFirstColumn("q05", false);
            this.FormatRow("q05", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);

            this.SeparatorBeforeFirstColumn("q06", false);
            this.FormatRow("q06", 1, 0, 0, 0, 2, Fonts.CourierNew12, KnownColor.Black);

            // p01 is the only row that passes 2 as the second argument; P03 passes 0 and the
            // others pass 1.
            this.FormatRow("p01", 2, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // This is the only top border in the method. Its 8 equals the number of cells
            // registered for p01, and p02, p03 and P03 start their BottomBorder calls with the
            // same 0, 8, 1.
            this.TopBorder("p01", 0, 8, 1, 0, KnownColor.Black);

            this.FormatRow("p02", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.BottomBorder("p02", 0, 8, 1, 0, 0, KnownColor.Black);

            this.FormatRow("p03", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.BottomBorder("p03", 0, 8, 1, 0, 0, KnownColor.Black);

            this.FormatRow("P03", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.BottomBorder("P03", 0, 8, 1, 0, 0, KnownColor.Black);
            
            this.SeparatorBeforeFirstColumn("p04", false);
            this.FormatRow("p04", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // p04's bottom border passes 3 in the first and fourth positions where the other rows
            // pass 0, and it is the last layout call Init makes.
            this.BottomBorder("p04", 3, 8, 1, 3, 0, KnownColor.Black);




            #endregion

        }
        
    }
}
