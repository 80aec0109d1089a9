/*
 * Init builds a fixed layout in two passes, using only literal arguments and no branches, loops or
 * computed values. First come Rtf registrations, one contiguous block per string key. Each entry
 * pairs a number-plus-letter or # pattern string with a font, an alignment, a flag and three
 * colours. Then it makes page-level calls and FormatRow, TopBorder and BottomBorder calls that
 * name the same keys again. The two passes are tied together only by those key strings, so
 * renaming a key means renaming every call that uses it.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGPRSTANZ : ReportBase
    {
        /// <summary>
        /// Every call runs once per invocation, in the written order. Keeping a key's Rtf entries
        /// inside its own block keeps the grouping that the rest of the method relies on for
        /// reading.
        /// </summary>
        public override void Init()
        {
            // Every x key has three entries with leading numbers 37, 5 and 43, which add up to 85.
            // All five x rows repeat this split, so editing one number in a single x row leaves it
            // out of step with the other four.
            Rtf("x00",  "37X"    , Fonts.Tahoma10      , Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00",  "5X"     , Fonts.Tahoma10      , Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00",  "43X"    , Fonts.Tahoma10      , Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x01 matches x00 entry for entry except for alignment: all three entries are Left
            // instead of Center.
            Rtf("x01",  "37X"    , Fonts.Tahoma10      , Alignment.Left,   true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01",  "5X"     , Fonts.Tahoma10      , Alignment.Left,   true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01",  "43X"    , Fonts.Tahoma10      , Alignment.Left,   true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x02 is Right, Left, Center across its three entries. x03, next, keeps Right and Left
            // but ends Right instead of Center.
            Rtf("x02",  "37X"    , Fonts.Tahoma10      , Alignment.Right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02",  "5X"     , Fonts.Tahoma10      , Alignment.Left,   true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02",  "43X"    , Fonts.Tahoma10      , Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            Rtf("x03",  "37X"    , Fonts.Tahoma10      , Alignment.Right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03",  "5X"     , Fonts.Tahoma10      , Alignment.Left,   true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03",  "43X"    , Fonts.Tahoma10      , Alignment.Right,  true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // x04 is the only x row whose flag argument is false for every entry. It is also the
            // key passed to SeparatorBeforeFirstColumn and later given a BottomBorder.
            Rtf("x04",  "37X"    , Fonts.Tahoma10      , Alignment.Right,  false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04",  "5X"     , Fonts.Tahoma10      , Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04",  "43X"    , Fonts.Tahoma10      , Alignment.Center, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 is the twelve-entry pattern that p22 and p00 reuse: 11, 30, 3, 9, then the pairs
            // 9/12, 9/12, 10/12 and 10/12. These add to 11+30+3+9+21+21+22+22 = 139, against 85
            // for the x rows.
            Rtf("p21",  "11X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "30X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "3X"     , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "9X"     , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From the fifth entry on, p21 alternates between a Right-aligned entry with the flag
            // false and a 12-wide Center entry with the flag true. The first four entries are Left
            // with the flag true.
            Rtf("p21",  "9X"     , Fonts.Arial8        , Alignment.Right,  false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "12X"    , Fonts.Arial8        , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "9X"     , Fonts.Arial8        , Alignment.Right,  false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "12X"    , Fonts.Arial8        , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "10X"    , Fonts.Arial8        , Alignment.Right,  false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "12X"    , Fonts.Arial8        , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "10X"    , Fonts.Arial8        , Alignment.Right,  false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21",  "12X"    , Fonts.Arial8        , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p22 keeps p21's twelve leading numbers in the same order. Unlike p21, every entry is
            // Left-aligned with the flag true.
            Rtf("p22",  "11X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "30X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "3X"     , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This fourth entry is the only DarkGreen one in p22; the other eleven are Black.
            Rtf("p22",  "9X"     , Fonts.Arial8        , Alignment.Left,   true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p22",  "9X"     , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "12X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "9X"     , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "12X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "10X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "12X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "10X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22",  "12X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00 repeats the same twelve leading numbers, all Red and Left with the flag true. It
            // gets no FormatRow or border call in this method, and neither does x00.
            Rtf("p00",  "11X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "30X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "3X"     , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "9X"     , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "9X"     , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "12X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "9X"     , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "12X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "10X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "12X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "10X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00",  "12X"    , Fonts.Arial8        , Alignment.Left,   true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p01 has eleven entries, one fewer than p21, p22 and p00. The first three use the
            // number-plus-letter form, and the remaining eight are # patterns, all Right-aligned.
            Rtf("p01",  "11X"     , Fonts.Arial8        , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The Y suffix appears only in p01 and p31. p02 has 30X at this position, so the
            // letter is the only difference in that entry.
            Rtf("p01",  "30Y"     , Fonts.Arial8        , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01",  "3X"      , Fonts.Arial8        , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The # counts of the eight patterns run 6, 5, 6, 5, 6, 6, 6, 6. p31 and p02 repeat
            // this sequence exactly. p11 adds a ninth six-# pattern, and p12 matches p11 except
            // that its first numeric entry is 13X.
            Rtf("p01",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01",  "##### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01",  "##### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p31 matches p01 in every string, alignment and colour. Its only difference is that
            // the first entry's flag is false.
            Rtf("p31",  "11X"    , Fonts.Arial8        , Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31",  "30Y"    , Fonts.Arial8        , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31",  "3X"     , Fonts.Arial8        , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31",  "###### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31",  "##### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31",  "###### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31",  "##### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31",  "###### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31",  "###### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31",  "###### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p31",  "###### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p02 matches p01 except for the second entry's string, 30X instead of 30Y. Both rows
            // keep eleven entries with the same # sequence.
            Rtf("p02",  "11X"    , Fonts.Arial8        , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02",  "30X"    , Fonts.Arial8        , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02",  "3X"     , Fonts.Arial8        , Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02",  "###### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02",  "##### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02",  "###### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02",  "##### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02",  "###### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02",  "###### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02",  "###### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02",  "###### ### ##0.00"    , Fonts.Arial8        , Alignment.Right,  true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Every p11 and p12 entry is DarkGreen, yet their FormatRow calls below pass Black.
            // The two colour settings are given separately here, so changing one leaves the other
            // as written.
            Rtf("p11",  "11X"    , Fonts.Arial8        , Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p11",  "30X"    , Fonts.Arial8        , Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p11",  "3X"     , Fonts.Arial8        , Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            // This is the only # pattern in the method that is Center-aligned rather than Right.
            Rtf("p11",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p11",  "##### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p11",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p11",  "##### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p11",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p11",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p11",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p11",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p11",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            // p12 follows p11 with no blank line between the blocks. Like p11, it has twelve
            // entries, all DarkGreen, Arial8 and with the flag true.
            Rtf("p12",  "11X"    , Fonts.Arial8        , Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p12",  "30X"    , Fonts.Arial8        , Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p12",  "3X"     , Fonts.Arial8        , Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            // 13X takes the place of p11's first # pattern and uses the number-plus-letter form of
            // the first three entries. The # patterns after it are identical to p11's remaining
            // eight.
            Rtf("p12",  "13X"    , Fonts.Arial8        , Alignment.Center, true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p12",  "##### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p12",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p12",  "##### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p12",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p12",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p12",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p12",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);
            Rtf("p12",  "###### ### ##0.00"     , Fonts.Arial8        , Alignment.Right,  true, KnownColor.DarkGreen, KnownColor.DarkGreen, KnownColor.White);

            // Rozmiar, Orientacja and Skala are each called once, after every Rtf registration and
            // before any per-key formatting. They take the literals (0,0), true and (100,100).
            Rozmiar(0,0);
            Orientacja(true);
            Skala(100, 100);
            // TABLE
            SeparatorBeforeFirstColumn("x04", false);
            // TITLE
            //    1         2         3         4         5         6         7         8         9
            //    3455678901234567890123456789012345678901234567890123456789012345678901234567890123456
            FormatRow   ("x01",  4,  0,  5,  4,  2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // Among the x keys, only x01 and x04 get borders. x02 and x03 get FormatRow alone, and
            // x00 gets nothing after its Rtf block.
            TopBorder   ("x01",  0,  3,  1,  4,  KnownColor.DarkSlateGray);
            // BottomBorder takes one more integer than TopBorder. x01 and x04 pass exactly the
            // same bottom arguments, (0, 3, 1, 2, 0).
            BottomBorder("x01",  0,  3,  1,  2,  0,  KnownColor.DarkSlateGray);
            // COLUMNS
            //    1         2         3         4         5         6         7         8         9
            //    3455678901234567890123456789012345678901234567890123456789012345678901234567890123456
            FormatRow   ("x02",  0,  0,  5,  0,  0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x02 and x03 get identical FormatRow arguments. x04, next, differs only in its first
            // and fifth integers, 1 and 2 instead of 0 and 0.
            FormatRow   ("x03",  0,  0,  5,  0,  0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow   ("x04",  1,  0,  5,  0,  2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04",  0,  3,  1,  2,  0,  KnownColor.DarkSlateGray);
            // HEADER COLUMNS
            //    1         2         3         4         5         6         7         8         9
            //    3455678901234567890123456789012345678901234567890123456789012345678901234567890123456
            FormatRow   ("p31",  0,  0,  0,  1,  1, Fonts.CourierNew12, KnownColor.Black);
            // HEADER NAMES
            //    1         2         3         4         5         6         7         8         9
            //    3455678901234567890123456789012345678901234567890123456789012345678901234567890123456
            FormatRow   ("p01",  0,  0,  0,  2,  2, Fonts.CourierNew12, KnownColor.Black);
            // In both header pairs, the second key (p02, p12) gets 4 as its first integer while
            // the first key (p01, p11) gets 0. All four calls otherwise pass 0, 0, 2, 2, whereas
            // p31 passes 1, 1 for the last two.
            FormatRow   ("p02",  4,  0,  0,  2,  2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow   ("p11",  0,  0,  0,  2,  2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow   ("p12",  4,  0,  0,  2,  2, Fonts.CourierNew12, KnownColor.Black);
            // ROW
            //    1         2         3         4         5         6         7         8         9
            //    3455678901234567890123456789012345678901234567890123456789012345678901234567890123456
            FormatRow   ("p21",  2,  0,  0,  2,  2, Fonts.CourierNew12, KnownColor.Black);
            // p21 and p22 differ from the header rows only in the first integer, 2 and 1. Every p
            // key's FormatRow names CourierNew12 and Black, although its Rtf entries use Arial8.
            FormatRow   ("p22",  1,  0,  0,  2,  2, Fonts.CourierNew12, KnownColor.Black);

            // Six keys get exactly one TopBorder and one BottomBorder each, and their second
            // integer is always either 0 or 12. p31 and p00 are left without borders.
            TopBorder   ("p01",  0,  0,  0,  2,  KnownColor.Black);
            BottomBorder("p01",  0, 12,  0,  2,  0,  KnownColor.Black);
            // p02 and p12 both use 12 for the top and the bottom. p01 and p11 use 0 on top and 12
            // below.
            TopBorder   ("p02",  0, 12,  0,  2,  KnownColor.Black);
            BottomBorder("p02",  0, 12,  0,  2,  0,  KnownColor.Black);
            TopBorder   ("p11",  0,  0,  0,  2,  KnownColor.Black);
            BottomBorder("p11",  0, 12,  0,  2,  0,  KnownColor.Black);
            TopBorder   ("p12",  0, 12,  0,  2,  KnownColor.Black);
            BottomBorder("p12",  0, 12,  0,  2,  0,  KnownColor.Black);
            // p21 reverses the header pattern, with 12 on top and 0 below. It is the only key here
            // whose bottom call passes 0 in that position.
            TopBorder   ("p21",  0, 12,  0,  2,  KnownColor.Black);
            BottomBorder("p21",  0,  0,  0,  2,  0,  KnownColor.Black);
            TopBorder   ("p22",  0,  0,  0,  2,  KnownColor.Black);
            // This is the only border call among the p keys with a nonzero third integer (2);
            // every other TopBorder and BottomBorder on a p key passes 0 there.
            BottomBorder("p22",  0, 12,  2,  2,  0,  KnownColor.Black);
        }
    }
}
