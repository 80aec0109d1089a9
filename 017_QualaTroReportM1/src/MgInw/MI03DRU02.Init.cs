/*
 * Registers the row layouts of the MI03DRU02 report when Init runs. Nine p-prefixed keys (p00,
 * P00, p01, p02, p03, P03, p04, p05, p06) each receive nine column definitions, and two s-prefixed
 * keys (s00, s01) each receive seven. Each column is added through the inherited Rtf helper with a
 * key, a column string, an Arial font, an alignment, a flag and three colours. Once every key
 * exists, the method calls Orientacja, SeparatorBeforeFirstColumn, FormatRow, TopBorder and
 * BottomBorder by key, so those later calls depend on the strings registered above. Keys are
 * case-distinct: p00 and P00 are separate entries, as are p03 and P03.
 */
using System;
using QualaTro.Algor;
using System.Windows.Forms;
using System.Drawing;
using QualaTro.Report.M1.MgInw;

namespace QualaTro.Report.M1.MgInw
{
    public partial class MI03DRU02 : ReportBase
    {
        /// <summary>
        /// Runs top to bottom with no branching. All the Rtf calls come first, and the formatting
        /// calls after them name only keys already given to Rtf here. Renaming a key therefore
        /// means changing both its Rtf block and every later call that uses it, including the case
        /// of its first letter. p00 and P00 get columns only: this method makes no FormatRow,
        /// separator or border call for either of them.
        /// </summary>
        public override void Init()
        {
            // row

            Rtf("p00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "42X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // P00 repeats p00 argument for argument, so only the capital letter of the key tells
            // the two apart.
            Rtf("P00", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "42X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // p01 and p02 keep p00's nine column strings and centre alignment, but they use black
            // in all three colour positions where p00 uses red in the first two. Across the p keys
            // the column strings start with 3, 15, 42 and 4, followed by 12 five times, and these
            // numbers add up to 124.
            Rtf("p01", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "42X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "3X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "15X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "42X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "12X", Fonts.Arial8, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // From p03 on, the first four columns switch to right alignment. The last five columns
            // carry numeric patterns aligned with Alignment.Decimal in place of the plain column
            // strings.
            Rtf("p03", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "42Y", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Columns five to nine alternate between two pattern styles. The braced patterns have
            // three semicolon-separated parts, in the positive;negative;zero layout of .NET custom
            // numeric formats, with a single space as the zero part. The braced pattern ends in
            // four decimals here and in two decimals in columns seven and nine. The unbraced
            // patterns in columns six and eight have a single section with four fixed decimals,
            // and the trailing # adds an optional fifth.
            Rtf("p03", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // P03 takes the same alignments, colours and numeric patterns as p03, but its third
            // column string differs. The two rows also differ below in FormatRow, where P03 gets 0
            // as its second argument and p03 gets 1.
            Rtf("P03", "3X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "42X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "4X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P03", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p04 is the first key whose fifth Rtf argument is false, here on its four text
            // columns. Its numeric columns keep true, as in p03.
            Rtf("p04", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "15X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "42X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p05 and p06 match p04 except for the 15X column, which sets the flag back to true.
            // Columns one, three and four stay false.
            Rtf("p05", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "42X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p06", "3X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "15X", Fonts.Arial8, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "42X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "4X", Fonts.Arial8, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.0000;-######## ### ##0.0000; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "######## ### ##0.0000#", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "{######## ### ##0.00;-######## ### ##0.00; }", Fonts.Arial8, Alignment.Decimal, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // subrow

            Rtf("s00", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "30X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "20X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("s00", "34X", Fonts.Arial9, Alignment.Right, false, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // s00 and s01 each define seven columns in Arial9, with the flag false throughout and
            // only the first column centred. They differ in colour (red in s00, black in s01) and
            // in two column strings: s00 uses 30X and 20X where s01 uses 34X and 23X. As a result
            // their numeric prefixes total 139 and 146.
            Rtf("s01", "4X", Fonts.Arial9, Alignment.Center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "23X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "17X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("s01", "34X", Fonts.Arial9, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // init

            Orientacja(true);

            // Among the p keys only p05 and p06 get SeparatorBeforeFirstColumn with false, and s00
            // and s01 get it further down. No other key gets this call here.
            SeparatorBeforeFirstColumn("p05", false);
            SeparatorBeforeFirstColumn("p06", false);

            // Each key from p01 to p06, P03 included, gets the same trio of calls: FormatRow, then
            // TopBorder and BottomBorder with 0 and 9 as arguments. The 9 equals the number of
            // columns registered for each p key. FormatRow's second argument is the only one that
            // varies: 2 for p01; 1 for p02, p03 and p04; 0 for P03; and 4 for p05 and p06. Its
            // remaining arguments are identical for every p key.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 9, 0, 2, 0, KnownColor.Black);

            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p02", 0, 9, 0, 2, 0, KnownColor.Black);

            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p03", 0, 9, 0, 2, 0, KnownColor.Black);

            FormatRow("P03", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("P03", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("P03", 0, 9, 0, 2, 0, KnownColor.Black);

            FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p04", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p04", 0, 9, 0, 2, 0, KnownColor.Black);

            FormatRow("p05", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p05", 0, 9, 0, 2, KnownColor.Black);
            // The border pattern changes from here. p05 keeps 0 as the first argument of its top
            // border but uses 2 on its bottom border, and p06 uses 2 on both. Every earlier key
            // uses 0 on both borders.
            BottomBorder("p05", 2, 9, 0, 2, 0, KnownColor.Black);

            FormatRow("p06", 4, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p06", 2, 9, 0, 2, KnownColor.Black);
            BottomBorder("p06", 2, 9, 0, 2, 0, KnownColor.Black);

            // The s keys get only the separator call, plus one FormatRow for s01 alone. s00
            // receives no FormatRow, and neither s key gets a border call.
            SeparatorBeforeFirstColumn("s00", false);
            SeparatorBeforeFirstColumn("s01", false);

            // After its leading 2, s01 passes 0, 0, 0, 6 in place of the p keys' 0, 0, 2, 2. It
            // keeps CourierNew12 and black, like every other FormatRow call in this method.
            FormatRow("s01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
        }
    }
}
