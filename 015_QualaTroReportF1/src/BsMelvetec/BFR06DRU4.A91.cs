/*
 * Draws the fixed page header of a balance-confirmation summary. It places a grey title, the page
 * number and the attachment labels at x 200, then a heading dated from GR[2], the two company name
 * lines from TFIRMA and a caption, each centred on x 100. It then moves to position 50 and prints
 * two column header rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.BsMelvetec
{
    public partial class BFR06DRU4 : ReportBase
    {
        public void A91()
        {
            opis = "Zintegrowany System Zarządzania <eden>";
            // Each centred item is measured in the same font, size and style it is drawn with, and
            // x is set to 100 minus half that width. A width of 60 gives x 70, so the text spans
            // 70 to 130.
            raport_dp2 = ToInt(LengthText(opis, "Verdana", 7, 0));
            x = 100 - raport_dp2 / 2.0;
            Draw("STR", opis, "Verdana", 7, 0, 207, 207, 207, x, 5, 0);
            Draw("NRS", @"Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 200, 5, 0, 1);
            Draw("STR", "Załącznik nr 17", "Verdana", 10, 2, 0, 0, 0, 200, 15, 0, 1);
            Draw("STR", "do instrukcji inwentaryzacyjnej QUADATOR", "Verdana", 10, 2, 0, 0, 0, 200, 20, 0, 1);
            // The date in GR[2] goes into the heading formatted as dd.MM.yyyy.
            opis = "Zestawienie potwierdzenia salda na dzień " + Format(GR[2], "dd.MM.yyyy") + " r.";
            raport_dp2 = ToInt(LengthText(opis, "Verdana", 12, 1));
            x = 100 - raport_dp2 / 2.0;
            Draw("STR", opis, "Verdana", 12, 1, 0, 0, 0, x, 30, 0);
            opis = TFIRMA[0];
            raport_dp2 = ToInt(LengthText(opis, "Verdana", 12, 1));
            x = 100 - raport_dp2 / 2.0;
			Draw("STR", opis, "Verdana", 12, 1, 0, 0, 0, x, 35, 0);
			opis = TFIRMA[1];
			raport_dp2 = ToInt(LengthText(opis, "Verdana", 12, 1));
			x = 100 - raport_dp2 / 2.0;
			Draw("STR", opis, "Verdana", 12, 1, 0, 0, 0, x, 40, 0);
			opis = "(nazwa jednostki organizacyjnej)";
			raport_dp2 = ToInt(LengthText(opis, "Verdana", 9, 0));
			x = 100 - raport_dp2 / 2.0;
			Draw("STR", opis, "Verdana", 9, 0, 0, 0, 0, x, 45, 0);
			// Moving to 50 places the table headers below the caption drawn at 45.
			LineMove(1, 50);
			DruP("p01", "Lp.", "Kontrahent", "Kwota", "Numer    ", "Kwota    ", "Saldo potwierdzone", "Forma      ");
			// This row continues the columns begun by p01, and each string matches its p01
			// counterpart in length. For example, "Forma      " and "uzgodnienia" both have 11
			// characters, and "Lp." and "   " both have 3.
			DruP("p02", "   ", "          ", "salda", "dokumentu", "dokumentu", "Brak potwierdzenia", "uzgodnienia");
        }
    }
}
