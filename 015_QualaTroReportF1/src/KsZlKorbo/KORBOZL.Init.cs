/*
 * Registers the cell styles, page settings and row spacing and borders for the KORBOZL report in
 * one straight-line Init override. First it makes 219 Rtf calls under string row keys. The five x
 * keys get three entries each, in DarkSlateGray on White. Twelve p, e and E keys get seventeen
 * entries each, in Black on White. Next come four page-level calls: margins, orientation, scale
 * and a separator setting for x04. Last, FormatRow, TopBorder and BottomBorder are applied to
 * selected keys. There are no branches, loops or inputs, so every call to Init issues the same
 * calls in the same order.
 */
using System.Drawing;
using QualaTro.Report.F1;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlKorbo
{
    public partial class KORBOZL : ReportBase
    {
        #region Public methods

        /// <summary>
        /// The calls fall into three phases: every Rtf registration first, then MarginesInit,
        /// Orientacja, Skala and SeparatorBeforeFirstColumn, then FormatRow and the border calls.
        /// Each Rtf call takes a row key, a pattern string, a font, an alignment, a boolean flag
        /// and three colours. Calls sharing a key are listed in a fixed sequence, so "the nth
        /// entry" of a key below means the nth Rtf call made with that key. Comparing rows position
        /// by position is the quickest way to see how two keys differ.
        /// </summary>
        public override void Init()
        {

            //FONT I FORMAT ROW
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Each x key gets three entries whose patterns are "37X", "5X" and "43X" in that
            // order, all in Tahoma10. Across x00 to x04 only the alignment and the flag change.
            // x00 centres all three and sets the flag to true. x00 gets no FormatRow or border
            // call later in Init.
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x01 left-aligns all three entries and keeps the flag true. It is the only x key that
            // receives a TopBorder as well as a FormatRow and a BottomBorder further down.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 aligns its three entries Right, Left and Center. It later gets a FormatRow with
            // spacing values 0, 0, 5, 0, 0 but no border call.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x03 matches x02 except that its third entry ("43X") is right-aligned instead of
            // centred. Its later FormatRow call uses the same numbers as x02's.
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x key whose flag is false on all three entries. It aligns them
            // Right, Center, Center. x04 is also the key passed to SeparatorBeforeFirstColumn and
            // given a BottomBorder whose arguments equal x01's.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 starts the seventeen-entry body rows. Its patterns run "1X", "7X", "3X", "####",
            // "###", "3X", "####", "###", "6X", "18X", "14X", "1X", "2X", "3X", "1X", then two
            // final entries. The final two are "14X" here and in p22 and p00. In p01 to p05 they
            // are a numeric format string. The first fourteen entries use Tahoma8 and the last
            // three Tahoma9. Entry 4 and entry 7 ("####") and entries 5 and 8 ("###") are
            // right-aligned.
            Rtf("p21", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p21 entry 11 ("14X") is right-aligned with the flag false, and entry 8 above also
            // has the flag false. p22, p00 and p01 set the flag true on both of these positions.
            Rtf("p21", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In every p, e and E key, entries 14 ("3X", right-aligned) and 15 ("1X", Tahoma9,
            // right-aligned) both carry a true flag. Entry 17, the last one, is also true in all
            // twelve of these keys.
            Rtf("p21", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21's two final "14X" entries differ from each other: entry 16 is right-aligned with
            // the flag false, while entry 17 is centred with the flag true. The other keys that
            // end in "14X" (p22, p00, e00, E00) left-align both of these entries instead.
            Rtf("p21", "14X", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Tahoma9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 follows p21's patterns and fonts but changes several positions. Entry 8 has the
            // flag true. Entry 10 ("18X") is left-aligned rather than centred. Entry 11 ("14X") is
            // left-aligned with the flag true. Entries 16 and 17 are both left-aligned with the
            // flag true. p22 is the only key in which entry 16 has a true flag.
            Rtf("p22", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "18X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Tahoma8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 matches p22 on entry 8 (flag true) but keeps entry 10 centred. Entry 11 is
            // right-aligned with the flag true. Entry 16 is left-aligned with the flag false, and
            // entry 17 is left-aligned with the flag true. Like x00, p00 gets no FormatRow or
            // border call later in Init.
            Rtf("p00", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 repeats p00's first fifteen entries argument for argument. It replaces the two
            // final "14X" entries with the braced numeric format string, still in Tahoma9 and
            // right-aligned. p01 also gets the only all-zero FormatRow among the p keys.
            Rtf("p01", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "14X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The braced pattern holds three sections split by semicolons. The sections are a
            // positive layout, a negative layout with a leading minus sign, and a single space.
            // Under .NET custom numeric format rules, a third section is what a zero value takes,
            // and "0.00" in the first two sections gives two decimal places. For example, 1234.5
            // formatted with the first section alone would read "1 234.50". Entry 16 uses this
            // pattern with the flag false and entry 17 with the flag true.
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 begins the bold variants. Entries 1 ("1X") and 4 ("####") use Tahoma9Bold and
            // are centred instead of right-aligned. Entry 6 ("3X") uses Tahoma8Bold. Entries 8 and
            // 11 go back to a false flag, as in p21. The two numeric entries use Tahoma8Bold,
            // right-aligned.
            Rtf("p02", "1X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 differs from p02 only in entry 6: it uses Tahoma9Bold instead of Tahoma8Bold.
            // Its numeric entries stay in Tahoma8Bold. Most of the visible difference between p03
            // and its neighbours comes from the FormatRow and border calls further down.
            Rtf("p03", "1X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 matches p03 except that the two numeric entries use plain Tahoma8 instead of
            // Tahoma8Bold. Everything else in its seventeen entries is the same.
            Rtf("p04", "1X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05's seventeen Rtf entries are identical to p04's argument for argument. The two
            // keys differ only in their later calls. p05 gets FormatRow values 2, 0, 0, 2, 2, and
            // its top and bottom border calls end in 2 where p04's end in 0 and 1.
            Rtf("p05", "1X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "####", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Tahoma9Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "14X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e00 keeps the shared seventeen-entry layout with two changes. Entry 6 is "57X" where
            // the p keys have "3X". Entry 11 is "16X" (right-aligned, flag true) where they have
            // "14X". Its last two entries are left-aligned "14X" in Tahoma9, flags false then
            // true, matching p00's final two. e00 gets no FormatRow or border call.
            Rtf("e00", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "57X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "16X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "14X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e00", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e02 uses "57Y" in Tahoma8Bold for entry 6 and "16X" with the flag false for entry
            // 11. For entries 16 and 17 it uses the braced numeric format in Tahoma9,
            // right-aligned, as p01 does. Entry 8 has the flag false here, unlike e00's pattern of
            // flags.
            Rtf("e02", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "57Y", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "16X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // E00 repeats e00's seventeen entries argument for argument. "E00" and "e00" are
            // separate strings only under a case-sensitive comparison. Keep both blocks in step
            // when changing either one.
            Rtf("E00", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "57X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "16X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "14X", Fonts.Tahoma9, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E00", "14X", Fonts.Tahoma9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // E02 repeats e02's seventeen entries argument for argument, in the same way E00
            // mirrors e00. Its later FormatRow call is all zeros, while e02's is 0, 0, 0, 2, 2.
            // Their top and bottom border calls are identical.
            Rtf("E02", "1X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "7X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "3X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "57Y", Fonts.Tahoma8Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "####", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "###", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "6X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "18X", Fonts.Tahoma8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "16X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "1X", Fonts.Tahoma8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "2X", Fonts.Tahoma8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "3X", Fonts.Tahoma8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "1X", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("E02", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Tahoma9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Page-level settings start here, after every Rtf registration. MarginesInit receives
            // four integers, 1, 5, 5, 2, and Orientacja receives false. None of these calls takes
            // a row key, so they apply outside the per-key tables built above.
            MarginesInit(1, 5, 5, 2);
            Orientacja(false);


            // Skala receives 1 and 95. These are the only scale values set in Init.
            Skala(1, 95);

            // Only x04 is passed to SeparatorBeforeFirstColumn, and the flag given is false. x04
            // is the one x key whose Rtf entries all carry a false flag.
            SeparatorBeforeFirstColumn("x04", false);

            // The header formatting uses CourierNew10 and DarkSlateGray, matching the colour of
            // the x entries. The border calls span 0 to 3, and 3 equals the number of Rtf entries
            // each x key received. x01 is the only key whose FormatRow has a nonzero value in
            // every numeric position except the second.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 share the values 0, 0, 5, 0, 0. x04 uses 1, 0, 5, 0, 2 and then gets a
            // BottomBorder with the same arguments as x01's bottom border. The third value, 5, is
            // set on all four x keys given a FormatRow and on none of the body keys.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // Nine body keys receive FormatRow with CourierNew12 and Black: p21, p22 and p01 to
            // p05, plus e02 and E02. p00, e00 and E00 are not listed. Each of these calls passes 0
            // in the second and third numeric positions. p21, p02 and p05 share the values 2, 0,
            // 0, 2, 2. p03 and p04 share 1, 0, 0, 0, 1.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 0, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("e02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("E02", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // Every body border call ends its span at 17, the number of Rtf entries registered for
            // each p, e and E key. p21 and p22 take a top and a bottom border with the same
            // trailing values, 1 and 2, and the bottom calls add a final 0.
            TopBorder("p21", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("p21", 0, 17, 1, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("p22", 0, 17, 1, 2, 0, KnownColor.Black);
            // p01's top and bottom borders pass 0 in the position where most body keys pass 2.
            // This matches its all-zero FormatRow above.
            TopBorder("p01", 0, 17, 1, 0, KnownColor.Black);
            BottomBorder("p01", 0, 17, 1, 0, 0, KnownColor.Black);
            // p02 uses the same top and bottom border arguments as p21 and p22. Its FormatRow
            // values also match p21's.
            TopBorder("p02", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("p02", 0, 17, 1, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 17, 1, 0, KnownColor.Black);
            // p03's BottomBorder starts at 14 where every other BottomBorder in Init starts at 0.
            // The span 14 to 17 covers fewer positions than its TopBorder span of 0 to 17. Its
            // trailing values, 1 and 1, match p04's bottom border.
            BottomBorder("p03", 14, 17, 1, 1, 0, KnownColor.Black);
            TopBorder("p04", 0, 17, 1, 0, KnownColor.Black);
            BottomBorder("p04", 0, 17, 1, 1, 0, KnownColor.Black);
            // p05, e02 and E02 end the list with identical border arguments: span 0 to 17 with
            // trailing values 1 and 2, plus the extra 0 on each bottom call. These match p21, p22
            // and p02.
            TopBorder("p05", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("p05", 0, 17, 1, 2, 0, KnownColor.Black);
            TopBorder("e02", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("e02", 0, 17, 1, 2, 0, KnownColor.Black);
            TopBorder("E02", 0, 17, 1, 2, KnownColor.Black);
            BottomBorder("E02", 0, 17, 1, 2, 0, KnownColor.Black);
        }
        #endregion
    }
}
