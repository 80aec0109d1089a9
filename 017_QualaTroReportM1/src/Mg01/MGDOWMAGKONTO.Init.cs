/*
 * Builds the layout of one report by registering lists of cell entries under short string keys
 * through the inherited Rtf helper, then giving some of those keys row settings and borders. All
 * values are literals and every call goes to a ReportBase member, so the method's whole effect is
 * the state those helpers keep on the object. All Rtf calls for a given key sit in one unbroken
 * run, so each key's entries are registered in the order written. After every key is registered,
 * the method sets page values once and then applies FormatRow, TopBorder and BottomBorder, naming
 * only keys already registered above.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.Mg01
{
    public partial class MGDOWMAGKONTO : ReportBase
    {
        /// <summary>
        /// Takes no input and returns nothing, so each call sets the same state. It registers
        /// eighteen keys: x00 to x04, p21, p22, p00, p01, p11, p02, p03, P00, P01, z00, z02, Z00
        /// and Z02. It then makes one call each to MarginesInit, Skala and
        /// SeparatorBeforeFirstColumn, followed by the per-key row and border calls. Keys that
        /// differ only in letter case, such as p00 and P00, are separate strings; each is
        /// registered on its own here.
        /// </summary>
        public override void Init()
        {
            // Each of the five x keys gets three entries with the same leading strings "37X", "5X"
            // and "43X". All use CourierNew10, DarkSlateGray for the first two colour arguments
            // and White for the third. Between keys only the alignments and, for x04, the boolean
            // differ.
            Rtf("x00", "37X", Fonts.CourierNew10, Alignment.CenterH, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew10, Alignment.CenterH, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew10, Alignment.CenterH, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 is the only x key whose three entries all use Alignment.CenterV; x00 above uses
            // CenterH for all three.
            Rtf("x01", "37X", Fonts.CourierNew10, Alignment.CenterV, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew10, Alignment.CenterV, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew10, Alignment.CenterV, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // From x02 on, the first entry switches to Alignment.Right, while the middle entry
            // keeps CenterV for x02 and x03. x02 and x03 differ only in the third entry, CenterH
            // against Right.
            Rtf("x02", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew10, Alignment.CenterV, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew10, Alignment.CenterH, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew10, Alignment.CenterV, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew10, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key passing false as the fifth argument, and the only key later
            // given SeparatorBeforeFirstColumn.
            Rtf("x04", "37X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew10, Alignment.CenterH, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew10, Alignment.CenterH, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 and p22 get identical lists of twelve entries, all Arial8, CenterV, true and
            // Black. Later they differ only in FormatRow's second argument (2 against 1) and in
            // which border call receives 12: TopBorder for p21, BottomBorder for p22.
            Rtf("p21", "11X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "2X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "4X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "22X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "2X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "4X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "8X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "22X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "3X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 repeats p21's twelve entries in Red, except that the tenth and twelfth leading
            // strings are "10X" instead of "11X" and "12X". P00 below repeats this list exactly.
            // Neither p00 nor P00 is passed to FormatRow or to a border call.
            Rtf("p00", "11X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "2X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "22X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 has twelve entries: nine with width-style strings, then three numeric patterns
            // with no such string. The third entry uses Arial7 and the eighth uses "22Y" where p21
            // has "22X". The first four pass false and the rest true. The ninth switches to
            // CenterV and the last three to Right.
            Rtf("p01", "11X", Fonts.Arial8, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "2X", Fonts.Arial8, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "5X", Fonts.Arial7, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "8X", Fonts.Arial8, Alignment.CenterH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.CenterH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Arial8, Alignment.CenterH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "22Y", Fonts.Arial8, Alignment.CenterH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Read as a .NET custom numeric pattern inside the outer braces, the semicolons split
            // it into positive, negative and zero sections. Here the zero section is a single
            // space. "##0.00##" asks for at least two and at most four decimal places, so 1.5 ends
            // in "1.50" and 1.23456 ends in "1.2346". The integer part has 8+3+3 = 14 digit
            // placeholders, separated by literal spaces.
            Rtf("p01", @"{######## ### ##0.00##;-######## ### ##0.00##; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // With one required integer digit and two required decimals, zero gives "0.00". That
            // differs from the blank zero section of the patterns on either side.
            Rtf("p01", @"#######0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the same three-section layout as two lines up but without the trailing "##",
            // so it caps at two decimals: 1.23456 ends in "1.23" instead of "1.2346".
            Rtf("p01", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p11 copies p01 entry for entry except the seventh ("10X"), which passes false
            // instead of true. Later p11 gets FormatRow arguments 0,0,0,1,1 against p01's
            // 1,0,0,2,2, and it is the only p-row key given FormatRow without any border call.
            Rtf("p11", "11X", Fonts.Arial8, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "2X", Fonts.Arial8, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "5X", Fonts.Arial7, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "4X", Fonts.Arial8, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "8X", Fonts.Arial8, Alignment.CenterH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.CenterH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "10X", Fonts.Arial8, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "22Y", Fonts.Arial8, Alignment.CenterH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", "3X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", @"{######## ### ##0.00##;-######## ### ##0.00##; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", @"#######0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p11", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 uses bold fonts throughout. Its third entry is "4X" in Arial7Bold and its fourth
            // "5X" in Arial8Bold, the reverse of p01, where "5X" is the Arial7 third entry. All
            // eight of its leading text entries pass false, where p01 passes true from the fifth
            // on.
            Rtf("p02", "11X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "2X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial7Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "5X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "8X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "22X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Arial8Bold, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Compared with p01's pattern, only the zero section changes: "0" instead of a space,
            // so a zero value shows as "0" rather than blank.
            Rtf("p02", @"{######## ### ##0.00##;-######## ### ##0.00##;0}", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Read as a .NET pattern, "########.##" has no required digit. Zero therefore gives an
            // empty string, 0.5 gives ".5" and 2.50 gives "2.5". p01 uses "#######0.00" in this
            // slot.
            Rtf("p02", @"########.##", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This pairs with the pattern two lines up the way p01's third pattern pairs with its
            // first. It is capped at two decimals, and zero shows as "0".
            Rtf("p02", @"{######## ### ##0.00;-######## ### ##0.00;0}", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p03 matches p02 in every Rtf argument, and later in its FormatRow and border calls,
            // so the two keys end with the same settings.
            Rtf("p03", "11X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "2X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial7Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "5X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "8X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "22X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Arial8Bold, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"{######## ### ##0.00##;-######## ### ##0.00##;0}", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"########.##", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", @"{######## ### ##0.00;-######## ### ##0.00;0}", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // P00 is a copy of p00: the same twelve leading strings, fonts, alignments and Red
            // colours.
            Rtf("P00", "11X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "2X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "4X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "4X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "22X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "3X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // P01 differs from p01 only in the fourth and fifth entries, "5X" then "7X" against
            // "4X" then "8X"; both pairs' leading numbers add to 12. Later, FormatRow for P01
            // passes 0 as its second argument where p01 passes 1.
            Rtf("P01", "11X", Fonts.Arial8, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "2X", Fonts.Arial8, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "5X", Fonts.Arial7, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "5X", Fonts.Arial8, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "7X", Fonts.Arial8, Alignment.CenterH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "3X", Fonts.Arial8, Alignment.CenterH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "10X", Fonts.Arial8, Alignment.CenterH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "22Y", Fonts.Arial8, Alignment.CenterH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "3X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", @"{######## ### ##0.00##;-######## ### ##0.00##; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", @"#######0.00", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", @"{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // z00 has twelve Red entries: "11X", "49X", seven "1X", then "10X", "9X", "10X" as in
            // p00. The leading numbers of entries two to nine add to 49+7 = 56, the same total as
            // p00's 2+4+4+8+3+10+22+3.
            Rtf("z00", "11X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("z00", "49X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("z00", "10X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("z00", "9X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("z00", "10X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // z02 starts with "11X" in bold, then "61Y" in plain Arial8. Among its nine text
            // entries only the ninth ("26X") passes true. The last three are Right-aligned numeric
            // patterns, as in the p rows.
            Rtf("z02", "11X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z02", "61Y", Fonts.Arial8, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z02", "3X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z02", "5X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z02", "8X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z02", "3X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z02", "12X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z02", "3X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z02", "26X", Fonts.Arial8Bold, Alignment.CenterH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The zero section here is two spaces, and the decimals stop at ".00" with no optional
            // "##", so 1.23456 ends in "1.23" and zero shows as spaces.
            Rtf("z02", @"{######## ### ##0.00;-######## ### ##0.00;  }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Eleven optional digits before the point and two optional after, so zero yields an
            // empty string and 3.10 yields "3.1" under .NET rules.
            Rtf("z02", @"###########.##", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("z02", @"{######## ### ##0.00;-######## ### ##0.00;  }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Z00 repeats z00 exactly and, like z00, gets no FormatRow or border call.
            Rtf("Z00", "11X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("Z00", "49X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("Z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("Z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("Z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("Z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("Z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("Z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("Z00", "1X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("Z00", "10X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("Z00", "9X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("Z00", "10X", Fonts.Arial8, Alignment.CenterV, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // Z02's Rtf entries match z02's. The two keys differ only later, where FormatRow
            // passes 0 for Z02 and 1 for z02 as its second argument.
            Rtf("Z02", "11X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("Z02", "61Y", Fonts.Arial8, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("Z02", "3X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("Z02", "5X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("Z02", "8X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("Z02", "3X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("Z02", "12X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("Z02", "3X", Fonts.Arial8Bold, Alignment.CenterH, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("Z02", "26X", Fonts.Arial8Bold, Alignment.CenterH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("Z02", @"{######## ### ##0.00;-######## ### ##0.00;  }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("Z02", @"###########.##", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("Z02", @"{######## ### ##0.00;-######## ### ##0.00;  }", Fonts.Arial8Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These run once, after every key has been registered and before any per-key row call.
            // Their literal arguments are passed through unchanged.
            MarginesInit(0, 5, 5, 2);
            Skala(100, 100);
            // x04 is the only key given this call, and false is the value passed.
            SeparatorBeforeFirstColumn("x04", false);
            // x01 is the only key given a nonzero fourth and fifth argument (5, 4) in the same
            // call. It also gets both a TopBorder and a BottomBorder call in DarkSlateGray.
            // CourierNew10 and DarkSlateGray match the font and colour of its Rtf entries.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical FormatRow calls with zeros apart from the 5 and no border
            // calls. x00 gets no FormatRow call at all.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04's FormatRow differs from x02's only in the second argument (1) and the last (2).
            // Its BottomBorder call matches x01's exactly.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // Every p and z row call passes CourierNew12 and Black, although these keys' Rtf
            // entries use Arial fonts. The second argument varies from 0 to 2 across keys, while
            // the third and fourth stay 0 and the last two are 2 for every key except p11.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p11", 0, 0, 0, 1, 1, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // Z02 is set up before z02, and the two calls differ only in the second argument, 0
            // against 1.
            FormatRow("Z02", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("z02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p21 is the only key whose TopBorder gets 12 as its second argument and whose
            // BottomBorder gets 0 there. Every other p and z key below gets the reverse pair: 0 on
            // top, 12 on the bottom.
            TopBorder("p21", 0, 12, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            // From here to p03, each key with a border receives the same pair of calls:
            // TopBorder(key, 0, 0, 0, 2, Black) and BottomBorder(key, 0, 12, 0, 2, 0, Black).
            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 12, 0, 2, 0, KnownColor.Black);
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 12, 0, 2, 0, KnownColor.Black);
            // p02 and p03 get the same border pair, keeping those two keys identical in all
            // settings applied here.
            TopBorder("p02", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 12, 0, 2, 0, KnownColor.Black);
            // z02 and Z02 get the same border pair, so their only difference left is FormatRow's
            // second argument.
            TopBorder("z02", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("z02", 0, 12, 0, 2, 0, KnownColor.Black);
            TopBorder("Z02", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("Z02", 0, 12, 0, 2, 0, KnownColor.Black);
            TopBorder("p03", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 12, 0, 2, 0, KnownColor.Black);
            // P01 is configured last, with FormatRow, TopBorder and BottomBorder together. All
            // three refer to the key registered by the Rtf run at the P01 block above. Apart from
            // FormatRow's second argument being 0, the calls match those for p01.
            FormatRow("P01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("P01", 0, 12, 0, 2, 0, KnownColor.Black);
        }
    }
}
