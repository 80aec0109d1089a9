/*
 * Sets up the print layout of one report by overriding the base report's Init. It registers cell
 * settings under seven row keys, each receiving seven Rtf calls with the same sequence of column
 * specifiers (5X, 40X, 10X, 12X, 12X, 10X, 10X), varied only where a key uses a numeric pattern
 * instead. It then sets page size, margins and scale, and applies row-level formatting and top and
 * bottom borders to a subset of the keys. All work is done by calls inherited from ReportBase, so
 * Init only fills settings that the base class consumes.
 */
namespace QualaTro.Report.M1.OCWydruki
{
    using Algor;
    using System.Drawing;

    public partial class BOCR02DRUKW : ReportBase
    {
        //<summary>
        //Formatuje parametry wiersza wydruku, który wymaga specjalnego sposobu formatowania
        //</summary>
        public override void Init()
        {
            // The seven "p21" cells are identical black Tahoma9 centred cells, except that only
            // the seventh passes true for the boolean argument.
            Rtf("p21", "5X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "40X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "12X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Tahoma9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // "p22" repeats the "p21" cell settings argument for argument, including true on the
            // seventh cell only; the two keys differ only in their FormatRow and TopBorder values
            // below.
            Rtf("p22", "5X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "40X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "12X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "10X", Fonts.Tahoma9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // "p00" cells all pass true and use Red for both colour arguments; only the fourth
            // cell is centred, the rest are left-aligned.
            Rtf("p00", "5X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "40X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Tahoma9, Alignment.center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // "P00" is registered by separate calls with arguments identical to "p00", so changing
            // one key's settings does not change the other's.
            Rtf("P00", "5X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "40X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Tahoma9, Alignment.center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "12X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("P00", "10X", Fonts.Tahoma9, Alignment.left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);

            // Unlike the other keys, the second "p01" cell uses "40Y" rather than "40X", and the
            // fourth replaces "12X" with the pattern "## ### ##0." in CourierNew9, right-aligned.
            Rtf("p01", "5X", Fonts.Tahoma9, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "40Y", Fonts.Tahoma9, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "## ### ##0.", Fonts.CourierNew9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "12X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // "P01" differs from "p01" in using "40X" for the second cell and the "## ### ##0."
            // pattern for cells four to seven; the fourth is CourierNew9 right-aligned, the rest
            // Tahoma9 centred.
            Rtf("P01", "5X", Fonts.Tahoma9, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "40X", Fonts.Tahoma9, Alignment.left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "10X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "## ### ##0.", Fonts.CourierNew9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "## ### ##0.", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "## ### ##0.", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("P01", "## ### ##0.", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // "p02" mixes alignments and fonts per cell: the first is right-aligned, the third
            // uses Tahoma9Bold, and cells four to seven use the numeric pattern, the fifth in
            // CourierNew9Bold.
            Rtf("p02", "5X", Fonts.Tahoma9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "40X", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Tahoma9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.Tahoma9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.CourierNew9Bold, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "## ### ##0.", Fonts.Tahoma9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // Page-level settings are passed once for the whole report, independent of any row
            // key.
            Rozmiar(0, 0);
            MarginesInit(2, 2, 2, 2);
            Skala(100, 100);
            // Only "p01", "P01" and "p02" get this call with false; the other keys receive no call
            // and keep whatever ReportBase applies by default.
            SeparatorBeforeFirstColumn("p01", false);
            SeparatorBeforeFirstColumn("P01", false);
            SeparatorBeforeFirstColumn("p02", false);

            // The five FormatRow calls share every argument except the second, which is 2 for
            // "p21" and "p02", 1 for "p22" and "p01", and 0 for "P01"; "p00" and "P00" get no row
            // formatting here.
            FormatRow("p21", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 1, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("P01", 0, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 2, 0, 0, 3, 3, Fonts.CourierNew12, KnownColor.Black);

            // Each bordered key gets one TopBorder and one BottomBorder call; "p00" and "P00" get
            // none, so they keep the base class defaults.
            TopBorder("p21", 0, 7, 1, 3, KnownColor.Black);
            BottomBorder("p21", 0, 7, 1, 3, 0, KnownColor.Black);

            // "p22" passes 10 as the second numeric argument of its top border but 7 for its
            // bottom border, whereas "p21" uses 7 for both.
            TopBorder("p22", 0, 10, 1, 3, KnownColor.Black);
            BottomBorder("p22", 0, 7, 1, 3, 0, KnownColor.Black);

            // "p01" and "P01" pass 0 for the first two numeric arguments of both borders, where
            // "p21" and "p22" pass a non-zero second value.
            TopBorder("p01", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("p01", 0, 0, 1, 3, 0, KnownColor.Black);

            TopBorder("P01", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("P01", 0, 0, 1, 3, 0, KnownColor.Black);

            // "p02" is the only key whose top border starts with 2 rather than 0, and its bottom
            // border uses 5 where "p21" uses 7.
            TopBorder("p02", 2, 7, 1, 3, KnownColor.Black);
            BottomBorder("p02", 0, 5, 1, 3, 0, KnownColor.Black);
        }
    }
}
