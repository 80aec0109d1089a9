/*
 * Draws the report's page header onto the shared vertical cursor y. The "D" kind gets a titled
 * quality-certificate frame with fixed labels, and any other kind gets a box filled with the
 * addressee, order, sender, recipient and date fields. It then passes the final y to LineMove and,
 * when tr is set, prints a column header row.
 */
namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRS09DRU : QualaTro.Algor.ReportBase
    {
        public void A91()
        {
            // The NAGLOWEKKRA routine runs before y is reset, so this header always starts at 27
            // whatever that routine leaves in y.
            RunAlgor("NAGLOWEKKRA", 0);
            y = 27;
            if ((rodzaj == "D"))
            {
                this.Draw("REC", 5, y, 198, 19, 0, 0, 0, 1);
                this.Draw("LIN", 44, y, 44, (y + 19), 0, 0, 0, 1);
                this.Draw("LIN", 160, y, 160, (y + 19), 0, 0, 0, 1);
                this.Draw("EMF", 22, (y + 1), 10, 10, "ApTechEMF");
                this.Draw("STR", "APROBATA TECHNICZNA", "Verdana", 6, 0, 0, 0, 0, 14, (y + 14), 0);
                this.Draw("STR", "AT-15-4613/2012", "Verdana", 6, 0, 0, 0, 0, 17, (y + 16), 0);
                this.Draw("STR", "Nr / Nr:", "Verdana", 9, 0, 0, 0, 0, 165, (y + 5), 0);
                this.Draw("STR", "ZAKŁADOWE ŚWIADECTWO JAKOŚCI", "Verdana", 15, 1, 0, 0, 0, 45, (y + 6), 0);
                // Moves y past the 19-unit title frame, which the two vertical lines span (27 to
                // 46).
                y = (y + 19);
                this.Draw("REC", 5, y, 198, 20, 0, 0, 0, 1);
                y = (y + 3);
                this.Draw("STR", "Klient", "Verdana", 9, 1, 0, 0, 0, 13, y, 0);
                y = (y + 4);
                // For "D", y ends at 59 (27+19+3+4+6). The other branch ends at 42 (27+3+4+4+4).
                y = (y + 6);
                this.Draw("STR", "Zamówienie nr:", "Verdana", 9, 1, 0, 0, 0, 13, y, 0);
            }
            else
            {
                this.Draw("REC", 5, y, 198, 20, 0, 0, 0, 1);
                y = (y + 3);
                this.Draw("STR", adresat, "Verdana", 9, 1, 0, 0, 0, 13, y, 0);
                this.Draw("STR", nr_zle, "Verdana", 9, 1, 0, 0, 0, 129, y, 0);
                y = (y + 4);
                y = (y + 4);
                this.Draw("STR", nadawca, "Verdana", 9, 1, 0, 0, 0, 129, y, 0);
                y = (y + 4);
                this.Draw("STR", dla, "Verdana", 9, 1, 0, 0, 0, 13, y, 0);
                this.Draw("STR", data, "Verdana", 9, 1, 0, 0, 0, 129, y, 0);
            }
            // Receives that final y (59 or 42), so any change to the steps above shifts where the
            // following content begins.
            this.LineMove(1, y);
            if ((this.tr == true))
            {
                if ((rodzaj != "D"))
                {
                    // The first array element is a layout key rather than a header. It is "p21"
                    // with seven columns here and "d21" with four for "D".
                    DruP(new string[] {
                            "p21",
                            "Lp.",
                            "Poz.kontrah.",
                            "Nazwa",
                            "Jedn.",
                            "Ilość",
                            "Cena",
                            "Wartość"});
                }
                else
                {
                    DruP(new string[] {
                            "d21",
                            "Lp.",
                            "Poz.kontrah.",
                            "Nr rysunku / pozycja",
                            "Ilość"});
                }
            }
        }
    }
}
