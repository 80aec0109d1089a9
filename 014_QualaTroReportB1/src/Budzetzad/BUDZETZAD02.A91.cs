/*
 * Draws a page header: four TFirma lines at the left, a title with the month and year, two more
 * TFirma fields and an NRS text at the right, then hely, a line, the selection if requested, and
 * two rows of column headings.
 */
using System.Drawing.Imaging;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZAD02 : ReportBase 
    {
        
        public void A91()
        {
            this.Draw("STR", this.TFirma[0], "Verdana", 10, 1, 0, 0, 0, 5, 5, 0);
            this.Draw("STR", this.TFirma[1], "Verdana", 10, 1, 0, 0, 0, 5, 9, 0);
            this.Draw("STR", this.TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, 13, 0);
            this.Draw("STR", this.TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, 17, 0);
            // Both offsets are reset to zero, so the positions below use their base x values, e.g.
            // 88 for the title.
            this.skraj1 = 0;
            this.skraj2 = 0;
            this.Draw("STR", "Preliminarz par.$ : Plan i Wykonanie zadań", "Verdana", 13, 1, 0, 0, 0, 88 + this.skraj1, 14, 0);
            this.Draw("STR", this.MiesiacRok(this.mcKala, this.rokKala), "Verdana", 11, 1, 0, 0, 0, 115 + this.skraj1, 20, 0);
            this.Draw("STR", this.TFirma[6], "Verdana", 10, 1, 0, 0, 0, 170 + this.skraj2, 5, 0);
            this.Draw("STR", this.TFirma[7], "Verdana", 10, 0, 0, 0, 0, 210 + this.skraj2, 10, 0);
            this.Draw("NRS", "Strona + | Strona +/ *", "Verdana", 11, 1, 0, 0, 0, 185 + this.skraj2, 20, 0);
            this.Draw("STR", this.hely, "Verdana", 9, 0, 0, 0, 0, 5, 27, 0);
            this.LineMove(1, 26);
            // Clearing selekcja means DruSel runs only on the first call.
            if (this.selekcja) { this.DruSel(); this.selekcja = false; }
            this.DruP("p21", "Konto", "Opis", "Plan", "Wykonanie", "Wykonanie", "Pozostało do");
            // Fills the second heading row with kony, the year and the month.
            this.DruP("p22", this.kony, "", ToString(this.rokKala) + " r.", "m-c " + ToString(this.mcKala), ToString(this.rokKala) + " r.", "wykonania");
        }
        
    }


}
