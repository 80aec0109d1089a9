/*
 * Registers the report's row layouts by key: Init declares, per row key, a sequence of cells
 * through Rtf (width text or format text, font, alignment, a flag, and two colors), then adds
 * first-column separators, row formatting and top and bottom borders for some of those keys. The
 * keys p00 to p04 share one eight-cell width sequence, p07 and p08 share a five-cell sequence, and
 * m10 and m11 each hold a single wide cell. The Rtf calls for a key come before the
 * SeparatorBeforeFirstColumn, FormatRow and border calls that name that key.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.LorneTo
{
    public partial class BFR04DRU1: ReportBase
    {
        public override void Init()
        {
            // The p00 widths run 8, 14, 9, 9, 10, 18, 4 and 15, for 87 in all. p01 to p04 repeat
            // the same sequence, so any width changed here must change in those rows too to keep
            // the cells the same size. p00 mixes the flag, false for its first three cells and
            // true for the rest.
            Rtf("p00", "8X", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black);
            Rtf("p00", "14X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.Black, KnownColor.Black);
            Rtf("p00", "9X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p00", "10X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p00", "18X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black);
            Rtf("p00", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p00", "15X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            // p01 and p02 are identical: every cell is right-aligned with the flag set to true.
            Rtf("p01", "8X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p01", "14X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p01", "9X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p01", "10X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p01", "18X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p01", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p01", "15X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p02", "8X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p02", "14X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p02", "9X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p02", "10X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p02", "18X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p02", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p02", "15X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            // p03 keeps the p00 widths in every position except the sixth and eighth, where it
            // passes format text instead.
            Rtf("p03", "8X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black);
            Rtf("p03", "14X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p03", "9X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p03", "10X", Fonts.Arial9, Alignment.LEFT, true, KnownColor.Black, KnownColor.Black);
            // The braced text has three sections split by semicolons, following the .NET custom
            // numeric pattern of positive, negative and zero. The negative section adds a leading
            // minus, and the zero section is a single space, so a zero value is shown as a blank.
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black);
            Rtf("p03", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p03", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black);
            // p04 reuses p03's two numeric format slots, but its first three cells pass false for
            // the flag and its fifth cell is centered.
            Rtf("p04", "8X", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black);
            Rtf("p04", "14X", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black);
            Rtf("p04", "9X", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black);
            Rtf("p04", "9X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p04", "10X", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black);
            Rtf("p04", "4X", Fonts.Arial9, Alignment.RIGHT, true, KnownColor.Black, KnownColor.Black);
            Rtf("p04", "{###### ### ##0.00;-###### ### ##0.00; }", Fonts.Arial9, Alignment.CENTER, true, KnownColor.Black, KnownColor.Black);
            // p07 and p08 have the same five cells, 10, 1, 18, 3 and 3 wide, for 35 in all. All of
            // them are drawn in CadetBlue for both colors, and two cells use Alignment.NONE.
            Rtf("p07", "10X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p07", "1X", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p07", "18X", Fonts.Arial9, Alignment.NONE, false, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p07", "3X", Fonts.Arial9, Alignment.NONE, false, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p07", "3X", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p08", "10X", Fonts.Arial9, Alignment.LEFT, false, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p08", "1X", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p08", "18X", Fonts.Arial9, Alignment.NONE, false, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p08", "3X", Fonts.Arial9, Alignment.NONE, false, KnownColor.CadetBlue, KnownColor.CadetBlue);
            Rtf("p08", "3X", Fonts.Arial9, Alignment.RIGHT, false, KnownColor.CadetBlue, KnownColor.CadetBlue);
            // m10 and m11 each have one 90-wide cell in Verdana8_5, which is wider than the 87 of
            // the p00 to p04 sequences.
            Rtf("m10", "90X", Fonts.Verdana8_5, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black);
            Rtf("m11", "90X", Fonts.Verdana8_5, Alignment.RIGHT, false, KnownColor.Black, KnownColor.Black);
            // Every registered key gets a separator before its first column except p00.
            base.SeparatorBeforeFirstColumn("p01");
            base.SeparatorBeforeFirstColumn("p02");
            base.SeparatorBeforeFirstColumn("p03");
            base.SeparatorBeforeFirstColumn("p04");
            base.SeparatorBeforeFirstColumn("p07");
            base.SeparatorBeforeFirstColumn("p08");
            base.SeparatorBeforeFirstColumn("m10");
            base.SeparatorBeforeFirstColumn("m11");
            // p01 passes 2 as the first FormatRow number, while p02, p03 and p04 pass 1. Apart
            // from that, the four FormatRow calls share the same arguments.
            FormatRow("p01", 2, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            // Top and bottom borders are set in pairs with the same numbers for each key. The
            // bottom call takes one more number, which is 0 in every case.
            TopBorder("p01", 1, 8, 0, 3, KnownColor.Black);
            BottomBorder("p01", 1, 8, 0, 3, 0, KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p02", 1, 8, 0, 3, KnownColor.Black);
            BottomBorder("p02", 1, 8, 0, 3, 0, KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p03", 1, 8, 0, 3, KnownColor.Black);
            BottomBorder("p03", 1, 8, 0, 3, 0, KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            // p04's borders differ from those of p01 to p03 only in the second argument, which is
            // 4 instead of 1.
            TopBorder("p04", 4, 8, 0, 3, KnownColor.Black);
            BottomBorder("p04", 4, 8, 0, 3, 0, KnownColor.Black);
            // m10 is the only key formatted with CourierNew11 and all-zero numbers. m11 and the
            // p07 and p08 rows get no FormatRow call here.
            FormatRow("m10", 0, 0, 0, 0, 0, Fonts.CourierNew11, KnownColor.Black);
        }
    }
}
