/*
 * Sets up the appearance of the PRO00ZAM report. It issues a long run of Rtf calls, each giving a
 * short key, a text pattern, a font, an alignment, a boolean and three colours. It then issues
 * row-level calls (Rozmiar, SeparatorBeforeFirstColumn, FormatRow, TopBorder, BottomBorder) on
 * those same keys. Calls sharing a key sit together in a fixed order. Every key named by a
 * row-level call already has Rtf entries above. Keys ending in 00 (n00, m00, p00, P00) are the
 * only ones drawn in red, and the only ones with Rtf entries that get no row-level call.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ProdukcjaRap
{
    public partial class PRO00ZAM : ReportBase
    {

        /// <summary>
        /// Takes no input and returns nothing. Every argument below is a literal or a constant
        /// expression, so each call of this method issues exactly the same sequence of
        /// registrations. Calling it twice would issue every call twice.
        /// </summary>
        public override void Init()
        {
            // v01 is the only key with a single Rtf entry and the only one using Tahoma10Bold with
            // Middle alignment. Its FormatRow call below is also the only one with a non-zero
            // fourth argument.
            Rtf("v01", "21X", Algor.Fonts.Tahoma10Bold, Algor.Alignment.Middle, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // n00 registers three red entries with patterns 11X, 50X and 24X. Every black n key
            // uses 55X for its middle entry instead of 50X, so this set is not a plain recolouring
            // of n01.
            Rtf("n00", "11X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("n00", "50X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("n00", "24X", Algor.Fonts.Verdana9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // n01 through n07 each register 11X, 55X and 24X in that order, with the boolean
            // false, true, true and alignment Right, Right, Center. Only the fonts vary between
            // them. n01, n02 and n03 are identical argument for argument.
            Rtf("n01", "11X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n01", "55X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n01", "24X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n02", "11X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n02", "55X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n02", "24X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n03", "11X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n03", "55X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n03", "24X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // n04 matches n01 except that its third entry uses Verdana8 instead of Verdana9Bold.
            Rtf("n04", "11X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n04", "55X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n04", "24X", Algor.Fonts.Verdana8, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // n05 and n06 switch the first entry from Verdana9 to Verdana9Bold, so all three of
            // their entries are bold. The two keys are otherwise identical to each other.
            Rtf("n05", "11X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n05", "55X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n05", "24X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n06", "11X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n06", "55X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n06", "24X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // n07 keeps the same patterns, alignments and booleans as the other n keys but uses
            // Verdana4Bold for all three entries.
            Rtf("n07", "11X", Algor.Fonts.Verdana4Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n07", "55X", Algor.Fonts.Verdana4Bold, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("n07", "24X", Algor.Fonts.Verdana4Bold, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // m00 has six red, right-aligned entries: 15X, 12X, 13X, 20X, 16X, 14X. Its boolean
            // alternates false, true, false, true, false, true. The black m keys pass false
            // throughout and use a different pattern list, so m00 is not a red copy of them.
            Rtf("m00", "15X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("m00", "12X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("m00", "13X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("m00", "20X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("m00", "16X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("m00", "14X", Algor.Fonts.Verdana9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // m01 lists 15X, 12X, 16X, 14X, 16X, 14X, so the 16X/14X pair appears twice. The 15X
            // entry and both 14X entries use Verdana9Bold; the rest use Verdana9. Removing one of
            // the repeated pairs would leave m01 with fewer than the six entries every other m key
            // has.
            Rtf("m01", "15X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m01", "12X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m01", "16X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m01", "14X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m01", "16X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m01", "14X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // m02 uses the same list as m01 except that its last pattern is 15X instead of 14X.
            // All its fonts are plain Verdana9. Its fifth entry is the only centred entry among
            // all the m keys; every other m entry is right-aligned.
            Rtf("m02", "15X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m02", "12X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m02", "16X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m02", "14X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m02", "16X", Algor.Fonts.Verdana9, Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m02", "15X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // m03 otherwise mirrors m01: the 15X entry and both 14X entries are in Verdana9Bold,
            // and both 16X entries in Verdana9.
            Rtf("m03", "15X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The second entry replaces 12X with a brace-wrapped numeric pattern in Arial10Bold.
            // Its text has three semicolon-separated sections, laid out like a .NET custom numeric
            // format: one for positive values, one for negatives that writes its own leading
            // minus, and a lone space in the section used for zero. The same pattern recurs
            // throughout the p and P keys below.
            Rtf("m03", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial10Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m03", "16X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m03", "14X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m03", "16X", Algor.Fonts.Verdana9, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("m03", "14X", Algor.Fonts.Verdana9Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p21 and p22 register the same nine entries: 4X, 41X, 5X, 10X, 11X, 11X, 3X, 11X,
            // 11X. All are Arial9, centred, black, with the boolean true. The two keys differ only
            // in their FormatRow first argument below (3 - 1 versus 2 - 1).
            Rtf("p21", "4X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "41X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "5X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "10X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p21", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "4X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "41X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "5X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "10X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p22", "11X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p00 is a red nine-entry set. It starts with 2X with alignment None, 30X
            // right-aligned and 3X centred, matching the alignments of the first three entries of
            // p01 and p02. It then has six left-aligned text patterns (9X, 10X, 10X, 3X, 9X, 9X)
            // in the positions where p01 and p02 use numeric patterns.
            Rtf("p00", "2X", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "30X", Algor.Fonts.Arial9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "9X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "3X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "9X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "9X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // p01 differs from p00 and p02 in its second pattern, 30Y instead of 30X. Entries four
            // to nine use the braced numeric pattern, except the seventh, which is ###. All six of
            // those pass alignment None.
            Rtf("p01", "2X", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "30Y", Algor.Fonts.Arial9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "###", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p02 passes false for its first four entries and true for the last five, whereas p01
            // passes true throughout. Arial9Bold is used for 30X and for the numeric entries in
            // positions five, six, eight and nine. The first numeric entry and ### stay in plain
            // Arial9.
            Rtf("p02", "2X", Algor.Fonts.Arial9, Algor.Alignment.None, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "30X", Algor.Fonts.Arial9Bold, Algor.Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9, Algor.Alignment.None, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9Bold, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9Bold, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "###", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9Bold, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9Bold, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // P00 and P01 repeat p00 and p01 argument for argument, under keys that differ only in
            // the case of the first letter. The blocks are separate literals, so an edit to p00 or
            // p01 has to be copied here by hand for the sets to stay alike.
            Rtf("P00", "2X", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "30X", Algor.Fonts.Arial9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "9X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "10X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "10X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "3X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "9X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P00", "9X", Algor.Fonts.Arial9, Algor.Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("P01", "2X", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "30Y", Algor.Fonts.Arial9, Algor.Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "3X", Algor.Fonts.Arial9, Algor.Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "###", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("P01", "{###### ### ##0.00;-###### ### ##0.00; }", Algor.Fonts.Arial9, Algor.Alignment.None, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Called once with two zeros, after the last Rtf entry and before any row-level call.
            // It separates the entry registrations from the formatting that follows.
            Rozmiar(0, 0);
            // False is passed for v01 here and for m01, m02 and m03 below. No n or p key gets this
            // call.
            SeparatorBeforeFirstColumn("v01", false);
            // 77 - 1 is a constant expression and reaches FormatRow as 76. v01 and every p/P key
            // use CourierNew12, while the n and m keys use CourierNew11.
            FormatRow("v01", 1, 0, 77 - 1, 0, 2, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // Among the n keys, only n01, n02 and n05 get non-zero values. n01 and n05 share (2,
            // 0, 0, 2, 0), and both also get the same TopBorder call below. n02 takes (1, 0, 0, 0,
            // 2) and is the n key given a bottom border. n03, n04, n06 and n07 pass all zeros.
            FormatRow("n01", 2, 0, 0, 2, 0, Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            FormatRow("n02", 1, 0, 0, 0, 2, Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            FormatRow("n03", 0, 0, 0, 0, 0, Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            FormatRow("n04", 0, 0, 0, 0, 0, Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            FormatRow("n05", 2, 0, 0, 2, 0, Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            FormatRow("n06", 0, 0, 0, 0, 0, Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            FormatRow("n07", 0, 0, 0, 0, 0, Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            // 4 - 1 evaluates to 3, which equals the number of Rtf entries each n key has above,
            // so the two are worth checking together when either changes. n01 and n05 get a top
            // border, and n02 a bottom one, with the same leading numbers (0, 3, 1, 2).
            // BottomBorder takes one extra integer, passed as 0 here as in every BottomBorder call
            // in this method.
            TopBorder("n01", 0, 4 - 1, 1, 2, System.Drawing.KnownColor.Black);
            BottomBorder("n02", 0, 4 - 1, 1, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("n05", 0, 4 - 1, 1, 2, System.Drawing.KnownColor.Black);
            // m01, m02 and m03 each get separator off, FormatRow (0, 0, 0, 2, 0) with
            // CourierNew11, and TopBorder (0, 0, 1, 2). Their second border argument is 0, unlike
            // the 3 or 9 used for the n and p keys, even though each m key has six entries.
            SeparatorBeforeFirstColumn("m01", false);
            SeparatorBeforeFirstColumn("m02", false);
            SeparatorBeforeFirstColumn("m03", false);
            // For the m keys, the FormatRow and TopBorder calls alternate key by key, whereas the
            // n and p keys have all their FormatRow calls grouped before their borders.
            FormatRow("m01", 0, 0, 0, 2, 0, Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            TopBorder("m01", 0, 0, 1, 2, System.Drawing.KnownColor.Black);
            FormatRow("m02", 0, 0, 0, 2, 0, Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            TopBorder("m02", 0, 0, 1, 2, System.Drawing.KnownColor.Black);
            FormatRow("m03", 0, 0, 0, 2, 0, Algor.Fonts.CourierNew11, System.Drawing.KnownColor.Black);
            TopBorder("m03", 0, 0, 1, 2, System.Drawing.KnownColor.Black);
            // The first argument for the p keys is written as a subtraction: 2 - 1 gives 1 for
            // p01, 5 - 1 gives 4 for p02, 3 - 1 gives 2 for p21, and 2 - 1 gives 1 for p22. p01
            // and p02 end with 4, 4, while p21 and p22 end with 2, 2.
            FormatRow("p01", 2 - 1, 0, 0, 4, 4, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 5 - 1, 0, 0, 4, 4, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p21", 3 - 1, 0, 0, 2, 2, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p22", 2 - 1, 0, 0, 2, 2, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // 10 - 1 evaluates to 9, which equals the number of Rtf entries registered for each p
            // and P key. p01 and p02 take a top border with 0 in the third position and a bottom
            // border with 1 there, both with 4 in the fourth position. The values are identical
            // for the two keys.
            TopBorder("p01", 0, 10 - 1, 0, 4, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 10 - 1, 1, 4, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 10 - 1, 0, 4, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 10 - 1, 1, 4, 0, System.Drawing.KnownColor.Black);
            // p21 and p22 pass 2 for both the third and fourth integers on both top and bottom
            // borders, unlike p01 and p02, which pass 0 or 1 and then 4.
            TopBorder("p21", 0, 10 - 1, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p21", 0, 10 - 1, 2, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p22", 0, 10 - 1, 2, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p22", 0, 10 - 1, 2, 2, 0, System.Drawing.KnownColor.Black);
            // P01 copies p01's row formatting except that its first FormatRow argument is 0, where
            // p01 passes 2 - 1. Its two border calls repeat p01's exactly. P00, like p00, gets no
            // row-level call.
            FormatRow("P01", 0, 0, 0, 4, 4, Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            TopBorder("P01", 0, 10 - 1, 0, 4, System.Drawing.KnownColor.Black);
            BottomBorder("P01", 0, 10 - 1, 1, 4, 0, System.Drawing.KnownColor.Black);
        }
    }
}
