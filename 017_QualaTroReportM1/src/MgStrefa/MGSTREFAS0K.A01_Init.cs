using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS0K : ReportBase
    {
        /// <summary>
        /// A row of the query (an applicant's S0 passes issued on a day): numbered, printed under A91's heads with the passes'
        /// numbers, and summed into t2, whose quantity A00 prints as OGÓŁEM (its own was lost).
        /// </summary>
        public void A01()
        {
            lp += 1;
            DruP("p01", lp, t[0], t[1], t[3], t[4]);
            t2 = TablSum(t2, t);
        }

        /// <summary>
        /// The layouts the report's rows use, written from what A91, A01 and A00 print (its own was lost), as MGSTREFAAB's Init
        /// lays out its rows: the number, the applicant's name, the day of issue, the quantity and the passes' numbers (p00
        /// gives the columns' places); p02 OGÓŁEM bold. The page is landscape, as A91 draws its header across it.
        /// </summary>
        public override void Init()
        {
            string[] widths = { "5X", "50X", "11X", "9X", "60X" };
            foreach (var row in new[] { "p00", "p21", "p22" })
                foreach (var w in widths) Rtf(row, w, Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            foreach (var row in new[] { "p01", "p02" })
            {
                var font = row == "p01" ? Fonts.Arial9 : Fonts.Arial9Bold;
                Rtf(row, "5X", font, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf(row, "50Y", font, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf(row, "Add.MM.yyyy", font, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf(row, "{#### ##0;-#### ##0; }", font, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
                Rtf(row, "60Y", font, Alignment.Left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            }
            Rozmiar(0, 0);
            Orientacja(true);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 5, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 5, 2, 2, 0, KnownColor.Black);
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 5, 0, 2, 0, KnownColor.Black);
            TopBorder("p02", 0, 5, 2, 4, KnownColor.Black);
            BottomBorder("p02", 0, 5, 2, 4, 0, KnownColor.Black);
        }
    }
}
