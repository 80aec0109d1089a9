/*
 * Draws the page header of the transaction summary: company lines in the top corners, a title, the
 * month and year, the selection criteria and a page number field. It ends by calling LineMove and,
 * if a selection is flagged, printing it once.
 */
namespace QualaTro.Report.F1.ZenteTroWal
{
    using QualaTro.Algor;

    /// <summary>
    ///     Zestawienie transakcji
    /// </summary>
    public partial class RNALKONAUBWAL : ReportBase
    {
        #region Public Methods

        public void A57()
        {
            this.Draw("STR", this.TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
            this.Draw("STR", this.TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
            this.Draw("STR", this.TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
            this.Draw("STR", this.TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
            // Both offsets are reset to zero, so every offset added below currently adds nothing;
            // for example, 175 + skraj2 gives 175.
            this.skraj1 = 0;
            this.skraj2 = 0;
            this.Draw(
                "STR", 
                this.TFirma[8], 
                "Verdana", 
                10, 
                1, 
                0, 
                0, 
                0, 
                175 + this.skraj2, 
                5, 
                0);
            this.Draw("STR", this.TFirma[7], "Verdana", 10, 0, 0, 0, 0, 215 + this.skraj2, 9, 0);
            // The longer bilingual title is chosen only when idfirm is "REA" and f12 is 1. It is
            // drawn at 55 and 17 instead of 85 and 13.
            if (this.idfirm == "REA" && this.f12 == 1)
            {
                this.Draw(
                    "STR", 
                    "Unsettled transaction \\Zestawienie transakcji\\ ", 
                    "Verdana", 
                    13, 
                    1, 
                    0, 
                    0, 
                    0, 
                    55 + this.skraj1, 
                    17, 
                    0);
            }
            else
            {
                this.Draw("STR", "Zestawienie transakcji", "Verdana", 13, 1, 0, 0, 0, 85 + this.skraj1, 13, 0);
            }

            this.Draw("STR", this.MiesiacRok(this.mcKal, this.rokKal), "Verdana", 11, 1, 0, 0, 0, 100 + this.skraj1, 21, 0);
            this.Draw("STR", this.Kryteria, "Verdana", 11, 1, 0, 0, 0, 50, 26, 0);
            this.Draw(
                "NRS", 
                "Strona + | Strona +/ *", 
                "Verdana", 
                10, 
                0, 
                0, 
                0, 
                0, 
                175 + this.skraj2, 
                15, 
                0);
            this.LineMove(1, 27);
            // Clearing selekcja after DruSel keeps later calls from printing the selection again
            // until the flag is set anew.
            if (this.selekcja)
            {
                this.DruSel();
                this.selekcja = false;
            }
        }

        #endregion
    }
}
