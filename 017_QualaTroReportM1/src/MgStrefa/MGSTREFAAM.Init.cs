using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAAM : ReportBase
    {
        /// <summary>
        /// The layouts the report's rows use, written from what A91, A01, A02 and A00 print (its own was lost), as MGSTREFAAB's
        /// Init lays out its like columns: the period of validity and unit price, the quantities of B, C and C1-C5, their total
        /// and the value of the sales; p00 gives the columns' places, p01 the rows, p02 RAZEM and p03 OGÓŁEM bold. Its columns
        /// 0-10 are those A00 hides by name (ColumnHide "p00"-"p10"). The page is portrait, its header drawn by A91 itself.
        /// </summary>
        public override void Init()
        {
            string[] widths = { "12X", "11X", "7X", "7X", "7X", "7X", "7X", "7X", "7X", "9X", "14X" };
            foreach (var row in new[] { "p00", "p21", "p22" })
                foreach (var w in widths) Rtf(row, w, Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            foreach (var row in new[] { "p01", "p02", "p03" })
            {
                var font = row == "p01" ? Fonts.Arial9 : Fonts.Arial9Bold;
                Rtf(row, "12X", font, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf(row, "{###### ##0.00;-###### ##0.00; }", font, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                for (var c = 0; c < 8; c++) Rtf(row, "{#### ##0;-#### ##0; }", font, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf(row, "{###### ### ##0.00;-###### ### ##0.00; }", font, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            }
            Rozmiar(0, 0);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 11, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 11, 2, 2, 0, KnownColor.Black);
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 11, 0, 2, 0, KnownColor.Black);
            foreach (var row in new[] { "p02", "p03" })
            {
                TopBorder(row, 0, 11, 2, 4, KnownColor.Black);
                BottomBorder(row, 0, 11, 2, 4, 0, KnownColor.Black);
            }
        }
    }
}
