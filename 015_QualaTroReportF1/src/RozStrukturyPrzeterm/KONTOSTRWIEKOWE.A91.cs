/*
 * Draws the page header of the account age-structure report: company lines, title, month and year,
 * criteria and page number, then an optional selection block, a carried-forward totals row and two
 * rows of column headings.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.RozStrukturyPrzeterm
{
    public partial class KONTOSTRWIEKOWE : ReportBase
    {
        public void A91() // STRUKTURY WIEKOWE ROZRACHUNKOWE
        {
            // The first four company lines share font and left position and differ only in the
            // tenth argument, which steps 5, 9, 13, 17.
            this.Draw("STR", this.TFirma[0], "Arial", 10, 0, 0, 0, 0, 10, 5, 0);
            this.Draw("STR", this.TFirma[1], "Arial", 10, 0, 0, 0, 0, 10, 9, 0);
            this.Draw("STR", this.TFirma[2], "Arial", 10, 0, 0, 0, 0, 10, 13, 0);
            this.Draw("STR", this.TFirma[3], "Arial", 10, 0, 0, 0, 0, 10, 17, 0);
            this.Draw("STR", "Struktury wiekowe wg konta", "Verdana", 11, 1, 0, 0, 0, 110, 10, 0);
            this.Draw("STR", this.MiesiacRok((int)mcKal, (int)rokKal), "Verdana", 11, 0, 0, 0, 0, 120, 14, 0);
            this.Draw("STR", this.Kryteria, "Verdana", 11, 0, 0, 0, 0, 90, 18, 0);
            this.Draw("STR", this.TFirma[6], "Verdana", 10, 0, 0, 0, 0, 240, 5, 0);
            this.Draw("STR", this.TFirma[7], "Verdana", 10, 0, 0, 0, 0, 270, 9, 0);
            this.Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 260, 12, 0);
            this.LineMove(3, "p01");
            // Selection details are printed only when selekcja is set, between the title block and
            // the totals row.
            if (this.selekcja)
            {
                this.DruSel();
            }

            // The eight running totals tr[0] to tr[7] fill the eight amount columns headed below,
            // from Saldo through the five d1 to d5 buckets to Pozostałe.
            this.DruP("p16", "z przeniesienia", this.konto_old, "", "", "", tr[0], tr[1], tr[2], tr[3], tr[4], tr[5], tr[6], tr[7]);
            this.DruP("p01", "Nazwa", "konta", "Data", "Termin", "Dni", "Saldo", "Terminowe", ToString(this.d1), ToString(this.d2), ToString(this.d3), ToString(this.d4), ToString(this.d5), "Pozostałe");

            // This row completes the one above column by column, e.g. Data over faktury, and
            // leaves the amount columns blank.
            this.DruP("p02", "Konto", "Nr faktury", "faktury", "płatności", "zwłoki", "", "", "", "", "", "", "", "");
        }
    }
}
