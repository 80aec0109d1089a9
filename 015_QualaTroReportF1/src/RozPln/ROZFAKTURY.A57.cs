/*
 * Draws a report page header: company lines from TFirma, a title chosen by syntet, the month and
 * year, the criteria text, further company fields and a page-number field, then advances the line
 * position and prints the selection block once.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.RozPln
{
    public partial class ROZFAKTURY : ReportBase
    {
        public void A57()
        {
            Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
            // Both offsets are reset to zero here, so the title and right-hand fields below are
            // drawn at their base positions.
            skraj1 = 0;
            skraj2 = 0;
            // syntet selects the contractor summary title; otherwise the invoice summary title is
            // drawn.
            if (syntet)
            {
                Draw("STR", "Zestawienie kontrahentów", "Verdana", 13, 1, 0, 0, 0, 85 + skraj1, 13, 0);
            }
            else
            {
                Draw("STR", "Zestawienie faktur", "Verdana", 13, 1, 0, 0, 0, 85 + skraj1, 13, 0);
            }
            Draw("STR", MiesiacRok((int)mcKal, (int)rokKal), "Verdana", 11, 1, 0, 0, 0, 100 + skraj1, 20, 0);
            Draw("STR", Kryteria, "Verdana", 11, 1, 0, 0, 0, 70, 26, 0);

            Draw("STR", TFirma[8], "Verdana", 10, 1, 0, 0, 0, 175 + skraj2, 5, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 215 + skraj2, 9, 0);
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 175 + skraj2, 15, 0);

            LineMove(1, 27);
            // Clearing selekcja after DruSel means the selection prints only on the first header
            // drawn, until something sets it again.
            if (selekcja)
            {
                DruSel();
                selekcja = false;
            }
        }
    }
}
