namespace QualaTro.Report.M1.MgOdziez
{
    using System.Drawing;
    using QualaTro.Algor;

    public partial class HRODZIEZPRZET : ReportBase
    {
        /// <summary>
        /// A row of the query (an item of work clothing an employee's post is due): the employee's number, register number and
        /// name on the first of their items (p counts the employees, lp their items; A02 starts lp again at the next
        /// employee), then the item's index, kind, information and dates of issue and expiry.
        /// </summary>
        public void A01()
        {
            lp = lp + 1;
            if (lp == 1)
            {
                p = p + 1;
                DruP("p01", p, t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8]);
            }
            else
                DruP("p01", "", "", "", "", t[4], t[5], t[6], t[7], t[8]);
        }

        /// <summary>
        /// The layouts the report's rows use, written from what A91, A01 and A00 print (its own was lost), as KARTAODZIEZ's
        /// Init lays out its like columns: number, register number, surname, first name, index, kind, information, dates of
        /// issue and expiry (p00 and n00 give the columns' places); p06 the rule closing the table, n07 the kinds' summary;
        /// x00-x04 the selection lines NAGLOWEK0 prints. The page is landscape.
        /// </summary>
        public override void Init()
        {
            string[] x = { "37X", "5X", "43X" };
            Alignment[][] xa = { new[] { Alignment.Center, Alignment.Center, Alignment.Center }, new[] { Alignment.Left, Alignment.Left, Alignment.Left },
                new[] { Alignment.Right, Alignment.Left, Alignment.Center }, new[] { Alignment.Right, Alignment.Left, Alignment.Right }, new[] { Alignment.Right, Alignment.Center, Alignment.Center } };
            for (var r = 0; r < 5; r++)
                for (var c = 0; c < 3; c++)
                    Rtf("x0" + r, x[c], Fonts.Tahoma10, xa[r][c], r < 4, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            string[] widths = { "4X", "8X", "20X", "14X", "12X", "25X", "30X", "10X", "10X" };
            foreach (var row in new[] { "p00", "n00", "p21", "p22", "p01", "p06", "n07" })
                for (var c = 0; c < widths.Length; c++)
                    Rtf(row, row == "p01" && (c == 5 || c == 6) ? widths[c].Replace('X', 'Y') : widths[c], row == "n07" ? Fonts.Arial9Bold : Fonts.Arial9,
                        row == "p21" || row == "p22" || row[1] == '0' ? Alignment.Center : Alignment.Left, row != "p06" && row != "n07", KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rozmiar(0, 0);
            Orientacja(true);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p01", 0, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("p06", 0, 0, 0, 0, 0, Fonts.CourierNew12, KnownColor.Black);
            FormatRow("n07", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p21", 0, 9, 0, 2, KnownColor.Black);
            BottomBorder("p21", 0, 0, 0, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p22", 0, 9, 2, 2, 0, KnownColor.Black);
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 9, 0, 2, 0, KnownColor.Black);
            TopBorder("p06", 0, 9, 2, 2, KnownColor.Black);
        }
    }
}
