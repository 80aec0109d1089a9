/*
 * Lays out one report by making a fixed sequence of calls to methods from ReportBase, keyed by
 * short row names, inside a single Init override. First come Rtf calls, one per entry, each giving
 * a row key, a format string, a font, an Alignment cast from an integer, a flag and three colours.
 * Calls that share a key sit next to each other. After them come page-level calls for margins and
 * scale, then per-row settings: first-column separators, FormatRow values, and top and bottom
 * borders. The method reads no fields and computes nothing, so the called methods define what
 * every argument means.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class EWIDENCJAST : ReportBase
    {
        /// <summary>
        /// Takes no input and returns nothing; its whole effect is the calls below, in this order.
        /// Every key passed to the later setting calls also appears in an Rtf call earlier on, so
        /// every row is defined before any setting names it.
        /// </summary>
        public override void Init()
        {
            // Each x row gets three calls with the format strings 37X, 5X and 34X, in that order,
            // all in CourierNew10 and DarkSlateGray. Between x00 and x04 only the Alignment values
            // and the flag change. x00 uses 16 for all three calls.
            Rtf("x00", @"37X", Fonts.CourierNew10, (Alignment)16, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", @"5X", Fonts.CourierNew10, (Alignment)16, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", @"34X", Fonts.CourierNew10, (Alignment)16, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 uses Alignment 32 for all three calls. Of the x rows, only x01 later gets
            // FormatRow together with both a top and a bottom border.
            Rtf("x01", @"37X", Fonts.CourierNew10, (Alignment)32, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", @"5X", Fonts.CourierNew10, (Alignment)32, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", @"34X", Fonts.CourierNew10, (Alignment)32, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes the alignments: 64, then 32, then 16, so its first and last calls are the
            // reverse of each other.
            Rtf("x02", @"37X", Fonts.CourierNew10, (Alignment)64, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", @"5X", Fonts.CourierNew10, (Alignment)32, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", @"34X", Fonts.CourierNew10, (Alignment)16, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 uses 64, 32 and 64, so its outer two calls match and only the middle one
            // differs.
            Rtf("x03", @"37X", Fonts.CourierNew10, (Alignment)64, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", @"5X", Fonts.CourierNew10, (Alignment)32, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", @"34X", Fonts.CourierNew10, (Alignment)64, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row whose flag is false on every call. It is also the only x row
            // later given SeparatorBeforeFirstColumn.
            Rtf("x04", @"37X", Fonts.CourierNew10, (Alignment)64, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", @"5X", Fonts.CourierNew10, (Alignment)16, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", @"34X", Fonts.CourierNew10, (Alignment)16, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p00 to p03 share one pattern of seven calls: 13X, 13X, 12X, 14X, 15X, 13X, 15X, with
            // Alignment 16, then 0, then 32 for the remaining five. p00 sets the flag true on all
            // seven calls.
            Rtf("p00", @"13X", Fonts.Arial8, (Alignment)16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", @"13X", Fonts.Arial8, (Alignment)0, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", @"12X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", @"14X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", @"15X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", @"13X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", @"15X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01, p02 and p03 repeat p00 except that the flag is false on the first call only.
            Rtf("p01", @"13X", Fonts.Arial8, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", @"13X", Fonts.Arial8, (Alignment)0, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", @"12X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", @"14X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", @"15X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", @"13X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", @"15X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", @"13X", Fonts.Arial8, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", @"13X", Fonts.Arial8, (Alignment)0, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", @"12X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", @"14X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", @"15X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", @"13X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", @"15X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"13X", Fonts.Arial8, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"13X", Fonts.Arial8, (Alignment)0, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"12X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"14X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"15X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"13X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"15X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 keeps seven calls but changes the layout. The first two use Arial8Bold, the
            // second and third use the codes 35Z and 121Y, and the last four take numeric formats
            // at Alignment 64. Every flag in p04 is false.
            Rtf("p04", @"13X", Fonts.Arial8Bold, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", @"35Z", Fonts.Arial8Bold, (Alignment)0, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", @"121Y", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Inside the braces the text has the three-section shape of a .NET custom numeric
            // format: positive, then negative with a leading minus, then a zero section that is a
            // single space. The same string is used in all eleven numeric calls of this method.
            Rtf("p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, (Alignment)64, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, (Alignment)64, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, (Alignment)64, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, (Alignment)64, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 pairs the first three codes of p00 (13X, 13X, 12X) with the four numeric formats
            // of p04. Its flag is false on the first two calls and true from the third call on.
            Rtf("p05", @"13X", Fonts.Arial8, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", @"13X", Fonts.Arial8, (Alignment)0, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", @"12X", Fonts.Arial8, (Alignment)32, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, (Alignment)64, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, (Alignment)64, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, (Alignment)64, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, (Alignment)64, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p06 follows the p00 codes except the third, which is 31Z instead of 12X. Every flag
            // in p06 is false.
            Rtf("p06", @"13X", Fonts.Arial8, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", @"13X", Fonts.Arial8, (Alignment)0, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", @"31Z", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", @"14X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", @"15X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", @"13X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", @"15X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p07 repeats the p00 codes and alignments with every flag false. It is the only row
            // whose seven calls all pass DarkMagenta as the first two colours.
            Rtf("p07", @"13X", Fonts.Arial8, (Alignment)16, false, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
            Rtf("p07", @"13X", Fonts.Arial8, (Alignment)0, false, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
            Rtf("p07", @"12X", Fonts.Arial8, (Alignment)32, false, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
            Rtf("p07", @"14X", Fonts.Arial8, (Alignment)32, false, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
            Rtf("p07", @"15X", Fonts.Arial8, (Alignment)32, false, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
            Rtf("p07", @"13X", Fonts.Arial8, (Alignment)32, false, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
            Rtf("p07", @"15X", Fonts.Arial8, (Alignment)32, false, KnownColor.DarkMagenta, KnownColor.DarkMagenta, KnownColor.White);
            // p08 changes the middle columns: the third call is 15X at Alignment 16 instead of 12X
            // at 32. In every call of this method the first two colours are equal and the third is
            // White.
            Rtf("p08", @"13X", Fonts.Arial8, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", @"13X", Fonts.Arial8, (Alignment)0, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", @"15X", Fonts.Arial8, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This fourth p08 call is the only one in the method that uses DarkGreen.
            Rtf("p08", @"21X", Fonts.Arial8, (Alignment)16, false, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p08", @"15X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", @"13X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p08", @"15X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p10 repeats p07's codes, alignments and all-false flags, but in Black.
            Rtf("p10", @"13X", Fonts.Arial8, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", @"13X", Fonts.Arial8, (Alignment)0, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", @"12X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", @"14X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", @"15X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", @"13X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p10", @"15X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p11 mixes four text codes (30Z, 27Z, 22Y, 31Z) with three numeric formats, one fewer
            // numeric call than p04 and p05. Its first and fourth calls both use Alignment 16.
            Rtf("p11", @"30Z", Fonts.Arial8, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", @"27Z", Fonts.Arial8, (Alignment)0, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", @"22Y", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", @"31Z", Fonts.Arial8, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These three numeric calls end p11. They use the same format string, font and
            // alignment as the numeric calls in p04 and p05.
            Rtf("p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, (Alignment)64, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, (Alignment)64, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", @"{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial8, (Alignment)64, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e01 and e02 share the codes 17X, 13X, 16X, 17X, 17X, 16X, 15X and the same
            // alignments. They differ only in font, Arial8Bold for e01 and Arial8 for e02.
            Rtf("e01", @"17X", Fonts.Arial8Bold, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", @"13X", Fonts.Arial8Bold, (Alignment)0, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", @"16X", Fonts.Arial8Bold, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", @"17X", Fonts.Arial8Bold, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", @"17X", Fonts.Arial8Bold, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", @"16X", Fonts.Arial8Bold, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", @"15X", Fonts.Arial8Bold, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", @"17X", Fonts.Arial8, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", @"13X", Fonts.Arial8, (Alignment)0, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", @"16X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", @"17X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", @"17X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", @"16X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", @"15X", Fonts.Arial8, (Alignment)32, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // f00 and f01 are the only rows with two calls, and both start with 13X at Alignment
            // 16 with the flag true. f00's second call is 77X with the flag true.
            Rtf("f00", @"13X", Fonts.Arial8, (Alignment)16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("f00", @"77X", Fonts.Arial8, (Alignment)16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // f01 changes only its second call against f00, to 77Y with the flag false.
            Rtf("f01", @"13X", Fonts.Arial8, (Alignment)16, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("f01", @"77Y", Fonts.Arial8, (Alignment)16, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The page-level calls come after the last Rtf call and before any per-row setting.
            MarginesInit(0, 5, 0, 2);
            Skala(100, 100);
            // x04 is the only x row passed to SeparatorBeforeFirstColumn; x00 to x03 are left out.
            SeparatorBeforeFirstColumn("x04", false);
            // FormatRow for x01 to x04 passes CourierNew10 and DarkSlateGray, the same font and
            // colour as their Rtf calls. x00 gets no FormatRow, separator or border call in this
            // method.
            FormatRow(@"x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The x01 border pair uses 3 as the second argument for both top and bottom. x04 later
            // gets only a bottom border with the same arguments as x01's.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get FormatRow with zeros except the third integer, 5, which every x
            // row's FormatRow shares.
            FormatRow(@"x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow(@"x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow(@"x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // SeparatorBeforeFirstColumn with false goes to p04 through p11 and to e01, e02 and
            // f01. p00 to p03 and f00 are not passed to it.
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p05", false);
            SeparatorBeforeFirstColumn("p06", false);
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p08", false);
            SeparatorBeforeFirstColumn("p10", false);
            SeparatorBeforeFirstColumn("p11", false);
            SeparatorBeforeFirstColumn("e01", false);
            SeparatorBeforeFirstColumn("e02", false);
            SeparatorBeforeFirstColumn("f01", false);
            // FormatRow for the p and e rows passes CourierNew12 and Black, while their Rtf calls
            // use Arial8 fonts. The first integer is 0, 1, 2 or 4. The last two integers are 3 for
            // p01 and p02 and 2 for every other p row and the e rows. p00 gets no FormatRow.
            FormatRow(@"p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow(@"p02", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow(@"p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow(@"p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow(@"p04", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow(@"p05", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow(@"p06", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p07 and e02 are the only p or e rows whose first FormatRow integer is 4.
            FormatRow(@"p07", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow(@"p08", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow(@"p10", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow(@"p11", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow(@"e01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow(@"e02", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // The border calls for the e, p and f rows all pass Black. The fourth argument is 3
            // for e01, e02, p01, p02 and f01, 1 for p10, and 2 for the other rows.
            TopBorder("e01", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("e01", 0, 0, 1, 3, 0, KnownColor.Black);
            // e02's top and bottom borders both use 7 as the second argument, where e01 uses 0 for
            // both.
            TopBorder("e02", 0, 7, 1, 3, KnownColor.Black);
            BottomBorder("e02", 0, 7, 1, 3, 0, KnownColor.Black);
            TopBorder("p01", 0, 7, 1, 3, KnownColor.Black);
            BottomBorder("p01", 0, 7, 1, 3, 0, KnownColor.Black);
            TopBorder("p02", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("p02", 0, 0, 1, 3, 0, KnownColor.Black);
            // p03, p04, p10 and p11 pass different second arguments to their top and bottom
            // borders. p03 uses 0 on top and 7 below; p04, p10 and p11 use 7 on top and 0 below.
            // Every other row uses the same value for both.
            TopBorder("p03", 0, 0, 1, 2, KnownColor.Black);
            BottomBorder("p03", 0, 7, 1, 2, 0, KnownColor.Black);
            TopBorder("p04", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("p04", 0, 0, 1, 2, 0, KnownColor.Black);
            TopBorder("p05", 0, 0, 1, 2, KnownColor.Black);
            BottomBorder("p05", 0, 0, 1, 2, 0, KnownColor.Black);
            TopBorder("p06", 0, 0, 1, 2, KnownColor.Black);
            BottomBorder("p06", 0, 0, 1, 2, 0, KnownColor.Black);
            // p08's border pair is issued before p07's, the only place where the p row settings
            // leave key order.
            TopBorder("p08", 0, 0, 1, 2, KnownColor.Black);
            BottomBorder("p08", 0, 0, 1, 2, 0, KnownColor.Black);
            TopBorder("p07", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("p07", 0, 7, 1, 2, 0, KnownColor.Black);
            // p10 is the only row whose border calls pass 0 as the third argument and 1 as the
            // fourth.
            TopBorder("p10", 0, 7, 0, 1, KnownColor.Black);
            BottomBorder("p10", 0, 0, 0, 1, 0, KnownColor.Black);
            TopBorder("p11", 0, 7, 1, 2, KnownColor.Black);
            BottomBorder("p11", 0, 0, 1, 2, 0, KnownColor.Black);
            // f01's FormatRow comes last among the FormatRow calls, with the same integers as
            // e01's, followed by its own border pair. f00 gets no settings after its Rtf calls.
            FormatRow(@"f01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("f01", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("f01", 0, 0, 1, 3, 0, KnownColor.Black);
        }
    }
}
