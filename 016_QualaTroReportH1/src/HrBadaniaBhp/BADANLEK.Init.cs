/*
 * Registers per-cell formatting for a report's rows, then row-level sizing, separators and
 * borders, all in one pass through Init. Each Rtf call pairs a row key with a column spec string,
 * a font, an alignment, a flag and three colours. Keys come in groups: five x rows with three
 * calls each, and eight p/P rows with thirteen each. After the Rtf blocks, Rozmiar, Skala,
 * SeparatorBeforeFirstColumn, FormatRow, TopBorder and BottomBorder are called only with keys
 * already registered above. In every Rtf call the first two colours are equal and the third is
 * White.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrBadaniaBhp
{
    public partial class BADANLEK : ReportBase
    {
        /// <summary>
        /// Runs top to bottom with no branching and reads no state, so the only variation between
        /// runs comes from ReportBase. The Rtf registrations all come first and the row-level calls
        /// follow, each naming a key registered earlier. Editing a key string in one place and not
        /// in the others leaves the FormatRow or border calls pointing at a key with no Rtf
        /// entries.
        /// </summary>
        public override void Init()
        {
            // The x rows use CourierNew9 and DarkSlateGray throughout. x00 centres all three
            // entries and passes true for each. FormatRow, TopBorder and BottomBorder are never
            // called for x00 below.
            Rtf("x00", "52X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "36X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 right-aligns all three entries. It is also the only x row given both a TopBorder
            // and a BottomBorder further down.
            Rtf("x01", "52X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "36X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 mix alignments per position. x02 runs Justify, Right, Center, while x03
            // runs Justify, Right, Justify. Only the third entry tells them apart.
            Rtf("x02", "52X", Fonts.CourierNew9, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "36X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "52X", Fonts.CourierNew9, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "36X", Fonts.CourierNew9, Alignment.Justify, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row that passes false in all three calls. It is also one of the
            // two rows later given SeparatorBeforeFirstColumn with false.
            Rtf("x04", "52X", Fonts.CourierNew9, Alignment.Justify, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "36X", Fonts.CourierNew9, Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 has thirteen entries in Arial8 and Black. The repeated 7X and 23X specs are
            // separate consecutive calls, not duplicates to merge. Removing one would shift every
            // later entry of the row by one position.
            Rtf("p21", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The 1X entry is one of only two in p21 passing false; the other is the first 9X,
            // which is also the only Justify entry in this row.
            Rtf("p21", "1X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "36X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "9X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "23X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "23X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p22 lists 6X before 1X where p21 has 1X before 6X. Its only false entry is the 6X
            // one. Both 9X entries are right-aligned and pass true, unlike p21.
            Rtf("p22", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "1X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "7X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "36X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "9X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "6X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "23X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "23X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 is drawn in Red. From the 9X position on, its specs run 9X, 9X, 6X, 8X, 24X,
            // 24X. The later p01 to p03 rows replace some of these with other specs.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            // The 2X entry is the only one passing false in this row, as in P00, p01, P01 and p02.
            Rtf("p00", "2X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "36X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "19X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "24X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "24X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // Every argument after the key matches p00 line for line; the two keys differ only in
            // letter case. An edit made to only one of the two blocks makes them differ.
            Rtf("P00", "4X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "2X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "36X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "19X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "9X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "6X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "8X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "24X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "24X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            //   Row p01
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p01
            // Positions two to seven here follow the same alignment and flag pattern as p00:
            // Justify with false, Left, then three Center entries.
            Rtf("p01", "2X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p01
            Rtf("p01", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p01
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p01
            Rtf("p01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p01
            // p01 passes 36Y here, and 24Y in its last call. P01, p02 and p03 pass 36X and 24X in
            // those places. The suffix letters are kept exactly as written.
            Rtf("p01", "36Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p01
            // 19Z appears in p01 and P01 only; p02 and p03 pass 19X at this position. Unlike p00,
            // this entry is right-aligned.
            Rtf("p01", "19Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p01
            // The Add.MM.yyyy spec takes positions eight, nine and eleven in all four black p
            // rows. At those positions p00 and P00 pass 9X, 9X and 8X.
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p01
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p01
            // Position ten is 5X here, where p00 and P00 pass 6X.
            Rtf("p01", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p01
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p01
            Rtf("p01", "24X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p01
            Rtf("p01", "24Y", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p01

            //   Row P01
            Rtf("P01", "4X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row P01
            // P01 matches p01 entry for entry, except for the 36X at position six and the 24X at
            // the end.
            Rtf("P01", "2X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row P01
            Rtf("P01", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row P01
            Rtf("P01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row P01
            Rtf("P01", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row P01
            Rtf("P01", "36X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row P01
            Rtf("P01", "19Z", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row P01
            Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row P01
            Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row P01
            Rtf("P01", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row P01
            Rtf("P01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row P01
            Rtf("P01", "24X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row P01
            Rtf("P01", "24X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row P01

            //   Row p02
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Justify, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p02
            // p02 matches P01 except for 19X in place of 19Z at position seven.
            Rtf("p02", "2X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p02
            Rtf("p02", "5X", Fonts.Arial8, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p02
            Rtf("p02", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p02
            Rtf("p02", "7X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p02
            Rtf("p02", "36X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p02
            Rtf("p02", "19X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p02
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p02
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p02
            Rtf("p02", "5X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p02
            Rtf("p02", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p02
            Rtf("p02", "24X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p02
            Rtf("p02", "24X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p02

            //   Row p03
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p03
            // p03 repeats p02's specs and alignments but passes false in every call. This makes
            // it, with x04, one of the two rows whose flags are all false and that receive
            // SeparatorBeforeFirstColumn below.
            Rtf("p03", "2X", Fonts.Arial8, Alignment.Justify, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p03
            Rtf("p03", "5X", Fonts.Arial8, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p03
            Rtf("p03", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p03
            Rtf("p03", "7X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p03
            Rtf("p03", "36X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p03
            Rtf("p03", "19X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p03
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p03
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p03
            Rtf("p03", "5X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p03
            Rtf("p03", "Add.MM.yyyy", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p03
            Rtf("p03", "24X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p03
            Rtf("p03", "24X", Fonts.Arial8, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White); //   Row p03

            // Called once, after every Rtf registration and before any FormatRow or border call.
            Rozmiar(0, 0);
            Skala(1, 100);
            // Called for x04 here and for p03 further down, both times with false. Each of those
            // rows passed false in all of its Rtf calls.
            SeparatorBeforeFirstColumn("x04", false);

            // FormatRow passes CourierNew10 for the x rows, although their Rtf entries used
            // CourierNew9.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // The 3 passed here and in the x BottomBorder calls equals the number of Rtf entries
            // per x row. For the p rows the matching value is 13. Changing either count should be
            // checked against these arguments.
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical FormatRow arguments and no borders, so they differ only in
            // the alignment of their third Rtf entry.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 gets a BottomBorder with the same numbers as x01's but no TopBorder.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p03", false);

            // The p rows pass CourierNew12 here, against the Arial8 used in their Rtf entries. p00
            // and P00 get no FormatRow or border call at all. p01 and P01 differ only in the first
            // numeric argument, 1 versus 0.
            FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // p02 and p03 receive identical FormatRow arguments. The first numeric argument is 4
            // for both, the highest of the p rows.
            FormatRow("p02", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // p21 and p22 end with 2, 2 where the other p rows end with 3, 3. They differ only in
            // the first argument, 2 versus 1.
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            // p01 and P01 pass 0 as the second TopBorder argument, while p02, p03, p21 and p22
            // pass 13. All BottomBorder calls for p rows pass 13.
            TopBorder("p01", 0, 0, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 13, 0, 3, 0, KnownColor.Black);
            TopBorder("P01", 0, 0, 0, 3, KnownColor.Black);
            BottomBorder("P01", 0, 13, 0, 3, 0, KnownColor.Black);
            TopBorder("p02", 0, 13, 0, 3, KnownColor.Black);
            BottomBorder("p02", 0, 13, 0, 3, 0, KnownColor.Black);
            TopBorder("p03", 0, 13, 0, 3, KnownColor.Black);
            BottomBorder("p03", 0, 13, 0, 3, 0, KnownColor.Black);
            // p21 and p22 pass 1 as the third border argument, like the x rows, and 2 as the
            // fourth. The other p rows pass 0 and 3.
            TopBorder("p21", 0, 13, 1, 2, KnownColor.Black);
            BottomBorder("p21", 0, 13, 1, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 13, 1, 2, KnownColor.Black);
            BottomBorder("p22", 0, 13, 1, 2, 0, KnownColor.Black);
        }
    }
}
