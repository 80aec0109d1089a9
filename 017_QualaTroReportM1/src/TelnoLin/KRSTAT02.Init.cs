/*
 * Registers the cell and row layout definitions for the KRSTAT02 report, keyed by short strings.
 * Each Rtf call pairs a key with one cell description: format text, font, alignment, a true/false
 * flag and three colours. Calls that share a key follow one another, one call per cell named in
 * the trailing comments, beginning with a centred label cell. The header keys are p00 to p02 and
 * the data keys are d00 to d06. After the cell definitions the method makes three page-level
 * calls. It then sets separators, FormatRow values and borders for p01, p02 and d01 to d06, using
 * the same keys.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class KRSTAT02 : ReportBase
    {
        /// <summary>
        /// Definiuje cechy wydruków
        /// </summary>
        public override void Init()
        {

            //formaty komunikatów
            this.Rtf("p00", "107X", Fonts.Tahoma10Bold, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);     //tytuł
            // p01 and p02 are the only header keys that get SeparatorBeforeFirstColumn, FormatRow
            // and border settings at the end of the method. p01 uses the larger bold Tahoma font
            // aligned bottom-right. p00 above is the only header key with red in its first two
            // colour arguments.
            this.Rtf("p01", "86X", Fonts.Tahoma12Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //nagłówek kolumn
            // p02 keeps p01's colours and false flag but uses a smaller regular font and centred
            // alignment. The two header keys therefore differ only in format text, font and
            // alignment.
            this.Rtf("p02", "36X", Fonts.Tahoma9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //nagłówek kolumn

            //formaty danych statystycznych
            //PODREGION
            //duze nr
            this.Rtf("d00", "17X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 17
            // From here on, every call in a data group after its first is a right-aligned value
            // cell. In d00 the digits in the format text match the trailing comment's cell number
            // on most lines. Every call passes true as the flag and red for the first two colours,
            // and no other d key uses red.
            this.Rtf("d00", "9X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 9
            this.Rtf("d00", "10X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 10
            this.Rtf("d00", "9X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 9
            this.Rtf("d00", "9X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 9
            this.Rtf("d00", "10X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 10
            this.Rtf("d00", "10X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 10
            this.Rtf("d00", "8X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 8
            this.Rtf("d00", "10X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 10
            this.Rtf("d00", "10X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 10
            this.Rtf("d00", "8X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 8
            this.Rtf("d00", "10X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 10
            this.Rtf("d00", "9X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 9
            this.Rtf("d00", "8X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 8
            this.Rtf("d00", "", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 12
            this.Rtf("d00", "7X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 7
            this.Rtf("d00", "8X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 8
            this.Rtf("d00", "", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 12
            // d00 ends after 19 calls: one label cell and 18 value cells. The calls carry no
            // index, so cells under a key are told apart only by the order in which they are made.
            this.Rtf("d00", "7X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Red, KnownColor.Red, KnownColor.White);   //komórka 7
            //bold
            this.Rtf("d01", "17X", Fonts.Tahoma8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 17
            // In d01 the flag follows a fixed rhythm. It is true on the label cell and then on
            // every third cell, at positions 4, 7, 10, 13, 16 and 19 of 19, so the 18 value cells
            // form six runs of three, each closed by a true. d05 and d06 repeat this rhythm, so
            // inserting or removing a call in any of them moves every later true by one place.
            this.Rtf("d01", "9X", Fonts.Tahoma10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d01", "10X", Fonts.Tahoma10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d01", "9X", Fonts.Tahoma10Bold, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d01", "9X", Fonts.Tahoma10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d01", "10X", Fonts.Tahoma10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d01", "10X", Fonts.Tahoma10Bold, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d01", "8X", Fonts.Tahoma10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d01", "10X", Fonts.Tahoma10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d01", "10X", Fonts.Tahoma10Bold, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d01", "8X", Fonts.Tahoma10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d01", "10X", Fonts.Tahoma10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d01", "9X", Fonts.Tahoma10Bold, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            // The last six d01 cells drop from Tahoma10Bold to Tahoma8Bold, the label's font. They
            // include the two 1X entries, each placed between a 7X and a 6X cell.
            this.Rtf("d01", "7X", Fonts.Tahoma8Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 7
            this.Rtf("d01", "1X", Fonts.Tahoma8Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 1
            this.Rtf("d01", "6X", Fonts.Tahoma8Bold, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 6
            this.Rtf("d01", "7X", Fonts.Tahoma8Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 7
            this.Rtf("d01", "1X", Fonts.Tahoma8Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 1
            this.Rtf("d01", "6X", Fonts.Tahoma8Bold, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 6
            //normal
            this.Rtf("d02", "17X", Fonts.Tahoma8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 17
            // d02 uses the same format texts in the same order as d01, but with regular Tahoma8
            // throughout. It passes true on every cell except the two 1X entries, so it does not
            // follow d01's three-cell rhythm.
            this.Rtf("d02", "9X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d02", "10X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d02", "9X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d02", "9X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d02", "10X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d02", "10X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d02", "8X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d02", "10X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d02", "10X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d02", "8X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d02", "10X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d02", "9X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d02", "7X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 7
            // This 1X cell and the one three lines down are the only calls in d02 with a false
            // flag.
            this.Rtf("d02", "1X", Fonts.Tahoma8, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 1
            this.Rtf("d02", "6X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 6
            this.Rtf("d02", "7X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 7
            this.Rtf("d02", "1X", Fonts.Tahoma8, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 1
            this.Rtf("d02", "6X", Fonts.Tahoma8, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 6

            //FIRMA
            //duze nr
            this.Rtf("d03", "17X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 17
            // d03 switches from the fixed-width texts to numeric patterns. The text inside the
            // braces has three semicolon-separated sections, the positive;negative;zero layout of
            // .NET custom numeric formats. Digits are set in space-separated groups of three and
            // the negative section prints a leading minus. The zero section is a single space, so
            // a zero amount shows as blank if the pattern is applied that way. The first 11 value
            // cells of d03, and of d04, all share this pattern.
            this.Rtf("d03", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d03", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d03", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d03", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d03", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d03", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d03", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d03", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d03", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d03", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d03", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            // The tail of d03 mixes two-decimal patterns with two 1X cells, in the order decimal,
            // 1X, decimal, decimal, 1X, decimal. Traced as a .NET custom format, 3.14159 prints as
            // 3.14 and -2.5 prints as "- 2.50", because the negative section supplies its own
            // minus and space. 0 prints as a single space, and so does a value like 0.001 that
            // rounds to zero under the first section.
            this.Rtf("d03", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 12
            // This 1X cell uses Arial10, while the 1X cell three lines down uses Tahoma10. These
            // two are the only calls in d03 with a false flag.
            this.Rtf("d03", "1X", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//komórka 7
            this.Rtf("d03", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d03", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 12
            this.Rtf("d03", "1X", Fonts.Tahoma10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//komórka 7
            this.Rtf("d03", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            //bold
            this.Rtf("d04", "17X", Fonts.Tahoma8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 17
            // d04 repeats d03's format texts, fonts, flags and colours cell for cell. The only
            // difference is the label cell's font, Tahoma8Bold instead of Tahoma10. A change to a
            // d03 value cell leaves d04 as it is unless it is copied here too.
            this.Rtf("d04", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d04", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d04", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d04", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d04", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d04", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d04", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d04", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d04", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d04", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d04", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d04", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 12
            this.Rtf("d04", "1X", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//komórka 7
            this.Rtf("d04", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d04", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 12
            this.Rtf("d04", "1X", Fonts.Tahoma10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//komórka 7
            this.Rtf("d04", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            //normal
            this.Rtf("d05", "17X", Fonts.Tahoma8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 17
            // d05 brings back d01's three-cell rhythm of the flag. In each of the first three runs
            // the outer cells use the short { ###;- ###; } pattern and the middle cell uses the
            // long grouped pattern. Under .NET custom format rules the short pattern prints 42 as
            // " 42" with its literal leading space, prints -42 as "- 42" and prints 0 as blank. It
            // does not group digits, so 1234 becomes " 1234".
            this.Rtf("d05", "{ ###;- ###; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d05", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d05", "{ ###;- ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d05", "{ ###;- ###; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d05", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d05", "{ ###;- ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d05", "{ ###;- ###; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d05", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d05", "{ ###;- ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d05", "{ ###;- ###; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d05", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            // This cell closes the fourth run, whose first two cells are short then long like the
            // runs before it. Unlike the decimal cells after it, its positive section starts with
            // a space, so 1.5 would print as " 1.50" here but as "1.50" in the neighbouring
            // pattern.
            this.Rtf("d05", "{ ##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 12
            this.Rtf("d05", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//komórka 7
            // The last six d05 cells repeat d03's tail: decimal, 1X, decimal, twice. Here the true
            // flags split them into the fifth and sixth runs.
            this.Rtf("d05", "1X", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//komórka 8
            this.Rtf("d05", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d05", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 12
            this.Rtf("d05", "1X", Fonts.Tahoma10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//komórka 7
            this.Rtf("d05", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            //suma
            //bold
            this.Rtf("d06", "17X", Fonts.Tahoma8Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 17
            // d06 matches d05 cell for cell in format text, flag, alignment and label font, and
            // differs only in value-cell fonts. Bold is used on the four long grouped cells, the
            // two short cells of the first run, both 1X cells and the final decimal cell. The
            // remaining short and decimal cells stay at regular Arial10.
            this.Rtf("d06", "{ ###;- ###; }", Fonts.Arial10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d06", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d06", "{ ###;- ###; }", Fonts.Arial10Bold, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d06", "{ ###;- ###; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 9
            this.Rtf("d06", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d06", "{ ###;- ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d06", "{ ###;- ###; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d06", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d06", "{ ###;- ###; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d06", "{ ###;- ###; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d06", "{## ### ### ###;-## ### ### ###; }", Fonts.Arial10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 10
            this.Rtf("d06", "{ ##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 12
            this.Rtf("d06", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//komórka 7
            this.Rtf("d06", "1X", Fonts.Arial10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//komórka 8
            this.Rtf("d06", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8
            this.Rtf("d06", "{##0.00;- ##0.00; }", Fonts.Arial10, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 12
            // This is the second of d06's two 1X cells. It uses Tahoma10Bold where the first 1X
            // cell uses Arial10Bold, matching the Tahoma10 used in the same place by d03, d04 and
            // d05.
            this.Rtf("d06", "1X", Fonts.Tahoma10Bold, Alignment.BottomRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);//komórka 7
            this.Rtf("d06", "{##0.00;- ##0.00; }", Fonts.Arial10Bold, Alignment.BottomRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);   //komórka 8




            // Rozmiar, Orientacja and Skala take no key, unlike every other call in this method,
            // so they are not tied to any one cell or row definition. Rozmiar gets 0 for both
            // arguments and Skala gets 100 for both.
            this.Rozmiar(0, 0);
            this.Orientacja(true);    //horyzontalnie;ustawienia funkcji Rozmiar i Skala przeskalowuja
            this.Skala(100, 100);    //normowo

            //formaty komunikatów
            // format nagłówka kolumn tabel
            this.SeparatorBeforeFirstColumn("p01", false);
            // The two header keys receive the same false argument. p00 has no separator, row or
            // border settings anywhere in this method.
            this.SeparatorBeforeFirstColumn("p02", false);
            // The header keys pass zero for all five numeric FormatRow arguments. The data keys
            // below pass 2 or 4 first, followed by 0, 0, 6, 6. Every FormatRow call in the method
            // uses CourierNew12 and Black.
            this.FormatRow("p01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // The header borders pass 0, 1, 1, 0 to TopBorder and 0, 1, 0, 0, 0 to BottomBorder,
            // and p02 repeats both exactly. The data keys below pass 19 as the second numeric
            // argument where the headers pass 1.
            this.TopBorder("p01", 0, 1, 1, 0, KnownColor.Black);
            this.BottomBorder("p01", 0, 1, 0, 0, 0, KnownColor.Black);
            this.FormatRow("p02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p02", 0, 1, 1, 0, KnownColor.Black);
            this.BottomBorder("p02", 0, 1, 0, 0, 0, KnownColor.Black);

            //formaty danych statystycznych
            // PODREGION
            // duze nr
            this.FormatRow("d01", 2, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            // Top and bottom borders for all data keys share 19, 1 and 6 after the leading value,
            // and BottomBorder adds a trailing 0. The leading value is 0 in every border call
            // except d02's TopBorder.
            this.TopBorder("d01", 0, 19, 1, 6, KnownColor.Black);
            this.BottomBorder("d01", 0, 19, 1, 6, 0, KnownColor.Black);
            this.FormatRow("d02", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            // d02's TopBorder starts with 1 instead of the 0 used by d01 and by d03 to d06.
            this.TopBorder("d02", 1, 19, 1, 6, KnownColor.Black);
            this.BottomBorder("d02", 0, 19, 1, 6, 0, KnownColor.Black);

            //FIRMA
            //duze nr
            this.FormatRow("d03", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("d03", 0, 19, 1, 6, KnownColor.Black);
            this.BottomBorder("d03", 0, 19, 1, 6, 0, KnownColor.Black);
            this.FormatRow("d04", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("d04", 0, 19, 1, 6, KnownColor.Black);
            this.BottomBorder("d04", 0, 19, 1, 6, 0, KnownColor.Black);
            this.FormatRow("d05", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("d05", 0, 19, 1, 6, KnownColor.Black);
            this.BottomBorder("d05", 0, 19, 1, 6, 0, KnownColor.Black);
            this.FormatRow("d06", 4, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("d06", 0, 19, 1, 6, KnownColor.Black);
            // Init returns nothing, and every argument in it is a literal or a Fonts, Alignment or
            // KnownColor member. Nothing passed here depends on report data or on earlier results.
            this.BottomBorder("d06", 0, 19, 1, 6, 0, KnownColor.Black);



        }
    }
}
