/*
 * Prints the report's closing total row, then, when podpisy equals 6, a bilingual block of
 * received-by, date and signature lines below the current position, opening a new page first if
 * that position is past 250.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK3: ReportBase
    {
        public void A02()
        {
            // The last value adds t2[3] and t2[4], so 5 and 2 print 7.
            DruP("p02", "", "SUMA / TOTAL", t2[2], t2[3], t2[3] + t2[4]);

            //podpisy
            if (podpisy == 6)
            {
                y = GetPosY();
                if (y > 250)
                {
                    NowaStrona();
                    y = GetPosY();
                }

                // Starts the block 20 units below the content, and the later rows are offset from
                // this y.
                y = y + 20;
                Draw("STR", "Odebrał / Received: ..................................", "Verdana", 8, 0, 0, 0, 0, 10, y, 0);
                Draw("STR", "Dnia / Date: .............................", "Verdana", 8, 0, 0, 0, 0, 90, y, 0);
                // Prints t[7] beside the date label, raised 2 units.
                Draw("STR", t[7], "Verdana", 9, 0, 0, 0, 0, 115, y - 2, 0);
                y = y + 10;
                Draw("STR", "..................................", "Verdana", 8, 0, 0, 0, 0, 40, y, 0);
                Draw("STR", "Podpis / Signature", "Verdana", 8, 0, 0, 0, 0, 45, y + 4, 0);
                Draw("STR", "..........................................", "Verdana", 8, 0, 0, 0, 0, 145, y, 0);
                Draw("STR", "Sporządził / Zatwierdził", "Verdana", 8, 0, 0, 0, 0, 150, y + 4, 0);
                Draw("STR", "Made by / Write out", "Verdana", 8, 0, 0, 0, 0, 152, y + 8, 0);
            }
        }
     }
}
