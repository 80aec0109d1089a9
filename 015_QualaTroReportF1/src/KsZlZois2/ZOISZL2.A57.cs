/*
 * Draws a page header for the ZOISZL2 report: four TFirma entries first, then a heading block
 * whose Draw arguments depend on orientacja, then LineMove and, when selekcja is set, DruSel.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois2
{
    public partial class ZOISZL2: ReportBase
    {
        /// <summary>
        /// A57 makes its Draw calls in a fixed order and returns nothing; TFirma must hold at least
        /// nine entries, since indices 0 to 3, 7 and 8 are read.
        /// </summary>
        public void A57()
        {
            Draw("STR", TFirma[0], "Arial", 10, 1, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Arial", 10, 1, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 5, 13, 0);
            Draw("STR", TFirma[3], "Arial", 10, 0, 0, 0, 0, 5, 17, 0);
            // Only orientacja equal to 2 takes this branch; any other value uses the else branch,
            // which draws the same texts with other numeric arguments and 11 instead of 12 after
            // the title's font name.
            if (orientacja == 2)
                {
                    Draw("STR", "Zintegrowany System Zarządzania <eden>", "Verdana", 7, 0, 207, 207, 207, 85, 5, 0);
                    Draw("STR", "Zestawienie obrotów i sald ", "Verdana", 12, 1, 0, 0, 0,85,10, 0 );
                    Draw("STR", nazwa_rm1, "Verdana", 10, 1, 0, 0, 0, 87, 16, 0);
                    Draw("STR", nazwa_rm2, "Verdana", 10, 1, 0, 0, 0, 70, 16, 0);
                    Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 160, 5, 0);
                    Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 195, 9, 0);
                    Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 175, 16, 0);
                }
                else
                {
                    Draw("STR", "Zintegrowany System Zarządzania <eden>", "Verdana", 7, 0, 207, 207, 207, 110, 5, 0);
                    Draw("STR", "Zestawienie obrotów i sald ", "Verdana", 11, 1, 0, 0, 0, 125, 10, 0);
                    Draw("STR", nazwa_rm1, "Verdana", 10, 1, 0, 0, 0, 140, 16, 0);
                    Draw("STR", nazwa_rm2, "Verdana", 10, 1, 0, 0, 0, 120, 16, 0);
                    Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 240, 5, 0);
                    Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 265, 9, 0);
                    Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 260, 16, 0);
                }

            // LineMove runs after either branch, so it always follows the header.
            LineMove(4,"p01");
            // DruSel is called only when selekcja is true, after LineMove.
            if (selekcja)
            {
                DruSel();
            }
        }
    }
}
