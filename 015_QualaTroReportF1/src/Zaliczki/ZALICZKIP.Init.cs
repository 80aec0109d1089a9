/*
 * Builds the full layout of this report when Init runs, and holds no data of its own. First it
 * registers named row keys, x00 to x04 and p00 to p09. Each key gets several Rtf calls, and each
 * call adds one entry with a size or number-pattern string, a font, an alignment, a flag and three
 * colours. It then sets margins and scale once. Last, it gives row-level formatting and top and
 * bottom borders to some of those keys by name. Every key named in that last part is one that the
 * Rtf calls have already defined.
 */
using System.Drawing;
using QualaTro.Algor;
namespace QualaTro.Report.F1.Zaliczki
{
    public partial class ZALICZKIP : ReportBase
    {

        /// <summary>
        /// The body is one straight run of calls with no branches, inputs or return value, so its
        /// result depends only on the order and arguments written here. Within one key, the calls
        /// are listed in sequence. Moving a line from one place to another inside a key's run
        /// changes which settings pair with which position. Moving it to another key changes that
        /// key's entry count, and the border calls below depend on those counts.
        /// </summary>
        public override void Init()
        {
            // Definicja formatu
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.AlignRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // Second of three x00 entries: 37X, 5X, 43X. Their leading numbers add up to 85. x01
            // to x04 repeat the same three sizes in the same order and differ only in alignment
            // and flag.
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.AlignRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.AlignRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 keeps the x00 sizes but aligns all three entries left, where x00 aligns all
            // three right.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.AlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.AlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.AlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes alignments across its three entries: centered, left, then right. x03 below
            // uses centered, left, centered.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.AlignCentered, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.AlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.AlignRight, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 has the same sizes, font and colours as x02, so the two keys differ only in the
            // alignment of their last entry.
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.AlignCentered, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.AlignLeft, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.AlignCentered, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key whose flag is false on all three entries. x00 to x03 pass true
            // throughout.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.AlignCentered, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.AlignRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.AlignRight, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p00 has 14 entries whose leading numbers add up to 3+10+21+13+11+12+4+12+3+3+3+3+4+3
            // = 105. Only the first two pass false for the flag. The third, 21Z, is the only p00
            // size ending in Z.
            Rtf("p00", "3X", Fonts.Arial8, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "21Z", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "13X", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From this entry to the end of p00, alignment is AlignNone. The first four p00
            // entries are right-aligned.
            Rtf("p00", "11X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p01 also has 14 entries, with leading numbers summing to 115. Its flag alternates
            // irregularly: the 5th, 8th, 11th and 13th entries pass false and the others pass
            // true.
            Rtf("p01", "3X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "19X", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "13X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last eight p01 entries use AlignNone. The first six alternate between left and
            // right alignment as written.
            Rtf("p01", "5X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.AlignNone, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "7X", Fonts.Arial8, Alignment.AlignNone, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.AlignNone, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "6X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 has 14 entries summing to 124, with every flag true. The 2nd, 3rd and 4th
            // entries switch to Arial8Bold. All other p00 to p02 entries stay on Arial8.
            Rtf("p02", "3X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8Bold, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "22X", Fonts.Arial8Bold, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // After the three bold entries, p02 returns to plain Arial8, left-aligned for three
            // entries and AlignNone for the rest.
            Rtf("p02", "12X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "14X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "7X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X", Fonts.Arial8, Alignment.AlignNone, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 is the first key to put number patterns in place of sizes, at its 5th and 6th
            // entries. It still has 14 entries in total. Its third entry is 22Z, where p02 has 22X
            // in the same position.
            Rtf("p03", "3X", Fonts.Arial8, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "12X", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "22Z", Fonts.Arial8, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "11X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The pattern has three semicolon-separated sections, and its last section is 0.00.
            // The pattern entries in p07 and p08 end instead in a single space, so the two groups
            // do not share the same pattern.
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.AlignCentered, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.AlignCentered, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "6X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "7X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p04 matches p03 except in entries 2 to 4. Those entries turn to Arial8Bold, the
            // third size grows from 22Z to 23Z, and the flag on the 12X entry becomes false.
            Rtf("p04", "3X", Fonts.Arial8, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "12X", Fonts.Arial8Bold, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "23Z", Fonts.Arial8Bold, Alignment.AlignRight, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "11X", Fonts.Arial8Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Both p04 pattern entries stay Arial8 and centered even though the three entries
            // before them are bold.
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.AlignCentered, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial8, Alignment.AlignCentered, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "6X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "8X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "7X", Fonts.Arial8, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p05 moves to the Arial9 family with the same 14-entry shape as p03: three sizes,
            // 11X, two patterns, then eight sizes. Its flag is false everywhere except the 4th to
            // 6th entries and the last.
            Rtf("p05", "3X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "12X", Fonts.Arial9, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "22Z", Fonts.Arial9Bold, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "11X", Fonts.Arial9Bold, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Both p05 patterns use Arial9Bold, unlike the plain Arial8 patterns in p03 and p04.
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.AlignCentered, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.AlignCentered, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "6X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This 9th p05 entry is the only one after the patterns that is bold and
            // right-aligned. Its neighbours are plain Arial9 and left-aligned.
            Rtf("p05", "7X", Fonts.Arial9Bold, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "8X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "7X", Fonts.Arial9, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p06 differs from p05 in three entries. Its 11X entry is centered, its first pattern
            // passes false, and its 9th entry is plain Arial9 and left-aligned.
            Rtf("p06", "3X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "12X", Fonts.Arial9, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "22Z", Fonts.Arial9Bold, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "11X", Fonts.Arial9Bold, Alignment.AlignCentered, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The two p06 patterns differ only in the flag: this one passes false and the next
            // passes true.
            Rtf("p06", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.AlignCentered, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.AlignCentered, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "6X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "8X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "7X", Fonts.Arial9, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p09 is registered between p06 and p07, so the keys are not written in numeric order.
            // Its entries match p06 one for one, except the 12X entry, which uses Arial9Bold.
            Rtf("p09", "3X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "12X", Fonts.Arial9Bold, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "22Z", Fonts.Arial9Bold, Alignment.AlignRight, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "11X", Fonts.Arial9Bold, Alignment.AlignCentered, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.AlignCentered, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "{## ### ### ##0.00;-## ### ### ##0.00;0.00}", Fonts.Arial9Bold, Alignment.AlignCentered, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "6X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "8X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "7X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p09", "7X", Fonts.Arial9, Alignment.AlignLeft, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p07 has 10 entries, all in Arial9 and CadetBlue with every flag false. The leading
            // numbers of its eight sizes add up to 10+1+18+3+3+19+19+2 = 75, and two patterns
            // follow them.
            Rtf("p07", "10X", Fonts.Arial9, Alignment.AlignRight, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "1X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "18X", Fonts.Arial9, Alignment.AlignNone, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial9, Alignment.AlignNone, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "3X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "19X", Fonts.Arial9, Alignment.AlignRight, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "19X", Fonts.Arial9, Alignment.AlignRight, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "2X", Fonts.Arial9, Alignment.AlignNone, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // This pattern keeps the three-section shape, but it has a longer run of # before the
            // last group and a last section of a single space, unlike the 0.00 used by the p03 to
            // p09 patterns.
            Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.AlignCentered, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.AlignCentered, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            // p08 repeats p07 entry for entry: same sizes, fonts, alignments, flags and colours.
            // Any change meant for both must be made in both.
            Rtf("p08", "10X", Fonts.Arial9, Alignment.AlignRight, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "1X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "18X", Fonts.Arial9, Alignment.AlignNone, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial9, Alignment.AlignNone, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "3X", Fonts.Arial9, Alignment.AlignLeft, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "19X", Fonts.Arial9, Alignment.AlignRight, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "19X", Fonts.Arial9, Alignment.AlignRight, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "2X", Fonts.Arial9, Alignment.AlignNone, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.AlignCentered, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);
            Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial9, Alignment.AlignCentered, false, KnownColor.CadetBlue, KnownColor.CadetBlue, KnownColor.White);

            // Margins and scale are set once, after every Rtf entry is registered and before any
            // row-level formatting is applied.
            MarginesInit(0, 5, 5, 0);
            // Skala is called with the fixed pair 1 and 93. Nothing in this method computes or
            // checks those values.
            Skala(1, 93);


            //wiersze pomocnicze
            SeparatorBeforeFirstColumn("x04", false);
            // x01 gets the largest first and fourth values of the x keys here (4 and 4). x02 and
            // x03 get zeros in those places, and x04 gets 1 and 0. All four x keys share 5 as the
            // third value.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The 3 here equals the number of entries registered for x01. The p keys below pass
            // 14, which is the number of entries each of them has.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 receive row formatting but no TopBorder or BottomBorder call, unlike x01
            // and x04.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 is the only x key with both a SeparatorBeforeFirstColumn call and a BottomBorder
            // call, and it has no TopBorder.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // SeparatorBeforeFirstColumn, always passed false here, is called for x04, p00, p07
            // and p08 only. Those p keys get no FormatRow or border call in this method.
            SeparatorBeforeFirstColumn("p00", false);
            SeparatorBeforeFirstColumn("p07", false);
            SeparatorBeforeFirstColumn("p08", false);

            // Each p key that gets a FormatRow call passes 0, 0, 3, 3 with CourierNew12 and Black,
            // even though its Rtf entries use Arial fonts. Only the first number varies: 2 for p01
            // and p04, 1 for p02, p06 and p09, and 0 for p03 and p05.
            FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Every p TopBorder passes 0 and 14, matching the 14 entries registered for each of
            // these keys.
            TopBorder("p01", 0, 14, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 14, 0, 3, 0, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 14, 0, 3, KnownColor.Black);
            BottomBorder("p02", 0, 14, 0, 3, 0, KnownColor.Black);
            // p03 is styled like p01 and p02 apart from its first FormatRow value of 0.
            FormatRow("p03", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 14, 0, 3, KnownColor.Black);
            BottomBorder("p03", 0, 14, 0, 3, 0, KnownColor.Black);
            // p04 receives the same FormatRow and border arguments as p01.
            FormatRow("p04", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 14, 0, 3, KnownColor.Black);
            BottomBorder("p04", 0, 14, 0, 3, 0, KnownColor.Black);
            FormatRow("p05", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p05", 0, 14, 0, 3, KnownColor.Black);
            // p05's bottom border passes 6 rather than 14, as do p06 and p09. Their top borders
            // still pass 14.
            BottomBorder("p05", 0, 6, 0, 3, 0, KnownColor.Black);
            FormatRow("p06", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p06", 0, 14, 0, 3, KnownColor.Black);
            BottomBorder("p06", 0, 6, 0, 3, 0, KnownColor.Black);
            // p09 repeats p06's FormatRow and border arguments exactly, matching how its Rtf
            // entries nearly copy p06.
            FormatRow("p09", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p09", 0, 14, 0, 3, KnownColor.Black);
            BottomBorder("p09", 0, 6, 0, 3, 0, KnownColor.Black);
        }
    }
}
