/*
 * Sets up the GFAKTURA9 report layout entirely from literal values, in one Init override with no
 * branches or loops. It first makes a long run of Rtf calls, each adding one entry under a short
 * string key such as p20, a11, d01 or t05, with a font, an Alignment, a boolean flag and three
 * KnownColor values. It then calls MarginesInit and Skala once, and finally applies
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder to chosen keys. The same key
 * strings join the two halves, so a key gets a later setting only when it is spelled identically
 * in both places. Every Rtf call passes Black, Black, White as its colours.
 */
using System.Drawing;

using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFaktura9
{
    public partial class GFAKTURA9 : ReportBase
    {
        /// <summary>
        /// Runs as a single fixed sequence: all Rtf calls first, then MarginesInit and Skala, then
        /// the per-key row settings. Every key named in the second half also has Rtf calls in the
        /// first half, but not every Rtf key is named again; p00, P00, a00, d00, n00, k00 and j00
        /// appear only in Rtf calls. The calls for one key sit together as a consecutive block, and
        /// several blocks are exact copies of each other apart from the key string.
        /// </summary>
        public override void Init()
        {
            // p20 gets thirteen calls, all Arial8, left-aligned, with the flag true; the second
            // arguments run 2X, 28X, 13X, 13X, 3X, 8X, 10X, 3X, 9X, 11X, 2X, 9X, 11X. Every p and
            // P key in Init has exactly thirteen calls, and 13 is also the second number passed to
            // every p and P TopBorder and BottomBorder call below, so adding or dropping a call
            // here leaves those border calls as they are unless they are edited too.
            Rtf("p20", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "28X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p30 repeats p20's thirteen second arguments in the same order, with the same font
            // and alignment. Only the flag differs: it is false at the 1st, 2nd, 3rd, 5th, 6th and
            // 8th calls and true at the 4th, the 7th and the 9th to 13th. Below, p30 is the first
            // key passed to SeparatorBeforeFirstColumn(false), and it also gets FormatRow with
            // first number 2 and both a top and a bottom border.
            Rtf("p30", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "28X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "13X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "13X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "8X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "3X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p21 changes five of p20's second arguments: 12X, 12X instead of 13X, 13X at the 3rd
            // and 4th calls, 4X instead of 3X at the 5th, 11X instead of 10X at the 7th, and 10X
            // instead of 9X at the 9th. Among p20 to p23 and p00 it is the only key with right
            // alignment (the 28X and the 3X entries) and with the flag false (the 4X and the
            // second 2X entries).
            Rtf("p21", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "28X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p22 uses p21's thirteen second arguments but sets every call left-aligned with the
            // flag true; p23, p00 and P00 are line-for-line copies of this block. Below, the four
            // keys are treated differently. p21 gets only a TopBorder and p22 only a BottomBorder,
            // both with 3 as their fourth number. p23 gets a FormatRow of all zeros. p00 and P00
            // get no FormatRow, separator or border at all.
            Rtf("p22", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "28X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p23 repeats p22 call for call. Nothing links the two blocks, so a change meant for
            // both has to be made in each. Its only later setting is FormatRow("p23", 0, 0, 0, 0,
            // 0, CourierNew12).
            Rtf("p23", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "28X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 is again identical to p22. Apart from these thirteen calls its key is not named
            // anywhere else in Init, so none of the separator, row-format or border calls below
            // touch it.
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "28X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p11 switches to mixed second arguments: "##" and digit patterns built from '#', '0',
            // '.' and spaces, alongside the count-and-letter strings, with 32Y as its 2nd entry.
            // Its alignments follow a shape reused by most later p, P and a keys: Center for the
            // first entry and for each pattern, Right for the 2nd to 5th entries, and Left for the
            // 2X entry. Every p11 call has the flag true.
            Rtf("p11", "##", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "32Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p11 uses the longer patterns that end in # after the decimals (###### ##0.#### and
            // ### ### ##0.00##), where p12 to p16 use shorter ones ending in .00. The same longer
            // forms come back in p17, P11 and P69, and partly in p69, whose 7th entry is the
            // shorter ### ### ##0.00.
            Rtf("p11", "###### ##0.####", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "### ### ##0.00##", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "##.#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "### ### ##0.00##", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p12 to p16 share largely the same thirteen second arguments (28X as the 2nd entry,
            // 8X as the 6th, shorter numeric patterns) and the same alignments. They differ mainly
            // in where the flag turns from false to true. In p12 only the last call is true. p13
            // turns true at its 8th call (##.#), p14 at its 6th (8X), and p16 at its 9th. p15 is
            // true at its 7th call and from its 9th on.
            Rtf("p12", "##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "28X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "8X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "## ### ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "##.#", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "### ### ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "## ### ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Below, p13 and p14 are the only p keys formatted with 4 as FormatRow's first number.
            // Their borders also start at 8 and 6, where most p-key borders start at 0.
            Rtf("p13", "##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "28X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "8X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "## ### ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "##.#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p14's calls match p13's except that its flag turns true two calls earlier, at the 8X
            // entry. That leaves the 8X and all later entries true, while p13's 8X entry is false.
            Rtf("p14", "##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "28X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "##.#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p15 and p16 get no TopBorder below. Their BottomBorder starts at 6 with 1 as the
            // fourth number and 15 as the last, and p11, p20 and a11 are the only other keys with
            // that trailing 15. p15's flag pattern is the only p block where a false call (the
            // ##.# entry) sits between true ones.
            Rtf("p15", "##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "28X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "8X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "### ## ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "##.#", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p16 differs from p15 only in the flag of its 7th call, which is false here, so p16's
            // first eight calls are all false and the remaining five true. Both keys get the same
            // separator, the same FormatRow (0, 0, 0, 2, 0) and the same bottom border below.
            Rtf("p16", "##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "28X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "8X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "### ## ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "##.#", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p17 pairs p11's second arguments with 32X instead of 32Y as its 2nd entry. Like p12,
            // it has the flag true only on its last call. Below it is formatted with first number
            // 1 and fourth number 2, and bordered top and bottom with 0, 13, 1, 1, with 0 as the
            // bottom border's last argument.
            Rtf("p17", "##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p17", "32X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p17", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p17", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p17", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p17", "###### ##0.####", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p17", "### ### ##0.00##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p17", "##.#", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p17", "### ### ##0.00##", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p17", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p17", "2X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p17", "## ### ##0.00", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p17", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p69 and P69 are the only keys that use Arial8Italic. p69 has 28Y as its 2nd entry
            // and 3X rather than 4X as its 5th, and only its last call has the flag true. Below,
            // p69 gets FormatRow first number 1, while P69 gets 0. Their borders are identical.
            Rtf("p69", "##", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "28Y", Fonts.Arial8Italic, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "12X", Fonts.Arial8Italic, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "12X", Fonts.Arial8Italic, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "3X", Fonts.Arial8Italic, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "###### ##0.####", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "### ### ##0.00", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "##.#", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "### ### ##0.00##", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "## ### ### ##0.00", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "2X", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "## ### ##0.00", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "## ### ### ##0.00", Fonts.Arial8Italic, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // w00, w11, o11 and m11 each get two right-aligned calls with the flag false: a 2X
            // entry followed by a Y-suffixed entry (32Y, 32Y, 65Y and 38Y). r00 and R00 get a
            // single 15X entry. All six keys get SeparatorBeforeFirstColumn(false) below. w11, o11
            // and m11 also get FormatRow with fourth number 2, while w00, r00 and R00 get no
            // FormatRow.
            Rtf("w00", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w00", "32Y", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w11", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w11", "32Y", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("o11", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("o11", "65Y", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m11", "2X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("m11", "38Y", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r00", "15X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // R00 and r00 have identical calls and differ only in letter case. As C# string
            // literals they are distinct values, as are p00/P00, p11/P11 and p69/P69, and each of
            // these keys is set up through its own calls.
            Rtf("R00", "15X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P00 repeats the p22 block call for call. Like p00, it is not named again anywhere
            // later in Init.
            Rtf("P00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "28X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P11 is p11 with 30Y in place of 32Y as its 2nd entry, and both keep every flag true.
            // Below they share FormatRow arguments 0, 0, 0, 2, 0 and a top border of 0, 13, 1, 1,
            // but p11's bottom border ends with 15 where P11's ends with 0.
            Rtf("P11", "##", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "30Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "12X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "###### ##0.####", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "### ### ##0.00##", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "##.#", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "### ### ##0.00##", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "2X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "## ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P11", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P69 differs from p69 only in its 7th entry, ### ### ##0.00## against p69's ### ###
            // ##0.00. Font, alignment and flags are the same in both, with only the last call
            // true.
            Rtf("P69", "##", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "28Y", Fonts.Arial8Italic, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "12X", Fonts.Arial8Italic, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "12X", Fonts.Arial8Italic, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "3X", Fonts.Arial8Italic, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "###### ##0.####", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "### ### ##0.00##", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "##.#", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "### ### ##0.00##", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "## ### ### ##0.00", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "2X", Fonts.Arial8Italic, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "## ### ##0.00", Fonts.Arial8Italic, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "## ### ### ##0.00", Fonts.Arial8Italic, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The a keys have six calls each, and 6 is the second number in every a-key border
            // call below. a21 is Arial9 with a 65X right-aligned 2nd entry, and its flag is false
            // only on the 3rd call (3X). Below it gets FormatRow first number 4 and top and bottom
            // borders with 3 as the fourth number.
            Rtf("a21", "2X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a21", "65X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a21", "3X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a21", "8X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a21", "11X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a21", "12X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // a00 starts with the only Arial7 entry in Init and uses Arial8 for the rest, where
            // a21 uses Arial9. Its 2nd entry is 64X rather than 65X, and all its flags are true.
            // It gets no FormatRow, separator or border below.
            Rtf("a00", "2X", Fonts.Arial7, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "64X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "3X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "8X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "11X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "12X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // a11 follows the p11 alignment shape with 65Y as its 2nd entry, and every flag is
            // false. Its three patterns are ### ### ##0.####, ### ### ##0.00## and ##### ###
            // ##0.00. Below it is the only a key whose BottomBorder ends with 15.
            Rtf("a11", "##", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a11", "65Y", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a11", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a11", "### ### ##0.####", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a11", "### ### ##0.00##", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a11", "##### ### ##0.00", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // a12 and a13 have identical second arguments and alignments: 8X centered as the 4th
            // entry, then ### ### ##0.00 and ##### ### ##0.00. Only a13 turns the flag true, on
            // its last two calls. Below, a12 gets only a bottom border, starting at 0, and
            // FormatRow first number 1. a13 gets top and bottom borders starting at 5 and
            // FormatRow first number 4.
            Rtf("a12", "##", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a12", "65X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a12", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a12", "8X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a12", "### ### ##0.00", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a12", "##### ### ##0.00", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("a13", "##", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a13", "65X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a13", "3X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a13", "8X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a13", "### ### ##0.00", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a13", "##### ### ##0.00", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The d keys have eight calls each, all in CourierNew10, and 8 is the second number in
            // every d border call below. d21 and d00 are identical: left-aligned, flag true, with
            // second arguments 3X, 6X, 24X, 2X, 2X, 17X, 15X, 15X.
            Rtf("d21", "3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "6X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "24X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "2X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "2X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "17X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "15X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "15X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Unlike d21, d00 is not named in any later call, so it gets no FormatRow, separator
            // or border.
            Rtf("d00", "3X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "6X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "24X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "2X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "2X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "17X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "15X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "15X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // d01 replaces d21's 24X 3rd entry with 22Z and its first 2X with LL. It centers the
            // 6X entry and the two ######### ##0.00 patterns, right-aligns the 3X, 22Z and 17X
            // entries, and keeps every flag true. Below it gets a FormatRow of all zeros and top
            // and bottom borders, but no separator.
            Rtf("d01", "3X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "6X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "22Z", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "LL", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "2X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "17X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "######### ##0.00", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "######### ##0.00", Fonts.CourierNew10, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // d11 and d31 are identical to each other: d01's alignments with d21's 24X and 2X
            // entries restored and every flag false. Below, both get
            // SeparatorBeforeFirstColumn(false) and the same borders, and their FormatRow calls
            // differ only in the last number: 1 for d11, 0 for d31. d11 is the only key whose
            // FormatRow ends with 1.
            Rtf("d11", "3X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "6X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "24X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "2X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "2X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "17X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "######### ##0.00", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "######### ##0.00", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("d31", "3X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "6X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "24X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "2X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "2X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "17X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "######### ##0.00", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "######### ##0.00", Fonts.CourierNew10, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The n, k and j keys are Verdana groups of three calls each, or four for j. n00 and
            // k00 are identical: an 11X right-aligned entry with the flag false, then a 50X
            // right-aligned entry and a 27X left-aligned entry, both true. Neither n00, k00 nor
            // j00 is named in any later call.
            Rtf("n00", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "50X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "27X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // n01 to n07 use Verdana9Bold for their 2nd and 3rd entries, except that n04's 3rd
            // entry is 27X in Verdana8. n05 to n07 switch the first entry to 10X in Verdana9Bold.
            // The k01 to k07 blocks below repeat this pattern with 44X (k01–k04) or 43X (k05–k07)
            // instead of 45X, and k04 keeps 24X for its Verdana8 entry.
            Rtf("n01", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "45X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("n02", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "45X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("n03", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "45X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("n04", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n04", "45X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n04", "27X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Below, n05 is the only key from n05 to n07 given a TopBorder and a FormatRow with
            // first and fourth numbers 2, the same arguments n01 gets. n06 and n07, like n03 and
            // n04, are formatted with all zeros.
            Rtf("n05", "10X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n05", "45X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n05", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("n06", "10X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n06", "45X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n06", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("n07", "10X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n07", "45X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n07", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // The k blocks keep the n layout line for line except for the 44X and 43X entries and
            // k04's 24X. Their FormatRow and border calls below use exactly the same arguments as
            // the matching n calls.
            Rtf("k00", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k00", "50X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k00", "27X", Fonts.Verdana9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("k01", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k01", "44X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k01", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("k02", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "44X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("k03", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k03", "44X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k03", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("k04", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k04", "44X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k04", "24X", Fonts.Verdana8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("k05", "10X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k05", "43X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k05", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("k06", "10X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k06", "43X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k06", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("k07", "10X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k07", "43X", Fonts.Verdana9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k07", "24X", Fonts.Verdana9Bold, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // j00 puts its 51X entry first, right-aligned with the flag true, followed by 8X and
            // 32X with the flag false. Like every j key, it ends with a 1X Verdana9 call with
            // Alignment.None and the flag true. These closing 1X calls are the only uses of
            // Alignment.None in Init.
            Rtf("j00", "51X", Fonts.Verdana9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j00", "8X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j00", "32X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j00", "1X", Fonts.Verdana9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // j01 to j07 follow the n and k shape (11X or 10X, then 44X in Verdana9Bold), but
            // every entry is right-aligned and the flag is false except on the closing 1X. j04
            // uses 30X in Verdana8 where the other j keys use 26X in Verdana9Bold.
            Rtf("j01", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j01", "44X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j01", "26X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j01", "1X", Fonts.Verdana9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("j02", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j02", "44X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j02", "26X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j02", "1X", Fonts.Verdana9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("j03", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j03", "44X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j03", "26X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j03", "1X", Fonts.Verdana9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("j04", "11X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j04", "44X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j04", "30X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j04", "1X", Fonts.Verdana9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Below, j05's FormatRow first number is 0, not the 2 given to n05 and k05, though j05
            // still gets a TopBorder like they do.
            Rtf("j05", "10X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j05", "44X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j05", "26X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j05", "1X", Fonts.Verdana9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("j06", "10X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j06", "44X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j06", "26X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j06", "1X", Fonts.Verdana9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("j07", "10X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j07", "44X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j07", "26X", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("j07", "1X", Fonts.Verdana9, Alignment.None, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // From here to the last Rtf call every flag is false. The b keys have four calls each,
            // all right-aligned except the last call of b01, b02 and b03, which is centered. b00
            // uses Arial8 and Verdana8, while b01 to b03 use Arial9 with Verdana9 or Verdana9Bold.
            Rtf("b00", "13X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b00", "36X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b00", "22X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b00", "28X", Fonts.Verdana8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("b01", "13X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b01", "36X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b01", "22X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b01", "27Y", Fonts.Verdana9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // b02 and b03 differ only in their 2nd entry, 32Z against 35Z, both right-aligned in
            // Verdana9Bold. b01 instead has 36X there and a 27Y centered last entry.
            Rtf("b02", "13X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b02", "32Z", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b02", "24X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b02", "28X", Fonts.Verdana9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("b03", "13X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b03", "35Z", Fonts.Verdana9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b03", "24X", Fonts.Verdana9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b03", "28X", Fonts.Verdana9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // c00 and c01 are single-call keys with the same 108Y right-aligned Arial9 entry. m01,
            // t01 to t10 and v01 to v04 that follow are single-call keys too. m01 is the only key
            // that uses Verdana8_5.
            Rtf("c00", "108Y", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("c01", "108Y", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("m01", "90X", Fonts.Verdana8_5, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // t01 to t10 are ten identical 84X right-aligned Arial10 calls under different keys.
            // Below, each gets only SeparatorBeforeFirstColumn(false), with no FormatRow or
            // border.
            Rtf("t01", "84X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("t02", "84X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("t03", "84X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("t04", "84X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("t05", "84X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("t06", "84X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("t07", "84X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("t08", "84X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("t09", "84X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("t10", "84X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // v01 and v04 are right-aligned Tahoma10Bold entries (27X and 45X). Below they share
            // FormatRow arguments 1, 0, 76, 0, 2. v02 is a left-aligned 45X Verdana9 entry
            // formatted with 0, 0, 50, 0, 2. v03 gets a separator but no FormatRow.
            Rtf("v01", "27X", Fonts.Tahoma10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("v02", "45X", Fonts.Verdana9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("v03", "31X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("v04", "45X", Fonts.Tahoma10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // f00 and f01 have the same two Arial9 calls: 19X centered, then 12X right-aligned.
            // Only f01 is formatted below, with 130 as FormatRow's third number, the largest value
            // passed in that position in Init.
            Rtf("f00", "19X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("f00", "12X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("f01", "19X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("f01", "12X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // e01 is the only key that uses Alignment.Justify and Alignment.Middle, with two calls
            // of each, all in Arial10.
            Rtf("e01", "16X", Fonts.Arial10, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "23X", Fonts.Arial10, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "23X", Fonts.Arial10, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "23X", Fonts.Arial10, Alignment.Middle, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // e02 pairs a 30X Arial10Bold entry with ### ### ### ##0.00, the longest digit pattern
            // in Init, in Verdana11Bold, the only use of that font. Both calls are right-aligned.
            Rtf("e02", "30X", Fonts.Arial10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "### ### ### ##0.00", Fonts.Verdana11Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // e03 and e05 mix X and Y suffixed strings: 12X with 61Y for e03, and 13Y, 10X and 52Y
            // for e05. e05's last two calls are Tahoma10Bold.
            Rtf("e03", "12X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e03", "61Y", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // u04 has four left-aligned Arial8 calls (8X, 32X, 17X, 47X). Below it gets only
            // SeparatorBeforeFirstColumn(false).
            Rtf("u04", "8X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("u04", "32X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("u04", "17X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("u04", "47X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("e05", "13Y", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e05", "10X", Fonts.Tahoma10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e05", "52Y", Fonts.Tahoma10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // g00 is all Arial10 and right-aligned. g01 to g04 switch their 1st and 3rd entries
            // (6X and 11X) to Arial9Underline, the only underlined font in Init, and vary the 2nd
            // and 4th entries between X and Y suffixes and regular and bold fonts.
            Rtf("g00", "6X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g00", "22X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g00", "10X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g00", "50X", Fonts.Arial10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("g01", "6X", Fonts.Arial9Underline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g01", "22X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g01", "11X", Fonts.Arial9Underline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g01", "50Y", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // g02 and g04 are the same except for the alignment of their last call: Left in g02,
            // Right in g04. g03 follows g02's layout but uses regular Arial8 and Arial9, with 50X
            // as its last entry.
            Rtf("g02", "6X", Fonts.Arial9Underline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g02", "22Y", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g02", "11X", Fonts.Arial9Underline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g02", "44Y", Fonts.Arial9Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("g03", "6X", Fonts.Arial9Underline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g03", "22Y", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g03", "11X", Fonts.Arial9Underline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g03", "50X", Fonts.Arial9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("g04", "6X", Fonts.Arial9Underline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g04", "22Y", Fonts.Arial8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g04", "11X", Fonts.Arial9Underline, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("g04", "44Y", Fonts.Arial9Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // MarginesInit and Skala are each called once with fixed literals, after every Rtf
            // block and before any per-key row setting. Every key named from here on already has
            // Rtf calls above.
            MarginesInit(0, 5, 2, 2);
            Skala(100, 95);

            // SeparatorBeforeFirstColumn is passed false in every call in Init. This first batch
            // covers p30, p13 to p16 and the six w, o, m, r and R keys. The other p and P keys get
            // no separator call.
            SeparatorBeforeFirstColumn("p30", false);
            SeparatorBeforeFirstColumn("p13", false);
            SeparatorBeforeFirstColumn("p14", false);
            SeparatorBeforeFirstColumn("p15", false);
            SeparatorBeforeFirstColumn("p16", false);
            SeparatorBeforeFirstColumn("w00", false);
            SeparatorBeforeFirstColumn("w11", false);
            SeparatorBeforeFirstColumn("o11", false);
            SeparatorBeforeFirstColumn("m11", false);
            SeparatorBeforeFirstColumn("r00", false);
            SeparatorBeforeFirstColumn("R00", false);

            // Across all FormatRow calls in Init, the second number is always 0. The third number
            // is 0 except for v01, v02, v04 and f01. The first, fourth and fifth numbers range
            // from 0 to 4. The font argument is CourierNew12, except CourierNew11 for the n, k and
            // j keys and Arial10 for e01.
            FormatRow("p21", 2, 0, 0, 3, 0, Fonts.CourierNew12);
            FormatRow("p22", 1, 0, 0, 0, 0, Fonts.CourierNew12);
            FormatRow("p23", 0, 0, 0, 0, 0, Fonts.CourierNew12);
            FormatRow("p11", 0, 0, 0, 2, 0, Fonts.CourierNew12);
            FormatRow("P11", 0, 0, 0, 2, 0, Fonts.CourierNew12);
            FormatRow("p12", 1, 0, 0, 0, 0, Fonts.CourierNew12);
            FormatRow("p13", 4, 0, 0, 2, 0, Fonts.CourierNew12);
            FormatRow("p14", 4, 0, 0, 2, 0, Fonts.CourierNew12);
            FormatRow("p15", 0, 0, 0, 2, 0, Fonts.CourierNew12);
            FormatRow("p16", 0, 0, 0, 2, 0, Fonts.CourierNew12);
            FormatRow("p17", 1, 0, 0, 2, 0, Fonts.CourierNew12);
            FormatRow("p20", 0, 0, 0, 2, 0, Fonts.CourierNew12);
            FormatRow("p30", 2, 0, 0, 2, 0, Fonts.CourierNew12);
            FormatRow("p69", 1, 0, 0, 1, 0, Fonts.CourierNew12);
            FormatRow("P69", 0, 0, 0, 1, 0, Fonts.CourierNew12);
            FormatRow("w11", 0, 0, 0, 2, 0, Fonts.CourierNew12);
            FormatRow("o11", 0, 0, 0, 2, 0, Fonts.CourierNew12);
            FormatRow("m11", 0, 0, 0, 2, 0, Fonts.CourierNew12);

            // Top and bottom borders are set per key, and a key can get just one of them. p21 gets
            // only a top border and p22 only a bottom one, both with 3 as the fourth number. p12,
            // p15 and p16 get a bottom border with no top. In every p and P border call the second
            // number is 13.
            TopBorder("p21", 0, 13, 1, 3);
            BottomBorder("p22", 0, 13, 1, 3, 0);
            TopBorder("p11", 0, 13, 1, 1);
            // The trailing 15 on this BottomBorder appears only for p11, p15, p16, p20 and a11.
            // Every other BottomBorder call in Init passes 0 there.
            BottomBorder("p11", 0, 13, 1, 1, 15);
            TopBorder("P11", 0, 13, 1, 1);
            BottomBorder("P11", 0, 13, 1, 1, 0);
            BottomBorder("p12", 0, 13, 1, 2, 0);
            // p13's borders begin at 8, and those of p14, p15 and p16 at 6. All other p and P
            // border calls begin at 0.
            TopBorder("p13", 8, 13, 1, 2);
            BottomBorder("p13", 8, 13, 1, 2, 0);
            TopBorder("p14", 6, 13, 1, 2);
            BottomBorder("p14", 6, 13, 1, 2, 0);
            BottomBorder("p15", 6, 13, 1, 1, 15);
            BottomBorder("p16", 6, 13, 1, 1, 15);
            TopBorder("p17", 0, 13, 1, 1);
            BottomBorder("p17", 0, 13, 1, 1, 0);
            TopBorder("p20", 0, 13, 1, 2);
            BottomBorder("p20", 0, 13, 1, 2, 15);
            TopBorder("p30", 0, 13, 1, 2);
            BottomBorder("p30", 0, 13, 1, 2, 0);
            TopBorder("p69", 0, 13, 1, 1);
            BottomBorder("p69", 0, 13, 1, 1, 0);
            TopBorder("P69", 0, 13, 1, 1);
            BottomBorder("P69", 0, 13, 1, 1, 0);

            // The a block repeats the p pattern with six in place of thirteen: separators for a11
            // to a13, FormatRow for a21, a11, a12 and a13, and 6 as the second number of each
            // border call.
            SeparatorBeforeFirstColumn("a11", false);
            SeparatorBeforeFirstColumn("a12", false);
            SeparatorBeforeFirstColumn("a13", false);

            FormatRow("a21", 4, 0, 0, 3, 0, Fonts.CourierNew12);
            FormatRow("a11", 2, 0, 0, 2, 0, Fonts.CourierNew12);
            FormatRow("a12", 1, 0, 0, 0, 0, Fonts.CourierNew12);
            FormatRow("a13", 4, 0, 0, 3, 0, Fonts.CourierNew12);

            // a21 gets both borders with 3 as the fourth number, a11 gets both with 1, and a12
            // gets only a bottom border. a13's borders begin at 5 rather than 0.
            TopBorder("a21", 0, 6, 1, 3);
            BottomBorder("a21", 0, 6, 1, 3, 0);
            TopBorder("a11", 0, 6, 1, 1);
            BottomBorder("a11", 0, 6, 1, 1, 15);
            BottomBorder("a12", 0, 6, 1, 3, 0);
            TopBorder("a13", 5, 6, 1, 3);
            BottomBorder("a13", 5, 6, 1, 3, 0);

            // Only d11 and d31 get a separator. d21, d01, d31 and d11 each get a top and a bottom
            // border with 0, 8, 1, 1 and 0 at the end, while d00 gets no setting here.
            SeparatorBeforeFirstColumn("d11", false);
            SeparatorBeforeFirstColumn("d31", false);

            FormatRow("d21", 4, 0, 0, 1, 0, Fonts.CourierNew12);
            FormatRow("d01", 0, 0, 0, 0, 0, Fonts.CourierNew12);
            FormatRow("d31", 1, 0, 0, 1, 0, Fonts.CourierNew12);
            FormatRow("d11", 1, 0, 0, 1, 1, Fonts.CourierNew12);

            TopBorder("d21", 0, 8, 1, 1);
            BottomBorder("d21", 0, 8, 1, 1, 0);
            TopBorder("d01", 0, 8, 1, 1);
            BottomBorder("d01", 0, 8, 1, 1, 0);
            TopBorder("d31", 0, 8, 1, 1);
            BottomBorder("d31", 0, 8, 1, 1, 0);
            TopBorder("d11", 0, 8, 1, 1);
            BottomBorder("d11", 0, 8, 1, 1, 0);

            // Borders go on n01 (top), n02 (bottom) and n05 (top) only. n03, n04, n06 and n07 get
            // FormatRow with all zeros and no border. The 3 in each n border call equals the three
            // Rtf calls per n key. n02's FormatRow ends with 2, where n01's ends with 0.
            FormatRow("n01", 2, 0, 0, 2, 0, Fonts.CourierNew11);
            FormatRow("n02", 1, 0, 0, 0, 2, Fonts.CourierNew11);
            FormatRow("n03", 0, 0, 0, 0, 0, Fonts.CourierNew11);
            FormatRow("n04", 0, 0, 0, 0, 0, Fonts.CourierNew11);
            FormatRow("n05", 2, 0, 0, 2, 0, Fonts.CourierNew11);
            FormatRow("n06", 0, 0, 0, 0, 0, Fonts.CourierNew11);
            FormatRow("n07", 0, 0, 0, 0, 0, Fonts.CourierNew11);

            TopBorder("n01", 0, 3, 1, 2);
            BottomBorder("n02", 0, 3, 1, 2, 0);
            TopBorder("n05", 0, 3, 1, 2);

            // The k calls use the same arguments as the n calls, key for key, including the 3 that
            // matches their three Rtf calls each.
            FormatRow("k01", 2, 0, 0, 2, 0, Fonts.CourierNew11);
            FormatRow("k02", 1, 0, 0, 0, 2, Fonts.CourierNew11);
            FormatRow("k03", 0, 0, 0, 0, 0, Fonts.CourierNew11);
            FormatRow("k04", 0, 0, 0, 0, 0, Fonts.CourierNew11);
            FormatRow("k05", 2, 0, 0, 2, 0, Fonts.CourierNew11);
            FormatRow("k06", 0, 0, 0, 0, 0, Fonts.CourierNew11);
            FormatRow("k07", 0, 0, 0, 0, 0, Fonts.CourierNew11);

            TopBorder("k01", 0, 3, 1, 2);
            BottomBorder("k02", 0, 3, 1, 2, 0);
            TopBorder("k05", 0, 3, 1, 2);

            // The j calls mirror the n and k calls except that j05's first FormatRow number is 0.
            // The j border calls use 4, the number of Rtf calls per j key including the closing 1X
            // entry.
            FormatRow("j01", 2, 0, 0, 2, 0, Fonts.CourierNew11);
            FormatRow("j02", 1, 0, 0, 0, 2, Fonts.CourierNew11);
            FormatRow("j03", 0, 0, 0, 0, 0, Fonts.CourierNew11);
            FormatRow("j04", 0, 0, 0, 0, 0, Fonts.CourierNew11);
            FormatRow("j05", 0, 0, 0, 2, 0, Fonts.CourierNew11);
            FormatRow("j06", 0, 0, 0, 0, 0, Fonts.CourierNew11);
            FormatRow("j07", 0, 0, 0, 0, 0, Fonts.CourierNew11);

            TopBorder("j01", 0, 4, 1, 2);
            BottomBorder("j02", 0, 4, 1, 2, 0);
            TopBorder("j05", 0, 4, 1, 2);


            // Every key from b00 to g04 gets SeparatorBeforeFirstColumn(false). Among them, only
            // v01, v02, v04, f01 and e01 get a FormatRow, and none of them gets a border.
            SeparatorBeforeFirstColumn("b00", false);
            SeparatorBeforeFirstColumn("b01", false);
            SeparatorBeforeFirstColumn("b02", false);
            SeparatorBeforeFirstColumn("b03", false);
            SeparatorBeforeFirstColumn("c00", false);
            SeparatorBeforeFirstColumn("c01", false);
            SeparatorBeforeFirstColumn("m01", false);
            SeparatorBeforeFirstColumn("t01", false);
            SeparatorBeforeFirstColumn("t02", false);
            SeparatorBeforeFirstColumn("t03", false);
            SeparatorBeforeFirstColumn("t04", false);
            SeparatorBeforeFirstColumn("t05", false);
            SeparatorBeforeFirstColumn("t06", false);
            SeparatorBeforeFirstColumn("t07", false);
            SeparatorBeforeFirstColumn("t08", false);
            SeparatorBeforeFirstColumn("t09", false);
            SeparatorBeforeFirstColumn("t10", false);
            SeparatorBeforeFirstColumn("v01", false);

            // v01's FormatRow uses 76 as the third number. v04 repeats exactly these arguments,
            // and v02 uses 50 with first number 0.
            FormatRow("v01", 1, 0, 76, 0, 2, Fonts.CourierNew12);
            SeparatorBeforeFirstColumn("v02", false);
            FormatRow("v02", 0, 0, 50, 0, 2, Fonts.CourierNew12);
            SeparatorBeforeFirstColumn("v03", false);
            SeparatorBeforeFirstColumn("v04", false);
            FormatRow("v04", 1, 0, 76, 0, 2, Fonts.CourierNew12);
            SeparatorBeforeFirstColumn("f00", false);
            SeparatorBeforeFirstColumn("f01", false);
            FormatRow("f01", 0, 0, 130, 0, 0, Fonts.CourierNew12);

            SeparatorBeforeFirstColumn("e01", false);
            // e01's FormatRow font argument, Arial10, is the same font as e01's own four Rtf
            // calls. Every other FormatRow passes a Courier New font that differs from its key's
            // Rtf fonts.
            FormatRow("e01", 1, 0, 0, 0, 2, Fonts.Arial10);
            SeparatorBeforeFirstColumn("e02", false);
            SeparatorBeforeFirstColumn("e03", false);
            SeparatorBeforeFirstColumn("u04", false);
            SeparatorBeforeFirstColumn("e05", false);
            SeparatorBeforeFirstColumn("g00", false);
            SeparatorBeforeFirstColumn("g01", false);
            SeparatorBeforeFirstColumn("g02", false);
            SeparatorBeforeFirstColumn("g03", false);
            // g04's separator is the final call of Init. g00 to g04 get no FormatRow or border
            // calls.
            SeparatorBeforeFirstColumn("g04", false);
        }
    }
}
