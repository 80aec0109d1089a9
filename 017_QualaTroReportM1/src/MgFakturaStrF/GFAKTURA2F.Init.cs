/*
 * Defines the fixed layout of a report in one overridden Init method, using only literal arguments
 * and no fields or inputs. First, one Rtf call is made per entry, with consecutive calls grouped
 * under a short key string: twelve entries for every p and P key, six for the a keys, eight for
 * the d keys, three for each n and k key, and one to four for the rest. MarginesInit and Skala are
 * then called once each. Last, selected keys are adjusted with SeparatorBeforeFirstColumn,
 * FormatRow, TopBorder and BottomBorder. The border calls pass figures that match each family's
 * entry count (12, 6, 8, 3).
 */
using QualaTro.Algor;
using System.Drawing;
namespace QualaTro.Report.M1.MgFakturaStrF
{
    public partial class GFAKTURA2F : ReportBase
    {
        /// <summary>
        /// Takes no parameters and returns nothing, and every argument below is a literal, so
        /// nothing here varies with input or state. The body runs in three phases. The Rtf calls
        /// come first, then the single MarginesInit and Skala calls, and then the separator,
        /// row-format and border calls. That last phase only names keys that already appear in Rtf
        /// calls above.
        /// </summary>
        public override void Init()
        {
            // Every Rtf call in this method passes the same three colours (Black, Black, White).
            // Entries for one key therefore differ only in the pattern string, the font, the
            // alignment and the boolean flag. The p20 run has twelve entries, all Arial10 and
            // MiddleCenter, and its flag is true everywhere except the second entry.
            Rtf("p20", "2X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The only false flag in the p20 run. This is the one place where p20 differs from an
            // all-true row.
            Rtf("p20", "22X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "14X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "3X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "8X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "10X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "3X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "10X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "11X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "2X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "10X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p20", "11X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p30 repeats p20's twelve pattern strings in the same order, with the same font and
            // alignment. The two differ in their flags: p30 is false for the first five entries
            // and the seventh, and true elsewhere. Later, p30 also gets a separator call, a
            // different FormatRow (2,0,0,2,0 against p20's 0,0,0,2,0) and a zero instead of 15 as
            // the last BottomBorder figure.
            Rtf("p30", "2X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "22X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "14X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "3X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "8X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "10X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "3X", Fonts.Arial10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "10X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "11X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "2X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "10X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p30", "11X", Fonts.Arial10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21 moves to Arial9. Its strings differ from p20 in the fourth, sixth and eighth
            // entries (4X, 11X, 11X in place of 3X, 10X, 10X). With that change its text columns
            // line up with the strings used by p00 and p22.
            Rtf("p21", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The two MiddleLeft entries of p21, here and at the seventh position, are the only
            // non-centred alignments in the p2x keys.
            Rtf("p21", "22X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "14X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21 has two false flags: this fourth entry and the tenth, the second of its 2X
            // entries. All its other entries are true.
            Rtf("p21", "4X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 and p23 have identical twelve-entry runs: same strings, Arial9, MiddleCenter,
            // and a true flag for each. What separates them is set later. p22 gets FormatRow(1,…)
            // and the closing BottomBorder of the block that p21 opens, while p23 gets
            // FormatRow(0,…) and no border call.
            Rtf("p22", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "22X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "14X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Identical to p22 entry for entry. Editing one run without the other makes the two
            // keys diverge.
            Rtf("p23", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "22X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "14X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "4X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "8X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "3X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "10X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p23", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 uses p21's strings except for 23X in the second slot, and sets every flag to
            // true. The method makes no separator, FormatRow or border call for p00, so it keeps
            // whatever the Rtf calls alone give it.
            Rtf("p00", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "23X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Tahoma8 on the third entry is the only non-Arial font in p00. p11 uses Tahoma8 in
            // the same slot.
            Rtf("p00", "14X", Fonts.Tahoma8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p11 starts with "##" and carries numeric patterns from the fifth entry onward. All
            // numeric patterns and "##" are MiddleRight, text patterns are MiddleLeft, and 2X is
            // centred. Every flag is true except the second entry's.
            Rtf("p11", "##", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "22X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "14X", Fonts.Tahoma8, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "4X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This four-optional-decimal pattern in the fifth slot is where p11 differs from p12
            // through p16, which put 8X here. p69 shares it, and P69 has a shorter variant.
            Rtf("p11", "###### ##0.####", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "##.#", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The eighth entry, with two extra optional decimals, also differs from p12 through
            // p16, which use "### ### ##0.00" in that slot.
            Rtf("p11", "### ### ##0.00##", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "## ### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "## ### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p12 through p16 share one sequence of twelve strings, fonts and alignments. Only
            // their flags differ. p12 is false throughout except its last entry.
            Rtf("p12", "##", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "22X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "14X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "4X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "8X", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "##.#", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "## ### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "2X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p12", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The single true flag in p12.
            Rtf("p12", "## ### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p13 is false for the first six entries and true from the seventh on. The TopBorder
            // and BottomBorder calls for p13 pass 7 as their second argument, which equals that
            // one-based position.
            Rtf("p13", "##", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "22X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "14X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "4X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "8X", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // First true flag of p13. The "##.#" entry here is the seventh of twelve.
            Rtf("p13", "##.#", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "## ### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p13", "## ### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p14 turns true from the fifth entry (8X). Its border calls pass 5, again the
            // one-based position of the first true flag.
            Rtf("p14", "##", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "22X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "14X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "4X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "8X", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "##.#", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "## ### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p14", "## ### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p15 is false for five entries, true on the sixth, false again on the seventh, then
            // true to the end. Its BottomBorder also starts from 5.
            Rtf("p15", "##", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "22X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "14X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "4X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "8X", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The only entry in p12 through p16 where a false flag follows a true one.
            Rtf("p15", "##.#", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "## ### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p15", "## ### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p16 stays false through the seventh entry and is true from the eighth. Its
            // BottomBorder still passes 5, so the border start and the first true position differ
            // for this key.
            Rtf("p16", "##", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "22X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "14X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "4X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "8X", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "##.#", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "## ### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p16", "## ### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p69 is an italic variant. Every entry uses Arial9Italic, and every flag is false
            // except the last. From the fifth entry on, its patterns match p11's, including the
            // two variants that p12 through p16 lack.
            Rtf("p69", "##", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The Y-suffixed pattern here takes the place of p11's 22X, 14X and 4X trio. The run
            // stays at twelve entries because 10X and 3X follow.
            Rtf("p69", "26Y", Fonts.Arial9Italic, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "10X", Fonts.Arial9Italic, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "3X", Fonts.Arial9Italic, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "###### ##0.####", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "### ### ##0.00", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "##.#", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "### ### ##0.00##", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "## ### ### ##0.00", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "2X", Fonts.Arial9Italic, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "### ### ##0.00", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p69", "## ### ### ##0.00", Fonts.Arial9Italic, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w11 has two left-aligned Arial9 entries, and only the second is true. It gets
            // FormatRow(0,0,0,2,0) later but no separator call.
            Rtf("w11", "2X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w11", "103Y", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // W11 differs from w11 in the case of its key's first letter and in 103X against 103Y.
            // The string literals are distinct, and no later call in this method names W11.
            Rtf("W11", "2X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("W11", "103X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // w12 matches w11's strings but has both flags false. It is the only w key given
            // SeparatorBeforeFirstColumn(false), and it shares w11's FormatRow arguments.
            Rtf("w12", "2X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("w12", "103Y", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // r00 is a single Arial8 entry. Its only other call here is the separator call.
            Rtf("r00", "15X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P00 is a twelve-entry, all-true, all-centred Arial9 run. Its strings differ from
            // p00's in most slots (24X, 3X, 7X, 9X, 12X and so on). Like p00, it gets no later
            // call in this method.
            Rtf("P00", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "24X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "14X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "7X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P69 matches p69 except for three things: 28Y against 26Y, "## ### ##0.####" against
            // "###### ##0.####" in the fifth slot, and FormatRow first argument 0 against 1. Their
            // border calls are identical.
            Rtf("P69", "##", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "28Y", Fonts.Arial9Italic, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "10X", Fonts.Arial9Italic, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "3X", Fonts.Arial9Italic, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "## ### ##0.####", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "### ### ##0.00", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "##.#", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "### ### ##0.00##", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "## ### ### ##0.00", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "2X", Fonts.Arial9Italic, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "### ### ##0.00", Fonts.Arial9Italic, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P69", "## ### ### ##0.00", Fonts.Arial9Italic, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The a keys use six entries each, so their border calls pass 6 instead of 12. a21
            // centres everything except its MiddleLeft 65X entry, and only its third entry is
            // false.
            Rtf("a21", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a21", "65X", Fonts.Arial9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a21", "3X", Fonts.Arial9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a21", "8X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a21", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a21", "12X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // a00 is the all-true, all-centred counterpart of a21. It receives a separator call
            // but no FormatRow or border call.
            Rtf("a00", "2X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "65X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "3X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "8X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "11X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a00", "12X", Fonts.Arial9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // a11 uses 65Y and three numeric patterns, one fewer text slot than a12 and a13, which
            // use 8X. Every flag in a11 is false.
            Rtf("a11", "##", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a11", "65Y", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a11", "3X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a11", "### ### ##0.####", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a11", "### ### ##0.00##", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a11", "##### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // a12 and a13 share strings, fonts and alignments. a12 is false throughout.
            Rtf("a12", "##", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a12", "65X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a12", "3X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a12", "8X", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a12", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a12", "##### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // a13 turns true from the fifth entry, and its border calls start at 5, matching that
            // position as p14's do.
            Rtf("a13", "##", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a13", "65X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a13", "3X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a13", "8X", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a13", "### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("a13", "##### ### ##0.00", Fonts.Arial9, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The d keys use eight CourierNew10 entries and border figure 8. d21 and d00 are
            // identical: all centred and all true.
            Rtf("d21", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "6X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "24X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "2X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "2X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "17X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "15X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d21", "15X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Identical to d21. No separator, FormatRow or border call names d00, so d00 and d21
            // differ only in what d21 receives later.
            Rtf("d00", "3X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "6X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "24X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "2X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "2X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "17X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "15X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d00", "15X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // d01 is all true, with left alignment for text, right alignment for the 6X and
            // numeric slots, and centring for the two middle slots. It matches d11 and d31 except
            // for the flags and the fourth entry.
            Rtf("d01", "3X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "6X", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "24X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "LL" replaces the 2X that d11 and d31 use in this fourth slot. It is the only such
            // string in the method.
            Rtf("d01", "LL", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "2X", Fonts.CourierNew10, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "17X", Fonts.CourierNew10, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "######### ##0.00", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d01", "######### ##0.00", Fonts.CourierNew10, Alignment.MiddleRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // d11 and d31 have identical runs with every flag false. d11 gets only a separator
            // call, while d31 also gets FormatRow(1,0,0,1,0) and both borders.
            Rtf("d11", "3X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "6X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "24X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "2X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "2X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "17X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "######### ##0.00", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d11", "######### ##0.00", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "3X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "6X", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "24X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "2X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "2X", Fonts.CourierNew10, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "17X", Fonts.CourierNew10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "######### ##0.00", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("d31", "######### ##0.00", Fonts.CourierNew10, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The n keys n00 through n07 have three Verdana entries each. In every n run the first
            // entry's flag is false and the other two are true, and the third entry is centred
            // while the others are left-aligned.
            Rtf("n00", "11X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "55X", Fonts.Verdana9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n00", "24X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "11X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "55X", Fonts.Verdana9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n01", "24X", Fonts.Verdana9Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "11X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "55X", Fonts.Verdana9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n02", "24X", Fonts.Verdana9Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "11X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "55X", Fonts.Verdana9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n03", "24X", Fonts.Verdana9Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n04", "11X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n04", "55X", Fonts.Verdana9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n04 uses Verdana8 for its third entry, where n01 through n03 use Verdana9Bold.
            Rtf("n04", "24X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From n05 on, the first entry is bold as well.
            Rtf("n05", "11X", Fonts.Verdana9Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n05", "55X", Fonts.Verdana9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n05", "24X", Fonts.Verdana9Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n06", "11X", Fonts.Verdana9Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n06", "55X", Fonts.Verdana9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n06", "24X", Fonts.Verdana9Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // n07 uses Verdana4Bold for all three entries. It is the only n key with that font.
            Rtf("n07", "11X", Fonts.Verdana4Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n07", "55X", Fonts.Verdana4Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("n07", "24X", Fonts.Verdana4Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // k00 through k07 repeat n00 through n07 entry for entry. Their FormatRow and border
            // calls below repeat the n ones exactly, so changing one family without the other
            // breaks that symmetry.
            Rtf("k00", "11X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k00", "55X", Fonts.Verdana9, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k00", "24X", Fonts.Verdana9, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k01", "11X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k01", "55X", Fonts.Verdana9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k01", "24X", Fonts.Verdana9Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "11X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "55X", Fonts.Verdana9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k02", "24X", Fonts.Verdana9Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k03", "11X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k03", "55X", Fonts.Verdana9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k03", "24X", Fonts.Verdana9Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k04", "11X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k04", "55X", Fonts.Verdana9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k04", "24X", Fonts.Verdana8, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k05", "11X", Fonts.Verdana9Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k05", "55X", Fonts.Verdana9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k05", "24X", Fonts.Verdana9Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k06", "11X", Fonts.Verdana9Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k06", "55X", Fonts.Verdana9Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k06", "24X", Fonts.Verdana9Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k07", "11X", Fonts.Verdana4Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k07", "55X", Fonts.Verdana4Bold, Alignment.MiddleLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("k07", "24X", Fonts.Verdana4Bold, Alignment.MiddleCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The b keys have four entries each, all left-aligned and all false. The first uses
            // Arial9 and the rest use Verdana9 or Verdana9Bold.
            Rtf("b00", "13X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b00", "36X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b00", "23X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b00", "28X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b01", "13X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b01", "36X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b01", "23X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // b01 differs from b00 only in this last entry: 28Y with Verdana9Bold in place of 28X
            // with Verdana9.
            Rtf("b01", "28Y", Fonts.Verdana9Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b02", "13X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // "32Z" is the only Z-suffixed pattern in the method. b02 follows it with 22X where
            // b00 and b01 use 23X, and makes both its second and fourth entries bold.
            Rtf("b02", "32Z", Fonts.Verdana9Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b02", "22X", Fonts.Verdana9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("b02", "28X", Fonts.Verdana9Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // m01, t01 and v01 through v04 are single-entry keys. Each of them later gets
            // SeparatorBeforeFirstColumn(false).
            Rtf("m01", "90X", Fonts.Verdana8_5, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("t01", "84X", Fonts.Arial10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // v01 is the only single-entry key aligned TopCenter. v01 and v04 share the
            // Tahoma10Bold font and identical FormatRow arguments.
            Rtf("v01", "21X", Fonts.Tahoma10Bold, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("v02", "45X", Fonts.Verdana9, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("v03", "31X", Fonts.Arial10, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("v04", "45X", Fonts.Tahoma10Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // f00 and f01 have identical two-entry runs: right-aligned 19X and left-aligned 12X.
            // Only f01 gets FormatRow, with 130 as its third figure.
            Rtf("f00", "19X", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("f00", "12X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("f01", "19X", Fonts.Arial9, Alignment.MiddleRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("f01", "12X", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e01 is the only key whose entries all use Top alignments. Its FormatRow call below
            // is also the only one that passes Arial10 instead of a Courier New font.
            Rtf("e01", "16X", Fonts.Arial10, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "23X", Fonts.Arial10, Alignment.TopLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "23X", Fonts.Arial10, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "23X", Fonts.Arial10, Alignment.TopCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "30X", Fonts.Arial10Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The only numeric pattern in the method that is MiddleLeft rather than MiddleRight,
            // and the only one in Verdana11Bold.
            Rtf("e02", "### ### ### ##0.00", Fonts.Verdana11Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e03 pairs a 12X label slot with a 61Y slot, both Arial8.
            Rtf("e03", "12X", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e03", "61Y", Fonts.Arial8, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e04 has four centred Arial8 entries. The second and fourth are both 31X.
            Rtf("e04", "8X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e04", "31X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e04", "21X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e04", "31X", Fonts.Arial8, Alignment.MiddleCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // e05 mixes Y and X patterns: an Arial9 13Y entry followed by two Tahoma10Bold
            // entries.
            Rtf("e05", "13Y", Fonts.Arial9, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e05", "10X", Fonts.Tahoma10Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e05", "52Y", Fonts.Tahoma10Bold, Alignment.MiddleLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Called once, after every Rtf entry and before any per-key adjustment, with four
            // literal figures.
            MarginesInit(1, 5, 2, 2);

            // Called once with two literal figures, between the margin call and the per-key calls.
            Skala(100, 97);
            // Each SeparatorBeforeFirstColumn call in the method passes false. Keys that never
            // appear here include p20, p21, p22, p23, p00, p11, p12, p69, P69, P00, w11 and W11,
            // and they keep whatever the Rtf calls alone set.
            SeparatorBeforeFirstColumn("p30", false);
            SeparatorBeforeFirstColumn("p13", false);
            SeparatorBeforeFirstColumn("p14", false);
            SeparatorBeforeFirstColumn("p15", false);
            SeparatorBeforeFirstColumn("p16", false);
            SeparatorBeforeFirstColumn("w12", false);
            SeparatorBeforeFirstColumn("r00", false);
            // Each FormatRow call passes a key, five integers, a font and Black. Among the p keys,
            // the second and fifth integers are always 0, while the first and fourth vary.
            FormatRow("p21", 2, 0, 0, 3, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p23", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // p11 repeats p21's 2 and 2 in the first and fourth figures' positions, except that
            // p21 uses 3 in the fourth.
            FormatRow("p11", 2, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p12", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            // p13 and p14 get identical arguments (4,0,0,2,0). p15, p16 and p20 share (0,0,0,2,0).
            FormatRow("p13", 4, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p14", 4, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p15", 0, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p16", 0, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p20", 0, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p30", 2, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            // p69 and P69 differ only in the first figure, 1 against 0.
            FormatRow("p69", 1, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P69", 0, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("w11", 0, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("w12", 0, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            // Every p-family border call passes 12 as its third argument, equal to the twelve
            // entries of each p key, and 1 as its fourth. The fifth argument is 1, 2 or 3.
            TopBorder("p21", 0, 12, 1, 3, KnownColor.Black);
            // p21's TopBorder and p22's BottomBorder both use 3 as their fifth figure, while p23
            // between them gets no border call.
            BottomBorder("p22", 0, 12, 1, 3, 0, KnownColor.Black);
            TopBorder("p11", 0, 12, 1, 1, KnownColor.Black);
            // BottomBorder takes one more integer than TopBorder. It is 15 for p11, p15, p16, p20
            // and a11, and 0 for every other key.
            BottomBorder("p11", 0, 12, 1, 1, 15, KnownColor.Black);
            BottomBorder("p12", 0, 12, 1, 2, 0, KnownColor.Black);
            // Both p13 borders start at 7, the first true entry of p13.
            TopBorder("p13", 7, 12, 1, 2, KnownColor.Black);
            BottomBorder("p13", 7, 12, 1, 2, 0, KnownColor.Black);
            // p14's borders start at 5. The p15 and p16 calls below also pass 5 but set only a
            // bottom border.
            TopBorder("p14", 5, 12, 1, 2, KnownColor.Black);
            BottomBorder("p14", 5, 12, 1, 2, 0, KnownColor.Black);
            BottomBorder("p15", 5, 12, 1, 1, 15, KnownColor.Black);
            BottomBorder("p16", 5, 12, 1, 1, 15, KnownColor.Black);
            TopBorder("p20", 0, 12, 1, 2, KnownColor.Black);
            BottomBorder("p20", 0, 12, 1, 2, 15, KnownColor.Black);
            TopBorder("p30", 0, 12, 1, 2, KnownColor.Black);
            BottomBorder("p30", 0, 12, 1, 2, 0, KnownColor.Black);
            // p69 and P69 get the same four border calls with weight 1 throughout.
            TopBorder("p69", 0, 12, 1, 1, KnownColor.Black);
            BottomBorder("p69", 0, 12, 1, 1, 0, KnownColor.Black);
            TopBorder("P69", 0, 12, 1, 1, KnownColor.Black);
            BottomBorder("P69", 0, 12, 1, 1, 0, KnownColor.Black);
            // Of the a keys, only a21 receives no separator call.
            SeparatorBeforeFirstColumn("a00", false);
            SeparatorBeforeFirstColumn("a11", false);
            SeparatorBeforeFirstColumn("a12", false);
            SeparatorBeforeFirstColumn("a13", false);
            // a21 and a13 take the larger first figure 4, and a12 takes all zeros except its first
            // figure.
            FormatRow("a21", 4, 0, 0, 3, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("a11", 2, 0, 0, 2, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("a12", 1, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("a13", 4, 0, 0, 3, 0, Fonts.CourierNew12, KnownColor.Black);
            // The a-family borders pass 6 as their third figure, matching six entries per a key.
            TopBorder("a21", 0, 6, 1, 3, KnownColor.Black);
            BottomBorder("a21", 0, 6, 1, 3, 0, KnownColor.Black);
            TopBorder("a11", 0, 6, 1, 1, KnownColor.Black);
            BottomBorder("a11", 0, 6, 1, 1, 15, KnownColor.Black);
            BottomBorder("a12", 0, 6, 1, 3, 0, KnownColor.Black);
            // a13's borders start at 5, as its flags turn true on the fifth entry.
            TopBorder("a13", 5, 6, 1, 3, KnownColor.Black);
            BottomBorder("a13", 5, 6, 1, 3, 0, KnownColor.Black);
            // Of the d keys, only d11 and d31 get separator calls.
            SeparatorBeforeFirstColumn("d11", false);
            SeparatorBeforeFirstColumn("d31", false);
            // d21, d01 and d31 get FormatRow calls. d00 and d11 get none.
            FormatRow("d21", 4, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("d01", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("d31", 1, 0, 0, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            // Every d border passes 8, the d entry count, and uses 1 for both the fourth and fifth
            // figures.
            TopBorder("d21", 0, 8, 1, 1, KnownColor.Black);
            BottomBorder("d21", 0, 8, 1, 1, 0, KnownColor.Black);
            TopBorder("d01", 0, 8, 1, 1, KnownColor.Black);
            BottomBorder("d01", 0, 8, 1, 1, 0, KnownColor.Black);
            TopBorder("d31", 0, 8, 1, 1, KnownColor.Black);
            BottomBorder("d31", 0, 8, 1, 1, 0, KnownColor.Black);
            // The n keys use CourierNew11 in FormatRow, unlike the p, a and d keys. n00 gets no
            // FormatRow call, and n02 alone sets the last integer to 2.
            FormatRow("n01", 2, 0, 0, 2, 0, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("n02", 1, 0, 0, 0, 2, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("n03", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("n04", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("n05", 2, 0, 0, 2, 0, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("n06", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("n07", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
            // The n family gets three border calls, all with 3 as the third figure, matching three
            // entries per n key: a top border on n01, a bottom border on n02 and a top border on
            // n05.
            TopBorder("n01", 0, 3, 1, 2, KnownColor.Black);
            BottomBorder("n02", 0, 3, 1, 2, 0, KnownColor.Black);
            TopBorder("n05", 0, 3, 1, 2, KnownColor.Black);
            // The k calls copy the n calls figure for figure.
            FormatRow("k01", 2, 0, 0, 2, 0, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("k02", 1, 0, 0, 0, 2, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("k03", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("k04", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("k05", 2, 0, 0, 2, 0, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("k06", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
            FormatRow("k07", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
            TopBorder("k01", 0, 3, 1, 2, KnownColor.Black);
            BottomBorder("k02", 0, 3, 1, 2, 0, KnownColor.Black);
            TopBorder("k05", 0, 3, 1, 2, KnownColor.Black);
            // The b, m, t and v keys get separator calls. Only v01, v02 and v04 are also given
            // FormatRow.
            SeparatorBeforeFirstColumn("b00", false);
            SeparatorBeforeFirstColumn("b01", false);
            SeparatorBeforeFirstColumn("b02", false);
            SeparatorBeforeFirstColumn("m01", false);
            SeparatorBeforeFirstColumn("t01", false);
            SeparatorBeforeFirstColumn("v01", false);
            // v01 and v04 pass 76 as their third figure, and v02 passes 50. These are the only
            // nonzero third figures besides f01's 130.
            FormatRow("v01", 1, 0, 76, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            SeparatorBeforeFirstColumn("v02", false);
            FormatRow("v02", 0, 0, 50, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            SeparatorBeforeFirstColumn("v03", false);
            SeparatorBeforeFirstColumn("v04", false);
            FormatRow("v04", 1, 0, 76, 0, 2, Fonts.CourierNew12, KnownColor.Black);
            SeparatorBeforeFirstColumn("f00", false);
            SeparatorBeforeFirstColumn("f01", false);
            // f01's FormatRow is its only call besides the separator. f00 has no FormatRow.
            FormatRow("f01", 0, 0, 130, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            SeparatorBeforeFirstColumn("e01", false);
            // The only FormatRow that passes Arial10. Every other FormatRow call uses CourierNew12
            // or CourierNew11.
            FormatRow("e01", 1, 0, 0, 0, 2, Fonts.Arial10, KnownColor.Black);
            // e02 through e05 get only separator calls, with no FormatRow or border settings.
            SeparatorBeforeFirstColumn("e02", false);
            SeparatorBeforeFirstColumn("e03", false);
            SeparatorBeforeFirstColumn("e04", false);
            SeparatorBeforeFirstColumn("e05", false);
        }
    }
}
