/*
 * Registers the layout for one report class as a flat series of calls into the ReportBase helpers
 * inherited by the partial class BUDZETOBIEKT1. The first block calls Rtf once per entry for each
 * string row key: five keys starting with "x" get three entries each, and the keys starting with
 * "p" or "P" get fifteen each. Every entry carries a code string, a font, an alignment, a flag and
 * three KnownColor values. The second block sets page-level values, then attaches row formatting
 * and top and bottom borders to most of those same keys. Nothing is computed: all values are
 * literals, so changing the layout means editing these arguments.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1 {
    public partial class BUDZETOBIEKT1: ReportBase {
        /// <summary>
        /// Overrides the ReportBase hook and builds the whole definition in one pass. The Rtf
        /// registrations come first and the row-level formatting comes after. Within one key the
        /// calls sit next to each other and follow one fixed sequence of code strings, so moving a
        /// call changes its position in that key's sequence.
        /// </summary>
        public override void Init() {
            // x00 has three entries, all centred, all with the flag true, and all with
            // DarkSlateGray, DarkSlateGray, White. Its code strings "37X", "5X", "43X" are the
            // same as x01's. No FormatRow, border or separator call later in this method names
            // x00.
            base.Rtf("x00", "37X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x00", "5X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x00", "43X", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 repeats x00's three code strings and colours and changes only the alignment,
            // which is Right for every entry. x01 is the only x key that gets both a top and a
            // bottom border further down.
            base.Rtf("x01", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x01", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x01", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // From x02 on, the third entry uses "41Z" in place of "43X". The alignments are mixed
            // here: Left, Right, Center.
            base.Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x02", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x02", "41Z", Fonts.CourierNew10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 matches x02 entry for entry except that its third entry is left-aligned instead
            // of centred.
            base.Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x03", "5X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x03", "41Z", Fonts.CourierNew10, Alignment.Left, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose flag is false on all three entries. It is also the key
            // passed to SeparatorBeforeFirstColumn and the one that gets its own FormatRow and
            // bottom border below.
            base.Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x04", "5X", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            base.Rtf("x04", "41Z", Fonts.CourierNew10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // P00 opens the fifteen-entry groups in Arial8, all with Black, Black, White. Every
            // entry is centred with the flag true except the fifteenth, which is left-aligned. Its
            // code strings in order are 5X, 6X, 6X, 4X, five times 5X, 32X, 15X, 13X, 2X, 11X, 4X.
            base.Rtf("P00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "32X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last entry of each fifteen-entry group is left-aligned while the entries before
            // it in the same group are not. This holds for P00, p00, p21, p22 and, after their
            // leading left entry, for the p01-style groups as well.
            base.Rtf("P00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 is registered as a separate key from P00 but repeats it call for call: same code
            // strings, Arial8, alignments, flags and colours. A change to one of these two groups
            // is not carried over to the other. Neither key gets a FormatRow or border call later
            // in this method.
            base.Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "32X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "13X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "2X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "11X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p21 switches to Arial9 and right-aligns every entry except the last one, which is
            // left-aligned. Its code strings follow P00's except the fourteenth, which is 13X
            // instead of 11X, and the fifteenth, which is 5X instead of 4X.
            base.Rtf("p21", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "32X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "13X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "2X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From p21 onward the fourteenth entry is 13X or 13Y, never the 11X used by P00 and
            // p00.
            base.Rtf("p21", "13X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p21", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 is identical to p21 in every Rtf argument. The two keys differ only in the first
            // FormatRow argument further down: 2 for p21 and 1 for p22.
            base.Rtf("p22", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "4X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "5X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "32X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "15X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "13X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "2X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "13X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p22", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 starts a group with a different pattern. The first and last entries are
            // left-aligned and all others are centred. The flag is false on the second, third and
            // fifth through eighth entries and true on the rest. This flag pattern is repeated
            // exactly in p02, P01, P02 and p03.
            base.Rtf("p01", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In the p01-style groups, the tenth through twelfth entries use a Y suffix (32Y, 15Y,
            // 13Y) where P00, p00, p21 and p22 use X. The second through ninth and the thirteenth
            // entries keep X.
            base.Rtf("p01", "32Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "15Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "13Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "13Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p01", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 repeats p01 except for the fourteenth code string. Its Rtf arguments match those
            // of P02 and p03 exactly.
            base.Rtf("p02", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "32Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "15Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "13Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // 13X here, against 13Y in p01 and P01. This single suffix separates the p01/P01 pair
            // from the p02/P02/p03 trio.
            base.Rtf("p02", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p02", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P01 repeats p01 call for call, including the 13Y fourteenth entry. Both keys then
            // receive the same border arguments, but their FormatRow calls differ in no argument
            // either, so the two are fully alike in this method.
            base.Rtf("P01", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "32Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "15Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "13Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "13Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P01", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P02 repeats p02 call for call, including 13X in the fourteenth position.
            base.Rtf("P02", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "32Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "15Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "13Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("P02", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 is the fifth group with the p01-style flags and alignments. Its Rtf arguments
            // are identical to p02 and P02, and its FormatRow and border calls below match those
            // of P01 and P02.
            base.Rtf("p03", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "6X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "4X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "5X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "32Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "15Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "13Y", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "2X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "13X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            base.Rtf("p03", "5X", Fonts.Arial9, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar, Skala, FormatRow, TopBorder and BottomBorder are called through this, while
            // Rtf, MarginesInit and SeparatorBeforeFirstColumn are called through base. A base
            // call always runs the ReportBase implementation even if this class overrides it. A
            // this call dispatches virtually, so an override in any part of this partial class
            // would run instead.
            this.Rozmiar(0, 0);
            // Four integer arguments passed straight to ReportBase; nothing else in this method
            // reads them.
            base.MarginesInit(0, 5, 5, 2);
            this.Skala(100, 100);
            // Only x04 is named here, with false. No other key gets a SeparatorBeforeFirstColumn
            // call in this method.
            base.SeparatorBeforeFirstColumn("x04", false);
            // x01 takes 4, 0, 5, 4, 2 with CourierNew10 and DarkSlateGray. That font and colour
            // are the same as in its Rtf entries. Its first and fourth numbers are the largest
            // among all the FormatRow calls here.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 gets both borders. The top border uses 0, 3, 1, 4 and the bottom uses 0, 3, 1,
            // 2, 0. The second argument, 3, equals the number of Rtf entries registered for each x
            // key; the p-row borders below use 15, the number registered for each p key.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 share the same FormatRow arguments, all zero except the third (5), and
            // neither gets a border call.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04's FormatRow differs from x02's in the first argument (1 instead of 0) and the
            // fifth (2 instead of 0). x04 is then given a bottom border with the same arguments as
            // x01's, but no top border.
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // Each p-row FormatRow passes CourierNew12, although the same keys' Rtf entries use
            // Arial9. Both values are kept as given, so whichever one the base class applies, the
            // other is not set here. Across these calls only the first argument varies: 2 for p21,
            // 1 for p22 and p02, and 0 for p01, P01, P02 and p03.
            this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("P02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p21 and p22 take top and bottom borders with 2 as the third argument. The remaining
            // p rows use 0 for the top border's third argument and 1 for the bottom's.
            this.TopBorder("p21", 0, 15, 2, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 15, 2, 2, 0, KnownColor.Black);
            this.TopBorder("p22", 0, 15, 2, 2, KnownColor.Black);
            this.BottomBorder("p22", 0, 15, 2, 2, 0, KnownColor.Black);
            // p01, p02, P01, P02 and p03 all share the pair TopBorder(0, 15, 0, 2) and
            // BottomBorder(0, 15, 1, 2, 0). The fourth argument is 2 on every p-row border, and
            // the trailing 0 on every BottomBorder call here.
            this.TopBorder("p01", 0, 15, 0, 2, KnownColor.Black);
            this.BottomBorder("p01", 0, 15, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 15, 0, 2, KnownColor.Black);
            this.BottomBorder("p02", 0, 15, 1, 2, 0, KnownColor.Black);
            this.TopBorder("P01", 0, 15, 0, 2, KnownColor.Black);
            this.BottomBorder("P01", 0, 15, 1, 2, 0, KnownColor.Black);
            this.TopBorder("P02", 0, 15, 0, 2, KnownColor.Black);
            this.BottomBorder("P02", 0, 15, 1, 2, 0, KnownColor.Black);
            this.TopBorder("p03", 0, 15, 0, 2, KnownColor.Black);
            this.BottomBorder("p03", 0, 15, 1, 2, 0, KnownColor.Black);
        }
    }
}
