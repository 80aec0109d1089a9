/*
 * Configures the fixed layout of the ROZFAKTURY report in one Init override that makes only calls
 * on this instance, with literal arguments and no branching. It first registers runs of Rtf
 * entries under string row keys, x00 to x04 and p00 to p33; each entry carries a width or format
 * string, a font, an alignment, a flag and three colours. It then sets Rozmiar, Skala and the
 * separator option. Finally it applies FormatRow, TopBorder and BottomBorder settings to most of
 * the same keys. The key strings are the only link between these stages, so a renamed or mistyped
 * key must be changed in every call that names it.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.RozPln
{
    public partial class ROZFAKTURY : ReportBase
    {
        /// <summary>
        /// Runs straight through without conditions or loops, so every instance receives an
        /// identical configuration, and nothing here reads report data. All Rtf registrations come
        /// before the Rozmiar, Skala, separator, FormatRow and border calls, and each later call
        /// names only keys already registered above it.
        /// </summary>
        public override void Init()
        {
            // Each x key gets a run of three calls with the same width strings in the same order
            // (37X, then 5X, then 43X). All of them use Tahoma10 and the DarkSlateGray,
            // DarkSlateGray, White colour triple, so only the alignment and the flag vary between
            // x rows. In x00 all three entries are centred and flagged true.
            this.Rtf("x00", "37X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "5X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x00", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 uses RightTop for all three entries, unlike x02 and x03 below, which mix Right,
            // RightTop and Center. x01 is also the only x key given a TopBorder further down.
            this.Rtf("x01", "37X", Fonts.Tahoma10, Alignment.RightTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "5X", Fonts.Tahoma10, Alignment.RightTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x01", "43X", Fonts.Tahoma10, Alignment.RightTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 differ only in the alignment of their third entry: Center here, Right in
            // x03. Both later receive the same FormatRow arguments and no border calls.
            this.Rtf("x02", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "5X", Fonts.Tahoma10, Alignment.RightTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x02", "43X", Fonts.Tahoma10, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "37X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "5X", Fonts.Tahoma10, Alignment.RightTop, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x03", "43X", Fonts.Tahoma10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x run flagged false on all three entries. It is also the key passed
            // to SeparatorBeforeFirstColumn, and apart from x01 the only x key given a
            // BottomBorder, with the same arguments as x01's.
            this.Rtf("x04", "37X", Fonts.Tahoma10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "5X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            this.Rtf("x04", "43X", Fonts.Tahoma10, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 and p22 are the only runs in Verdana8, and every entry in both is RightTop. Each
            // has eleven entries, like every p run, but their widths differ from each other: p21
            // has 4X, 15X and 19X in the positions where p22 has 3X, 13X and 23X.
            this.Rtf("p21", "2X", Fonts.Verdana8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "4X", Fonts.Verdana8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "3X", Fonts.Verdana8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "4X", Fonts.Verdana8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "7X", Fonts.Verdana8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);            
            this.Rtf("p21", "15X", Fonts.Verdana8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From here to the end of the run the flag is true, so p21 has six false entries
            // followed by five true ones. p22 switches earlier, after four.
            this.Rtf("p21", "19X", Fonts.Verdana8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "10X", Fonts.Verdana8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These two calls have identical arguments, yet each counts toward the eleven entries
            // of p21; removing one leaves a run of ten.
            this.Rtf("p21", "13X", Fonts.Verdana8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "13X", Fonts.Verdana8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p21", "14X", Fonts.Verdana8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("p22", "2X", Fonts.Verdana8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "4X", Fonts.Verdana8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "3X", Fonts.Verdana8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "3X", Fonts.Verdana8, Alignment.RightTop, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p22 turns the flag on from this fifth entry onward, giving four false and seven true
            // entries.
            this.Rtf("p22", "7X", Fonts.Verdana8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Verdana8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "23X", Fonts.Verdana8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "10X", Fonts.Verdana8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Verdana8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "13X", Fonts.Verdana8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p22", "14X", Fonts.Verdana8, Alignment.RightTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // p00 is registered here but never passed to FormatRow, TopBorder or BottomBorder
            // below. It is the only run in Arial8. It opens with 1X and three 3X entries instead
            // of the 2X, 4X, 3X, 3X opening shared by most other p runs. Its first eight entries
            // are centred and the last three right-aligned.
            this.Rtf("p00", "1X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "5X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "18X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "21X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // In p00 only this eighth entry and the final numeric entry are flagged true, the same
            // positions that are flagged in p02 and most of the bold runs.
            this.Rtf("p00", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Every run from p00 to p33 except p21 and p22 ends with three numeric format strings
            // instead of widths. The first two are identical and have four leading # characters,
            // and the third has one fewer. All three are right-aligned, and only the third is
            // flagged true.
            this.Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "#### ### ##0.00", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "### ### ##0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p01 and p11 are built from identical Rtf calls in Tahoma7, and their FormatRow calls
            // also match. Only their TopBorder and BottomBorder arguments below tell them apart.
            this.Rtf("p01", "2X", Fonts.Tahoma7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "4X", Fonts.Tahoma7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "3X", Fonts.Tahoma7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "3X", Fonts.Tahoma7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "7X", Fonts.Tahoma7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The sixth and seventh entries share the 20X width but differ in font and alignment:
            // this one is Tahoma7 with LeftTopMerge, the next Tahoma6 with LeftTopUnderTop. Only
            // p01 and p11 use these two alignments or the Tahoma6 font.
            this.Rtf("p01", "20X", Fonts.Tahoma7, Alignment.LeftTopMerge, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "20X", Fonts.Tahoma6, Alignment.LeftTopUnderTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This entry takes the string Add.MM.yyyy in place of a width or numeric format, and
            // is centred and flagged true. The same string appears only in p01 and p11.
            this.Rtf("p01", "Add.MM.yyyy", Fonts.Tahoma7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "#### ### ##0.00", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "#### ### ##0.00", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "### ### ##0.00", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // This run is identical to the p01 run above, call for call; see the border calls for
            // p11 for where the two keys diverge.
            this.Rtf("p11", "2X", Fonts.Tahoma7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "4X", Fonts.Tahoma7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "3X", Fonts.Tahoma7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "3X", Fonts.Tahoma7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "7X", Fonts.Tahoma7, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "20X", Fonts.Tahoma7, Alignment.LeftTopMerge, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "20X", Fonts.Tahoma6, Alignment.LeftTopUnderTop, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "Add.MM.yyyy", Fonts.Tahoma7, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "#### ### ##0.00", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "#### ### ##0.00", Fonts.Tahoma7, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p11", "### ### ##0.00", Fonts.Tahoma7, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 serves as the pattern for the bold runs. p03, p04, p05, p32 and p33 repeat it
            // exactly, p10 differs only in the flag of its eighth entry, and p19 differs only in
            // its fifth width. All of them use Tahoma7Bold, centre the first eight entries and
            // right-align the three numeric ones.
            this.Rtf("p02", "2X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "4X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The fifth and sixth entries use Z and Y suffixes rather than X. These suffixes occur
            // only in the bold runs.
            this.Rtf("p02", "55Z", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "13Y", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "24X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The flag is true on this eighth entry and on the last numeric entry only, matching
            // p00's pattern.
            this.Rtf("p02", "10X", Fonts.Tahoma7Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p02", "### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // This run is the same eleven calls as p02. p03 differs from p02 only in its FormatRow
            // and border arguments further down.
            this.Rtf("p03", "2X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "4X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "55Z", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "13Y", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "24X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "10X", Fonts.Tahoma7Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p03", "### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 repeats p03 exactly in its Rtf run, its FormatRow arguments and both of its
            // borders.
            this.Rtf("p04", "2X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "4X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "55Z", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "13Y", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "24X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "10X", Fonts.Tahoma7Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p04", "### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            // p05 is a further exact copy of p03 in every call that names it, like p04.
            this.Rtf("p05", "2X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "4X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "55Z", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "13Y", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "24X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "10X", Fonts.Tahoma7Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p05", "### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p10 follows the bold pattern with one change, at its eighth entry.
            this.Rtf("p10", "2X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "4X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "55Z", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "13Y", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "24X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Unlike every other bold run, this eighth entry is flagged false, so in p10 only the
            // last numeric entry carries true.
            this.Rtf("p10", "10X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p10", "### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);


            this.Rtf("p19", "2X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "4X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // 48Z replaces the 55Z used by the other bold runs; this is p19's only Rtf difference
            // from p02.
            this.Rtf("p19", "48Z", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "13Y", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "24X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "10X", Fonts.Tahoma7Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p19", "### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p32 repeats p02's Rtf calls, FormatRow arguments and TopBorder. Its BottomBorder
            // differs only in the last argument, 15 instead of 0.
            this.Rtf("p32", "2X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "4X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "55Z", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "13Y", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "24X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "10X", Fonts.Tahoma7Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p32", "### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p33 relates to p03 as p32 does to p02. The Rtf, FormatRow and TopBorder calls are
            // identical, and only the final BottomBorder argument is raised from 0 to 15.
            this.Rtf("p33", "2X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "4X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "3X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "55Z", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "13Y", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "24X", Fonts.Tahoma7Bold, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "10X", Fonts.Tahoma7Bold, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "#### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p33", "### ### ##0.00", Fonts.Tahoma7Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Rozmiar and Skala are each called once with fixed literal pairs, after every Rtf run
            // and before any row formatting.
            this.Rozmiar(0, 0);
            this.Skala(100, 100);
            // Only x04 is named here, with the flag false; no other key gets a separator setting
            // in this method.
            this.SeparatorBeforeFirstColumn("x04", false);

            // The x rows use CourierNew10 with DarkSlateGray in FormatRow, matching the colour of
            // their Rtf entries, whereas every p row uses CourierNew12 with Black. The third
            // argument is 5 on every x row and 0 on every p row. x00 gets no FormatRow call. x01
            // is the only x key whose first argument is 4 and whose fourth argument is non-zero.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x01 gets both a TopBorder and a BottomBorder, and its BottomBorder arguments are
            // repeated exactly for x04 below.
            this.TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // x02 and x03 share all their FormatRow arguments and get no border calls.
            this.FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 differs from x02 and x03 in its first argument, 1, and in its last numeric
            // argument, 2, which it shares with x01.
            this.FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // Among the p rows, the fourth and fifth arguments take these pairs: 3,4 for p01 and
            // p11; 3,3 for p19; 1,1 for p02, p10 and p32; 6,6 for p03, p04, p05 and p33; and 2,2
            // for p21 and p22. The first argument is 0 for p01, p11 and p19, 2 for p10 and p21,
            // and 1 for the rest.
            this.FormatRow("p01", 0, 0, 0, 3, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p03", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p04", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p05", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            // p10 shares the 1,1 pair with p02 and p32, but its first argument is 2 rather than 1.
            this.FormatRow("p10", 2, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p11", 0, 0, 0, 3, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p19", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p32", 1, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p33", 1, 0, 0, 6, 6, Fonts.CourierNew12, KnownColor.Black);
            // p21 and p22 share the 2,2 pair and differ only in the first argument, 2 against 1.
            this.FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);

            // p01 and p22 are the only rows whose TopBorder has 0 as its second argument. p01's
            // BottomBorder ends with 4, as p11's does, where every other BottomBorder ends with 0
            // or 15.
            this.TopBorder("p01", 0, 0, 0, 3, KnownColor.Black);
            this.BottomBorder("p01", 0, 11, 0, 0, 4, KnownColor.Black);

            // p02 and p32 are the only rows whose TopBorder starts at 9; every other TopBorder
            // call starts at 0.
            this.TopBorder("p02", 9, 11, 1, 1, KnownColor.Black);
            this.BottomBorder("p02", 0, 11, 1, 1, 0, KnownColor.Black);


            // p03, p04, p05 and p33 share the TopBorder arguments 0, 11, 1, 6, and p03, p04 and
            // p05 also share the same BottomBorder.
            this.TopBorder("p03", 0, 11, 1, 6, KnownColor.Black);
            this.BottomBorder("p03", 0, 11, 1, 6, 0, KnownColor.Black);

            this.TopBorder("p32", 9, 11, 1, 1, KnownColor.Black);
            // The trailing 15 appears only here and in p33's BottomBorder.
            this.BottomBorder("p32", 0, 11, 1, 1, 15, KnownColor.Black);

            this.TopBorder("p33", 0, 11, 1, 6, KnownColor.Black);
            this.BottomBorder("p33", 0, 11, 1, 6, 15, KnownColor.Black);

            this.TopBorder("p04", 0, 11, 1, 6, KnownColor.Black);
            this.BottomBorder("p04", 0, 11, 1, 6, 0, KnownColor.Black);

            this.TopBorder("p05", 0, 11, 1, 6, KnownColor.Black);
            this.BottomBorder("p05", 0, 11, 1, 6, 0, KnownColor.Black);

            // p10 and p19 get identical TopBorder and BottomBorder arguments, though their
            // FormatRow arguments differ.
            this.TopBorder("p10", 0, 11, 1, 1, KnownColor.Black);
            this.BottomBorder("p10", 0, 11, 1, 1, 0, KnownColor.Black);

            // Compared with p01, p11's TopBorder has 11 and 1 as its second and third arguments
            // instead of 0 and 0, and its BottomBorder has 1 instead of 0 as the third. The
            // remaining values (3 for the top; 0 and 4 for the bottom) match p01's.
            this.TopBorder("p11", 0, 11, 1, 3, KnownColor.Black);
            this.BottomBorder("p11", 0, 11, 1, 0, 4, KnownColor.Black);

            this.TopBorder("p19", 0, 11, 1, 1, KnownColor.Black);
            this.BottomBorder("p19", 0, 11, 1, 1, 0, KnownColor.Black);

            // p21 and p22 mirror each other. p21 has 11 as the second TopBorder argument and 0 as
            // the second BottomBorder argument, and p22 has the reverse. Every other argument of
            // the pair matches, with 0 in third place where the bold rows use 1.
            this.TopBorder("p21", 0, 11, 0, 2, KnownColor.Black);
            this.BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);

            this.TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            this.BottomBorder("p22", 0, 11, 0, 2, 0, KnownColor.Black);

        }
    }
}
