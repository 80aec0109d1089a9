/*
 * Draws the page header of the "Zestawienie obrotów i sald" (turnover and balances statement)
 * report: four company lines, then a title block whose positions depend on orientacja, then a line
 * move and an optional selection printout.
 */
using QualaTro.Algor;
using System.Linq.Expressions;

namespace QualaTro.Report.F1.KsZlZois
{
    public partial class ZOISZL : ReportBase
    {
        public void A51()
        {
            // TFirma entries 0 to 3 go in one column, the second-to-last argument rising by 4 each
            // time (5, 9, 13, 17); the first two pass 1 where the last two pass 0.
            Draw("STR", TFirma[0], "Arial", 10, 1, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Arial", 10, 1, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 5, 13, 0);
            Draw("STR", TFirma[3], "Arial", 10, 0, 0, 0, 0, 5, 17, 0);
            // Only orientacja equal to 2 takes this layout; any other value uses the else branch,
            // with larger position arguments and title size 11.
            if (orientacja == 2)
            {
                Draw("STR", "Zintegrowany System Zarządzania <eden>", "Verdana", 7,
                 0, 207, 207, 207, 85, 5, 0);
                Draw("STR", "Zestawienie obrotów i sald ", "Verdana", 12,
                 1, 0, 0, 0, 85, 10, 0);
                Draw("STR", nazwa_rm1, "Verdana", 10, 1, 0, 0, 0, 87, 16, 0);
                Draw("STR", nazwa_rm2, "Verdana", 10, 1, 0, 0, 0, 70, 16, 0);
                Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 160, 5, 0);
                Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 195, 9, 0);
                // Unlike the STR calls, this one uses kind NRS with a template text.
                Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 175, 16, 0);
            }
            else
            {
                Draw("STR", "Zintegrowany System Zarządzania <eden>", "Verdana", 7,
                 0, 207, 207, 207, 110, 5, 0);
                Draw("STR", "Zestawienie obrotów i sald ", "Verdana", 11,
                 1, 0, 0, 0, 125, 10, 0);
                Draw("STR", nazwa_rm1, "Verdana", 10, 1, 0, 0, 0, 140, 16, 0);
                Draw("STR", nazwa_rm2, "Verdana", 10, 1, 0, 0, 0, 120, 16, 0);
                Draw("STR", TFirma[8], "Verdana", 10, 0, 0, 0, 0, 240, 5, 0);
                Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 265, 9, 0);
                Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 260, 16, 0);
            }

            // Runs after either layout, before the optional DruSel call, which happens only when
            // selekcja is true.
            LineMove(4, "p01");
            if (selekcja) DruSel();
        }


    }

}
