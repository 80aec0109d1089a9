/*
 * Draws a report page header by absolute positions: four TFirma lines on the left, a title and
 * report name in the middle, and two more TFirma lines plus an "NRS" item on the right, whose x
 * depends on orientacja.
 */
using System.Drawing.Imaging;
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsRapKosz1
{
    public partial class RAPKOSZ1: ReportBase
    {
        public void A57()
        {
            // Lines go 4 units apart at x 5 (y 5, 9, 13, 17).
            Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
            // skraj1 stays 0 either way, so only the right-hand items shift: with orientacja 1, x
            // 150 becomes 215.
            skraj1 = 0;
            skraj2 = 0;
            if (orientacja == 1)
            {
                skraj1 = 0;
                skraj2 = 65;
            }
            Draw("STR", Def[0] + naz_kal, "Verdana", 13, 1, 0, 0, 0, 88 + skraj1, 14, 0);
            Draw("STR", raport_nazwa_rm1, "Verdana", 11, 1, 0, 0, 0, 100 + skraj1, 20, 0);
            Draw("STR", TFirma[6], "Verdana", 10, 1, 0, 0, 0, 150 + skraj2, 5, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 190 + skraj2, 10, 0);
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 11, 1, 0, 0, 0, 170 + skraj2, 20, 0);
            LineMove(1, 20);
        }
    }
}
