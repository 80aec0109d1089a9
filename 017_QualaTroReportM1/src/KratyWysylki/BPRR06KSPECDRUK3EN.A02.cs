/*
 * Prints the TOTAL row, then, only when podpisy equals 6, draws a signature block below the
 * current position, moving to a new page first if that position is past 250.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK3EN : ReportBase
    {
        public  void A02()
        {
            // The last value is computed here as the sum t2[3] + t2[4].
            DruP("p02", "", "TOTAL", t2[2], t2[3], t2[3] + t2[4]);
            if (podpisy == 6)
            {
                y = GetPosY();
                // Past 250 the block is started on a new page, and y is read again from there.
                if (y > 250)
                {
                    NowaStrona();
                    y = GetPosY();

                }
                y = y + 20;
                Draw("STR", "Received: ..................................", "Verdana", 8, 0, 0, 0, 0, 10, y, 0);
                Draw("STR", "Date: .............................", "Verdana", 8, 0, 0, 0, 0, 90, y, 0);
                // t[7] is drawn 2 units above the Date line.
                Draw("STR", t[7], "Verdana", 9, 0, 0, 0, 0, 105, y - 2, 0);
                // The signature row sits 10 units lower, with each caption 4 units below its
                // dotted line.
                y = y + 10;
                Draw("STR", "..................................", "Verdana", 8, 0, 0, 0, 0, 37, y, 0);
                Draw("STR", "Signature", "Verdana", 8, 0, 0, 0, 0, 45, y + 4, 0);
                Draw("STR", "..........................................", "Verdana", 8, 0, 0, 0, 0, 145, y, 0);
                Draw("STR", "Made by / Write out", "Verdana", 8, 0, 0, 0, 0, 152, y + 4, 0);
            }
        }
    }
}
