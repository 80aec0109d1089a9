/*
 * Sets up the layout of the BPRR06DRUK report by filling in the settings that ReportBase exposes
 * through the Init override. It registers cell formatting for seven row keys (p21 and p00 to p06)
 * across the same four column keys, then sets the page values, then the per-row formatting and
 * borders. Row p00 gets only cell formatting, while every other row key also gets FormatRow and
 * border settings.
 */
using System.Drawing;
using System.Data.SqlClient;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;


namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06DRUK : ReportBase
    {


        /// <summary>
        /// Overrides ReportBase.Init and only records settings through base-class calls. It reads
        /// no data, even though the file imports SqlClient.
        /// </summary>
        public override void Init()
        {
            // Each row key gets one Rtf call per column key, always in the order 17X, 3X, 40X,
            // 10X. In rows p21 and p01 to p03, only the 10X cell passes true for the boolean
            // argument.
            Rtf("p21", "17X", Fonts.Verdana11, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "3X", Fonts.Verdana11, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "40X", Fonts.Verdana11, Alignment.HCenter, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "10X", Fonts.Verdana11, Alignment.HCenter, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Row p00 is the only style drawn in red: both colour arguments are Red. It also
            // passes true for every column, and its 10X cell is the only one left-aligned here.
            Rtf("p00", "17X", Fonts.Verdana11, Alignment.HCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "3X", Fonts.Verdana11, Alignment.HCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "40X", Fonts.Verdana11, Alignment.HCenter, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "10X", Fonts.Verdana11, Alignment.Left, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p01", "17X", Fonts.Verdana11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "3X", Fonts.Verdana11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "40X", Fonts.Verdana11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "10X", Fonts.Verdana11, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rows p02 and p03 are identical: right-aligned Verdana10 in every column.
            Rtf("p02", "17X", Fonts.Verdana10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "3X", Fonts.Verdana10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "40X", Fonts.Verdana10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "10X", Fonts.Verdana10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "17X", Fonts.Verdana10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "3X", Fonts.Verdana10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "40X", Fonts.Verdana10, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p03", "10X", Fonts.Verdana10, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // From p04 on, the 40X column uses left-aligned Verdana text, and the other columns
            // are right-aligned. Only the 40X font differs among p04, p05 and p06.
            Rtf("p04", "17X", Fonts.Verdana10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "3X", Fonts.Verdana10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "40X", Fonts.Verdana11, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p04", "10X", Fonts.Verdana10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "17X", Fonts.Verdana10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "3X", Fonts.Verdana10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "40X", Fonts.Verdana11Bold, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p05", "10X", Fonts.Verdana11, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "17X", Fonts.Verdana10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "3X", Fonts.Verdana10Bold, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "40X", Fonts.Verdana10, Alignment.Left, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p06", "10X", Fonts.Verdana11, Alignment.Right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // These three page calls take fixed literals. Skala gets 100 for both of its
            // arguments.
            Rozmiar(0, 0);
            MarginesInit(0, 5, 5, 2);
            Skala(100, 100);
            // Only the p04 to p06 rows set this flag, all to false. Every other row key keeps
            // whatever default ReportBase applies.
            SeparatorBeforeFirstColumn("p04", false);
            SeparatorBeforeFirstColumn("p05", false);
            SeparatorBeforeFirstColumn("p06", false);
            // The second argument is the only one that varies between rows: 4, 0, 2, 1 and then 0
            // for p04 to p06. Row p21 passes 2, 2 in the fifth and sixth places where the others
            // pass 3, 3.
            FormatRow("p21", 4, 0, 1, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 1, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 2, 0, 1, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 1, 0, 1, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p04", 0, 0, 1, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p05", 0, 0, 1, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 0, 0, 1, 3, 3, Fonts.CourierNew12, KnownColor.Black);
            // Each border's fourth argument matches that row's FormatRow fifth argument: 2 for p21
            // and 3 for the rest. The third argument is 4 for p21 and p01 to p03.
            TopBorder("p21", 0, 4, 1, 2, KnownColor.Black);
            BottomBorder("p21", 0, 4, 1, 2, 0, KnownColor.Black);
            TopBorder("p01", 0, 4, 1, 3, KnownColor.Black);
            BottomBorder("p01", 0, 4, 1, 3, 0, KnownColor.Black);
            TopBorder("p02", 0, 4, 1, 3, KnownColor.Black);
            BottomBorder("p02", 0, 4, 1, 3, 0, KnownColor.Black);
            TopBorder("p03", 0, 4, 1, 3, KnownColor.Black);
            BottomBorder("p03", 0, 4, 1, 3, 0, KnownColor.Black);
            // For p04 to p06, the third border argument drops to 0, while the 1, 3 pattern and the
            // black colour stay the same.
            TopBorder("p04", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("p04", 0, 0, 1, 3, 0, KnownColor.Black);
            TopBorder("p05", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("p05", 0, 0, 1, 3, 0, KnownColor.Black);
            TopBorder("p06", 0, 0, 1, 3, KnownColor.Black);
            BottomBorder("p06", 0, 0, 1, 3, 0, KnownColor.Black);
        }
    }
}
