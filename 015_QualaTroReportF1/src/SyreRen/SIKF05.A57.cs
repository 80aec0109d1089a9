/*
 * Draws a report page header with four company lines, two more company fields, a title, the month
 * and year, the criteria text and a page-number field, then moves the line position. If selekcja
 * is set, it also calls DruSel.
 */
using QualaTro.Algor;
using System.Data.OleDb;
using System.Windows.Forms;
namespace QualaTro.Report.F1.SyreRen
{
    public partial class SIKF05 : ReportBase
    {
        public void A57()
        {
            Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
            Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
            Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
            Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
            // Both offsets are reset before use, so the positions below get their base values,
            // e.g. 175 + 0 = 175.
            skraj1 = 0;  skraj2 = 0;
            Draw("STR", TFirma[8], "Verdana", 10, 1, 0, 0, 0, 175 + skraj2, 5, 0);
            Draw("STR", TFirma[7], "Verdana", 10, 0, 0, 0, 0, 215 + skraj2, 9, 0);
            // The longer bilingual title is drawn only when idfirm is "REA" and f12 equals 1, and
            // it is placed at a different position.
            if(idfirm == "REA" && f12 == 1)
            {
                Draw("STR", "Unsettled transaction \\Zestawienie transakcji\\ ", "Verdana", 13, 1, 0, 0, 0, 55 + skraj1, 17, 0);
            }
            else
            {
                Draw("STR", "Zestawienie transakcji", "Verdana", 13, 1, 0, 0, 0, 85 + skraj1, 13, 0);
            }
            Draw("STR", MiesiacRok((int)mcKal, (int)rokKal), "Verdana", 11, 1, 0, 0, 0, 100 + skraj1, 21, 0);
            Draw("STR", Kryteria, "Verdana", 11, 1, 0, 0, 0, 50, 26, 0);
            Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 175 + skraj2, 15, 0);
            LineMove(1, 27);

            if(selekcja)
            {
                DruSel();
                // Clearing the flag makes later calls skip DruSel.
                selekcja = false;
            }
        }
    }
}
