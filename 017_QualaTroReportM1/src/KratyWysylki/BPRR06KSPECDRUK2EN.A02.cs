/*
 * Prints the report's TOTAL row and, when podpisy is 6, adds a received/date line and two
 * signature lines below it.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.KratyWysylki
{
    public partial class BPRR06KSPECDRUK2EN:ReportBase
    {
      public void A02()
      {
        DruP("p02", "", "TOTAL", t2[2], t2[3], t2[3] + t2[4]);
        if (podpisy == 6)
        {
          y = GetPosY();
          // Past y 250 a new page is started first, and y is reread so the block begins from the
          // new page's position.
          if (y > 250)
          {
            NowaStrona();
            y = GetPosY();
          }
          y = y + 20;
          Draw("STR", "Received: ..................................", "Verdana", 8, 0, 0, 0, 0, 10, y, 0);
          Draw("STR", "Date: .............................", "Verdana", 8, 0, 0, 0, 0, 90, y, 0);
          // t[7] is drawn at x 105, 2 units above y, so it sits on the Date dotted line.
          Draw("STR", t[7], "Verdana", 9, 0, 0, 0, 0, 105, y - 2, 0);
          y = y + 10;
          Draw("STR", "..................................", "Verdana", 8, 0, 0, 0, 0, 37, y, 0);
          // Each caption goes 4 units below its dotted line.
          Draw("STR", "Signature", "Verdana", 8, 0, 0, 0, 0, 45, y + 4, 0);
          Draw("STR", "..........................................", "Verdana", 8, 0, 0, 0, 0, 145, y, 0);
          Draw("STR", "Made by / Write out", "Verdana", 8, 0, 0, 0, 0, 152, y + 4, 0);
        }
      }
    }
}
