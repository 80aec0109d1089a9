/*
 * Sets up the EXPERT report's layout by overriding Init with one fixed sequence of calls and no
 * branches. It makes three groups of calls in order: Rtf calls keyed by the row names x00–x04,
 * p21, p00, p01 and p02, then two page-level calls, then FormatRow, border and separator calls.
 * Every argument is a literal, so the result does not depend on any data or state. The string keys
 * link the first and last groups: later calls reuse keys given to Rtf, so a key renamed in one
 * place but not the other would no longer match.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class EXPERT : ReportBase
    {
        /// <summary>
        /// Takes no input and returns nothing, so every run passes exactly the same values to the
        /// inherited helpers.
        /// </summary>
        public override void Init()
        {
            // Each x key gets three Rtf entries, sized 37X, 5X and 43X in that order, whose
            // leading numbers add to 37+5+43 = 85. All three x00 entries are right-aligned.
            Rtf("x00", "37X", Fonts.CourierNew9, Alignment.Right, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X",  Fonts.CourierNew9, Alignment.Right, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.CourierNew9, Alignment.Right, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 keeps x00's sizes, font, colours and true flag but left-aligns every entry. From
            // x00 through x03, only the alignment changes between keys.
            Rtf("x01", "37X", Fonts.CourierNew9, Alignment.Left, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X",  Fonts.CourierNew9, Alignment.Left, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.CourierNew9, Alignment.Left, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 mixes alignments across the same three sizes: centre, left, right.
            Rtf("x02", "37X", Fonts.CourierNew9, Alignment.Center, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X",  Fonts.CourierNew9, Alignment.Left, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.CourierNew9, Alignment.Right, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x03 differs from x02 only in its third entry, which is centred instead of
            // right-aligned.
            Rtf("x03", "37X", Fonts.CourierNew9, Alignment.Center, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X",  Fonts.CourierNew9, Alignment.Left, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.CourierNew9, Alignment.Center, true,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x key that passes false as the boolean argument, and it does so for
            // all three entries. Its alignment is centre, right, right.
            Rtf("x04", "37X", Fonts.CourierNew9, Alignment.Center, false,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X",  Fonts.CourierNew9, Alignment.Right, false,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.CourierNew9, Alignment.Right, false,  KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // p21 gets twelve Arial8 entries in black, and the leading numbers of its size strings
            // add to 4+11+39+8+10+6+6×10 = 138. Its third entry is the only right-aligned one.
            Rtf("p21", "4X",  Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "39X", Fonts.Arial8, Alignment.Right, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "8X",  Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "6X",  Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p00 repeats p21's twelve sizes in the same order. It passes red for all three colour
            // arguments and left-aligns the third entry as well.
            Rtf("p00", "4X",  Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "11X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "39X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "8X",  Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "6X",  Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Red, KnownColor.Red, KnownColor.White);
            // p01 also has twelve entries, all passing true. It keeps p21's first two sizes and
            // shortens the third to 33X; from the fourth entry on, it passes pattern strings
            // instead of size strings.
            Rtf("p01", "4X",  Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "33X", Fonts.Arial8, Alignment.Right, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This entry and the next two carry three different patterns, each kept exactly as
            // written. The last six p01 entries all repeat one identical two-decimal pattern,
            // centred.
            Rtf("p01", "####0.000", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "Add.MM.yyyy", Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "####", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ### ##0.00", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ### ##0.00", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ### ##0.00", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ### ##0.00", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ### ##0.00", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "# ### ### ##0.00", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            // p02 has twelve entries with a mixed boolean argument: false for entries one, two,
            // three and five, and true for the rest.
            Rtf("p02", "4X",  Fonts.Arial8, Alignment.Left, false,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial8, Alignment.Center, false,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This pattern has one more leading # than the six identical patterns that close both
            // p02 and p01.
            Rtf("p02", "## ### ### ##0.00", Fonts.Arial8, Alignment.Center, false,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "9X",  Fonts.Arial8, Alignment.Left, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Arial8, Alignment.Left, false,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "6X",  Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ### ##0.00", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ### ##0.00", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ### ##0.00", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ### ##0.00", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ### ##0.00", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "# ### ### ##0.00", Fonts.Arial8, Alignment.Center, true,  KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These page-level calls come after every Rtf call and before any row formatting.
            // Neither call names a row key.
            Rozmiar(0, 0);
            Orientacja(true);
            // SeparatorBeforeFirstColumn is called only for x04 and p02, both times with false.
            SeparatorBeforeFirstColumn("x04", false);
            // In the x-row block, FormatRow's first argument is 4 for x01, 0 for x02 and x03, and
            // 1 for x04, and all four share the third argument 5. x00 receives no FormatRow or
            // border call at all. x01 also gets the only TopBorder in this block.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // This BottomBorder passes the same arguments as x01's, so x01 and x04 end up with
            // matching bottom borders.
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            SeparatorBeforeFirstColumn("p02", false);
            // The p rows share CourierNew12 and black and differ only in FormatRow's first
            // argument: 1 for p01, 1 for p02, 4 for p21. p00 is not named in this block.
            FormatRow("p01", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p21", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            // p01 and p21, set just below, pass identical TopBorder and BottomBorder arguments.
            TopBorder("p01", 0, 12, 2, 4, KnownColor.Black);
            BottomBorder("p01", 0, 12, 2, 4, 0, KnownColor.Black);
            // p02's borders each differ from those of p01 and p21 in one argument. The top border
            // passes 0 where they pass 12, and the bottom border passes 4 where they pass 0.
            TopBorder("p02", 0, 0, 2, 4, KnownColor.Black);
            BottomBorder("p02", 4, 12, 2, 4, 0, KnownColor.Black);
            TopBorder("p21", 0, 12, 2, 4, KnownColor.Black);
            BottomBorder("p21", 0, 12, 2, 4, 0, KnownColor.Black);
        }
    }
}
