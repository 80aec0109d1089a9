/*
 * Sets up a report layout through calls inherited from ReportBase. Init registers 80 Rtf entries,
 * each pairing a row key with a pattern string, a font, an alignment, a flag and three colors,
 * then makes keyless Rozmiar and Skala calls and adds per-key row formatting and borders. The
 * entries form two families: five x keys (x00 to x04) with three entries each in Tahoma10 and
 * DarkSlateGray, and five p keys (p21, p00 to p03) with thirteen entries each in Arial8 and Black.
 * Every row-level call comes after all entries and names only keys registered above.
 */
namespace QualaTro.Report.M1.MgZestfakt {
    public partial class FASF03 : QualaTro.Algor.ReportBase {
        /// <summary>
        /// Overrides ReportBase.Init. It reads no fields or arguments, so every value it registers
        /// is fixed here. Entries take no position argument, so within one key their order in this
        /// method is the only thing that separates them, and moving a line changes which settings
        /// sit at which position.
        /// </summary>
        public override void Init() {
            // The three x00 entries differ only in pattern string, and all are LEFT_LOWTOP with
            // the flag true. In every entry of this method the first two colors are equal and the
            // third is White. The pattern strings 37X, 5X and 43X recur in that order for each x
            // key, so the x keys line up position by position.
            this.Rtf("x00", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x00", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x00", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // x01 keeps x00's patterns and colors but uses LEFT_AND_RIGHT for all three entries.
            // Further down it is also the x key with the most row settings: a FormatRow whose
            // first number is 4, plus both a top and a bottom border.
            this.Rtf("x01", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x01", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x01", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // x02 and x03 differ from each other only in the alignment of their third entry:
            // LEFT_LOWTOP here and CENTER_LOWTOP for x03. Both center the first entry and use
            // LEFT_AND_RIGHT for the second.
            this.Rtf("x02", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x02", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x02", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x03", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x03", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x03", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // x04 is the only key whose entries pass false as the fifth argument. It is also the
            // one key given SeparatorBeforeFirstColumn below, again with false, so a change to
            // either call should be checked against the other.
            this.Rtf("x04", "37X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.CENTER_LOWTOP, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x04", "5X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.LEFT_LOWTOP, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            this.Rtf("x04", "43X", QualaTro.Algor.Fonts.Tahoma10, QualaTro.Algor.Alignment.LEFT_LOWTOP, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            // p21 differs from p00 in its first two pattern strings (1X then 5XXX, against 2X then
            // 3X) and in alignment. Every p21 entry is LEFT_AND_RIGHT except the second, which is
            // the only entry in this method that uses plain LEFT.
            this.Rtf("p21", "1X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "5XXX", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "17X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // The fourth entry of every p key is 1X. The third entry is 17X in p21, p00, p02 and
            // p03, and only p01 replaces it with 22Z.
            this.Rtf("p21", "1X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "6X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "9X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "5X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "6X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Positions eleven to thirteen are 13X in p21 and p00, while p01, p02 and p03 put a
            // numeric pattern with two decimals in those same positions.
            this.Rtf("p21", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p21", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p00 has the same pattern strings as p02 and p03. Its alignment is mostly
            // LEFT_LOWTOP, with LEFT_AND_RIGHT at positions five, eight, ten and eleven to
            // thirteen. Like x00, p00 gets no FormatRow, TopBorder or BottomBorder call below.
            this.Rtf("p00", "2X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "17X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "1X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "6X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "9X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "5X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "6X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p00", "13X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_AND_RIGHT, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p01 is the only key whose fifth and sixth entries are not an X-count pattern.
            // Instead it uses a run of digit placeholders and a pattern built from MM and yyyy
            // separated by dots. Its alignment matches p02 and p03 at every position.
            this.Rtf("p01", "2X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "22Z", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "1X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // This entry and the 5X and 6X entries further on are centered. The other entries up
            // to position ten are LEFT_LOWTOP.
            this.Rtf("p01", "#######", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "Add.MM.yyyy", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "5X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "6X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Read as a .NET custom numeric format, this pattern always shows two decimals, from
            // its 0.00 tail, and has a literal space three digits left of the point. For example,
            // 1234.5 becomes 1 234.50. p01, p02 and p03 all use it, centered, for their last three
            // entries.
            this.Rtf("p01", "######## ##0.00", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "######## ##0.00", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p01", "######## ##0.00", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p02 and p03 match entry for entry in every argument, and their FormatRow, TopBorder
            // and BottomBorder calls below match too. A change meant for both has to be made in
            // both blocks.
            this.Rtf("p02", "2X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "17X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "1X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "6X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "9X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "5X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "6X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "######## ##0.00", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "######## ##0.00", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p02", "######## ##0.00", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // p03 uses the same thirteen patterns and alignments as p02. Its entries are centered
            // at positions eight and ten to thirteen and LEFT_LOWTOP elsewhere.
            this.Rtf("p03", "2X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "17X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "1X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "6X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "9X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "5X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "3X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.LEFT_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "6X", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "######## ##0.00", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "######## ##0.00", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            this.Rtf("p03", "######## ##0.00", QualaTro.Algor.Fonts.Arial8, QualaTro.Algor.Alignment.CENTER_LOWTOP, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Called once, after all 80 entries are registered, with both arguments 0. It takes no
            // key, unlike every call after it.
            this.Rozmiar(0, 0);
            // Called once with both arguments 100, again with no key.
            this.Skala(100, 100);
            // Only x04 gets this call, and it passes false, the same value the x04 entries pass as
            // their flag.
            this.SeparatorBeforeFirstColumn("x04", false);
            // FormatRow is called for x01 to x04 and for p01, p02, p03 and p21, but not for x00 or
            // p00. The fonts given here, CourierNew10 for x keys and CourierNew12 for p keys,
            // differ from those given to the same keys' Rtf entries (Tahoma10 and Arial8), so
            // editing one font does not touch the other in this method.
            this.FormatRow("x01", 4, 0, 5, 4, 2, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // x01 is the only x key with a top border. Its border calls pass 3 in second place
            // where the p keys pass 13, matching the entry count of each family.
            this.TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            // x04 repeats exactly these bottom-border numbers further down, so x01 and x04 are the
            // two x keys with a bottom border. x02 and x03 have none.
            this.BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // x02 and x03 pass identical numbers: zeros, apart from the 5 in third place. Every x
            // key passes 5 in third place, while the p keys pass 0 there.
            this.FormatRow("x02", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            // x04 differs from x02 and x03 only in its first and last numbers (1 and 2). Its last
            // number, 2, matches x01's.
            this.FormatRow("x04", 1, 0, 5, 0, 2, QualaTro.Algor.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // p01 passes 0 as the first number where p02, p03 and p21 pass 4. Otherwise the four p
            // calls are identical, all in CourierNew12 and Black.
            this.FormatRow("p01", 0, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("p02", 4, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("p03", 4, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.FormatRow("p21", 4, 0, 0, 2, 2, QualaTro.Algor.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p01's top border passes 0 in second place, where every other p border passes 13. Its
            // bottom border matches the other p keys'.
            this.TopBorder("p01", 0, 0, 0, 2, System.Drawing.KnownColor.Black);
            this.BottomBorder("p01", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
            this.TopBorder("p02", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            this.BottomBorder("p02", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
            this.TopBorder("p03", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            this.BottomBorder("p03", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
            // p21's borders match p02's and p03's exactly. All p borders use Black, the same color
            // their entries use, while the x borders use DarkSlateGray.
            this.TopBorder("p21", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            this.BottomBorder("p21", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
        }
    }
}
