/*
 * Builds the table layout for the ZASWNAGSTAZODG report by registering seven cells for each of
 * seven row keys, p00 to p06, through repeated Rtf calls. It then calls Rozmiar once and applies
 * separators, row formatting and top and bottom borders to those same keys. The later calls refer
 * only to keys that were registered first.
 */
using System.Drawing;

using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWNAGSTAZODG : ReportBase
    {
        /// <summary>
        /// Makes 49 Rtf calls, seven per key, with the calls for each key grouped together. Each
        /// call passes a width string, a font, an alignment and a flag.
        /// </summary>
        public override void Init()
        {
            // Only the p00 cells pass two extra KnownColor.Brown arguments. Their width strings
            // add up to 86, while those of p01 add up to 80.
            Rtf("p00", "3X", Fonts.CourierNew10, Alignment.Right, false, KnownColor.Brown, KnownColor.Brown);
            Rtf("p00", "38X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown);
            Rtf("p00", "12X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown);
            Rtf("p00", "18X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown);
            Rtf("p00", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown);
            Rtf("p00", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown);
            Rtf("p00", "5X", Fonts.CourierNew10, Alignment.Left, false, KnownColor.Brown, KnownColor.Brown);
            // In p01 the fifth and sixth cells pass false and the rest pass true. In p02 every
            // cell passes true.
            Rtf("p01", "5X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p01", "30X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p01", "11X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p01", "16X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p01", "6X", Fonts.CourierNew10, Alignment.Right, false);
            Rtf("p01", "6X", Fonts.CourierNew10, Alignment.Right, false);
            Rtf("p01", "6X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p02", "5X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p02", "30X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p02", "11X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p02", "16X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p02", "6X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p02", "6X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p02", "6X", Fonts.CourierNew10, Alignment.Right, true);
            // All seven p03 cells pass false. p03 is also the only key whose borders below use 0,0
            // instead of 0,7.
            Rtf("p03", "5X", Fonts.CourierNew10, Alignment.Center, false);
            // This is the only cell in the report that uses CourierNew10Bold.
            Rtf("p03", "29X", Fonts.CourierNew10Bold, Alignment.Left, false);
            Rtf("p03", "10X", Fonts.CourierNew10, Alignment.Left, false);
            Rtf("p03", "15X", Fonts.CourierNew10, Alignment.Left, false);
            Rtf("p03", "6X", Fonts.CourierNew10, Alignment.Right, false);
            Rtf("p03", "5X", Fonts.CourierNew10, Alignment.Left, false);
            Rtf("p03", "5X", Fonts.CourierNew10, Alignment.Left, false);
            Rtf("p04", "5X", Fonts.CourierNew10, Alignment.Right, true);
            // This is the only width string that ends in Z rather than X.
            Rtf("p04", "41Z", Fonts.CourierNew10, Alignment.Center, true);
            Rtf("p04", "11X", Fonts.CourierNew10, Alignment.Center, true);
            Rtf("p04", "16X", Fonts.CourierNew10, Alignment.Center, true);
            // Justify alignment appears only in the last three cells of p04, p05 and p06.
            Rtf("p04", "6X", Fonts.CourierNew10, Alignment.Justify, true);
            Rtf("p04", "6X", Fonts.CourierNew10, Alignment.Justify, true);
            Rtf("p04", "6X", Fonts.CourierNew10, Alignment.Justify, true);
            Rtf("p05", "5X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p05", "30X", Fonts.CourierNew10, Alignment.Center, true);
            Rtf("p05", "11X", Fonts.CourierNew10, Alignment.Center, true);
            Rtf("p05", "16X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p05", "6X", Fonts.CourierNew10, Alignment.Justify, true);
            Rtf("p05", "6X", Fonts.CourierNew10, Alignment.Justify, true);
            Rtf("p05", "6X", Fonts.CourierNew10, Alignment.Justify, true);
            Rtf("p06", "5X", Fonts.CourierNew10, Alignment.Right, false);
            Rtf("p06", "30X", Fonts.CourierNew10, Alignment.Center, false);
            Rtf("p06", "11X", Fonts.CourierNew10, Alignment.Right, false);
            Rtf("p06", "16X", Fonts.CourierNew10, Alignment.Right, true);
            Rtf("p06", "6X", Fonts.CourierNew10, Alignment.Justify, true);
            Rtf("p06", "6X", Fonts.CourierNew10, Alignment.Justify, true);
            Rtf("p06", "6X", Fonts.CourierNew10, Alignment.Justify, true);
        
            // Runs once, after all 49 registrations and before any key-specific call below.
            Rozmiar();
            // Only p00, p03 and p06 get a separator.
            SeparatorBeforeFirstColumn("p00");
            SeparatorBeforeFirstColumn("p03");
            SeparatorBeforeFirstColumn("p06");
            // Every FormatRow call passes CourierNew12, while the cells above use CourierNew10.
            // The second argument differs per key: 2, 1, 0, 2, 1 and 4 for p01 to p06.
            FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12);
            FormatRow("p03", 0, 0, 0, 2, 2, Fonts.CourierNew12);
            FormatRow("p04", 2, 0, 0, 2, 2, Fonts.CourierNew12);
            FormatRow("p05", 1, 0, 0, 2, 2, Fonts.CourierNew12);
            FormatRow("p06", 4, 0, 0, 2, 2, Fonts.CourierNew12);
            // Each of p01 to p06 gets a top and a bottom border with matching arguments, and p00
            // gets none. The last argument, 3 for p01 and p02 and 2 for the rest, equals the fifth
            // and sixth FormatRow arguments for the same key.
            TopBorder("p01", 0, 7, 1, 3);
            BottomBorder("p01", 0, 7, 1, 3);
            TopBorder("p02", 0, 7, 1, 3);
            BottomBorder("p02", 0, 7, 1, 3);
            TopBorder("p03", 0, 0, 1, 2);
            BottomBorder("p03", 0, 0, 1, 2);
            TopBorder("p04", 0, 7, 1, 2);
            BottomBorder("p04", 0, 7, 1, 2);
            TopBorder("p05", 0, 7, 1, 2);
            BottomBorder("p05", 0, 7, 1, 2);
            TopBorder("p06", 0, 7, 1, 2);
            BottomBorder("p06", 0, 7, 1, 2);
        }
    }
}
