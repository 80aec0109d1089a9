/*
 * Init defines the layout of a report page as a fixed sequence of calls. It first registers the
 * cells of each row, one Rtf call per cell and in left-to-right order under a string row key: a
 * header group x00–x04, a group e01–e02 and a table group r00–r05. Each cell gets a format string,
 * a font, an alignment, a boolean flag and three colours. It then sets the margins and applies row
 * formatting and borders, addressing rows by the same string keys. A key spelled differently there
 * would not name any of the rows built above.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrBzMc
{
    public partial class BZMC:ReportBase
    {
        public override void Init()
        {
            // All five x rows use the same three format strings in the same order (37X, 5X, 43X,
            // adding to 85), with Tahoma10 and DarkSlateGray. Adding or removing a cell in one x
            // row would break this shared column pattern.
            Rtf("x00", "37X", Fonts.Tahoma10, Alignment.WIDTH, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Fonts.Tahoma10, Alignment.WIDTH, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Fonts.Tahoma10, Alignment.WIDTH, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x01 right-aligns all three of its cells, unlike x00, which fills the width in every
            // cell.
            Rtf("x01", "37X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x02 and x03 use the same strings as x00 but mix alignments per cell. Only the last
            // cell differs between them: WIDTH in x02 and LEFT in x03.
            Rtf("x02", "37X", Fonts.Tahoma10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Fonts.Tahoma10, Alignment.WIDTH, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Fonts.Tahoma10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Fonts.Tahoma10, Alignment.RIGHT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Fonts.Tahoma10, Alignment.LEFT, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // x04 is the only x row whose boolean argument is false. It is also the only x row
            // given a separator setting further down.
            Rtf("x04", "37X", Fonts.Tahoma10, Alignment.LEFT, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Fonts.Tahoma10, Alignment.WIDTH, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Fonts.Tahoma10, Alignment.WIDTH, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            // e01 has eight cells that alternate Arial10 LEFT and Arial12Bold WIDTH in pairs. Its
            // counts add to 99 (14+28+9+2+19+10+8+9), the same total as e02's four cells
            // (22+25+27+25).
            Rtf("e01", "14X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "28X", Fonts.Arial12Bold, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "9X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "2X", Fonts.Arial12Bold, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "19X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "10X", Fonts.Arial12Bold, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "8X", Fonts.Arial10, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e01", "9X", Fonts.Arial12Bold, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // All four e02 cells are right-aligned Arial10 with the flag false. The repeated 25X
            // in the second and fourth cells is a separate cell each time, not a duplicate to
            // merge.
            Rtf("e02", "22X", Fonts.Arial10, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "25X", Fonts.Arial10, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "27X", Fonts.Arial10, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("e02", "25X", Fonts.Arial10, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Every r row has seven cells, and cells one, four and six are always 21X, 23X and 22X
            // with WIDTH alignment. Only the narrow cells in columns two, three, five and seven
            // change from row to row.
            Rtf("r00", "21X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r00", "5X", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r00", "6X", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r00", "23X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r00", "5X", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r00", "22X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r00", "6X", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From r01 onward the second cell holds the numeric-style pattern ###.## instead of
            // r00's 5X.
            Rtf("r01", "21X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r01", "###.##", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r01", "7X", Fonts.Arial11, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r01", "23X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r01", "5X", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r01", "22X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r01", "6X", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // r02 is the only row whose narrow cells, apart from the wide ones, are all
            // numeric-style patterns: ###.##, ####.##, ####.## and ##0.###.
            Rtf("r02", "21X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r02", "###.##", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r02", "####.##", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r02", "23X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r02", "####.##", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r02", "22X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // This is the only pattern here with a 0 placeholder and three decimals. Under .NET
            // custom numeric format rules, zero formats as "0" with ##0.### but as an empty string
            // with ###.##.
            Rtf("r02", "##0.###", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // r03 and r05 are identical except for the last cell: r03 has a 6X LEFT cell and r05 a
            // 7X CENTER cell.
            Rtf("r03", "21X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r03", "###.##", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r03", "7X", Fonts.Arial11, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r03", "23X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r03", "6X", Fonts.Arial11, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r03", "22X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r03", "6X", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // r04 differs from r03 in its narrow cells: 7X LEFT in column three, 5X LEFT in column
            // five and 7X CENTER in column seven.
            Rtf("r04", "21X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r04", "###.##", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r04", "7X", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r04", "23X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r04", "5X", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r04", "22X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r04", "7X", Fonts.Arial11, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r05", "21X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r05", "###.##", Fonts.Arial11, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r05", "7X", Fonts.Arial11, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r05", "23X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r05", "6X", Fonts.Arial11, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r05", "22X", Fonts.Arial11, Alignment.WIDTH, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("r05", "7X", Fonts.Arial11, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These margin values are positional, so their order must match the parameter order of
            // MarginesInit.
            MarginesInit(3, 5, 5, 2);
            // x04, e01 and e02 are the only rows passed to SeparatorBeforeFirstColumn, each with
            // false. Every other row is left with whatever default applies.
            SeparatorBeforeFirstColumn("x04", false);
            // x01 is the only row that gets both a TopBorder and a BottomBorder, which frames it.
            // Its FormatRow arguments (4, 0, 5, 4, 2) differ from those of x02 and x03, whose
            // numeric arguments are 0 except the third, which is 5.
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // x02 and x03 get identical formatting and no borders. x00 is never passed to
            // FormatRow or to a border call.
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            // x04 repeats x01's bottom border settings (0, 3, 1, 2, 0) but has no top border, so
            // the x group ends with the same bottom line as x01.
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            // The e rows get only the separator setting and no FormatRow or border calls, so their
            // look comes entirely from their Rtf arguments.
            SeparatorBeforeFirstColumn("e01", false);
            SeparatorBeforeFirstColumn("e02", false);
            // r01 through r05 each receive the same FormatRow (1, 0, 1, 1, 0, CourierNew12, Black)
            // followed by the same BottomBorder (0, 7, 1, 1, 15, Black). The 7 matches the seven
            // cells each r row was given above. r00 receives neither call.
            FormatRow("r01", 1, 0, 1, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            BottomBorder("r01", 0, 7, 1, 1, 15, KnownColor.Black);
            FormatRow("r02", 1, 0, 1, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            BottomBorder("r02", 0, 7, 1, 1, 15, KnownColor.Black);
            FormatRow("r03", 1, 0, 1, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            BottomBorder("r03", 0, 7, 1, 1, 15, KnownColor.Black);
            FormatRow("r04", 1, 0, 1, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            BottomBorder("r04", 0, 7, 1, 1, 15, KnownColor.Black);
            FormatRow("r05", 1, 0, 1, 1, 0, Fonts.CourierNew12, KnownColor.Black);
            // Adding a new r row means adding both the FormatRow and BottomBorder pair here as
            // well as its seven Rtf cells above.
            BottomBorder("r05", 0, 7, 1, 1, 15, KnownColor.Black);
        }
    }
}
