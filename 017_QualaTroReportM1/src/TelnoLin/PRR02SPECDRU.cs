/*
 * Draws a report's page header and places the table heading after it. A bordered logo box sits on
 * the left, with a grid of labelled cells to its right. The cells hold the order number, the
 * confirmed date, page numbering, the foreign number and the client, read from the ZLECE and KONTR
 * arrays. The value in t[7] then picks which product detail rows come next. The shared field y
 * tracks the current row's top edge.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRR02SPECDRU : ReportBase
    {
        public void A91()
        {
            // The logo box is 21 high, which spans the three 7-high rows drawn from y 6 to 27.
            y = 6;
            this.Draw("REC", 6, y, 34, 21, 0, 0, 0, 1);
            this.Draw("EMF", 7, 8, 30, 18, "LogoEMF");
            // The cells abut: each starts where the previous one ends (40+25=65, 65+40=105,
            // 105+35=140, 140+30=170), so the first row ends at 203.
            this.Draw("REC", 40, y, 25, 7, 0, 0, 0, 1);
            this.Draw("STR", "Zlecenie", "Verdana", 10, 0, 0, 0, 0, 42, y + 1, 0);
            this.Draw("REC", 65, y, 40, 7, 0, 0, 0, 1);
            // It is positioned at x 103, just inside the right edge of the cell ending at 105, and
            // it takes one extra trailing argument.
            this.Draw("STR", ZLECE[0], "Verdana", 10, 1, 0, 0, 0, 103, y + 1, 0, 1);
            this.Draw("REC", 105, y, 35, 7, 0, 0, 0, 1);
            this.Draw("STR", "Data ", "Verdana", 9, 0, 0, 0, 0, 107, y, 0);
            this.Draw("STR", "potwierdzona", "Verdana", 9, 0, 0, 0, 0, 107, y + 3, 0);
            this.Draw("REC", 140, y, 30, 7, 0, 0, 0, 1);
            this.Draw("STR", this.Format(ZLECE[2], "dd.MM.yyyy"), "Verdana", 10, 1, 0, 0, 0, 143, y + 1, 0);
            this.Draw("REC", 170, y, 33, 7, 0, 0, 0, 1);
            this.Draw("NRS", "Strona + | Strona +/ *", "Verdana", 10, 0, 0, 0, 0, 200, y + 1, 0, 1);
            y += 7;
            this.Draw("REC", 40, y, 25, 7, 0, 0, 0, 1);
            this.Draw("STR", "Numer obcy", "Verdana", 10, 0, 0, 0, 0, 42, y + 1, 0);
            this.Draw("REC", 65, y, 138, 7, 0, 0, 0, 1);
            this.Draw("STR", ZLECE[1], "Verdana", 10, 1, 0, 0, 0, 67, y + 1, 0);
            y += 7;
            this.Draw("REC", 40, y, 25, 7, 0, 0, 0, 1);
            this.Draw("STR", "Klient", "Verdana", 10, 0, 0, 0, 0, 42, y + 1, 0);
            this.Draw("REC", 65, y, 138, 7, 0, 0, 0, 1);
            this.Draw("STR", KONTR[0], "Verdana", 10, 0, 0, 0, 0, 67, y + 1, 0);
            this.LineMove(1, y + 5);
            // Only these five exact strings draw detail rows; any other value skips straight to
            // the column headings.
            if (t[7] == "Kraty wciskane")
            {
                // The pressed variants fill the Łączący cell from t[2] and t[3], while the welded
                // variants leave it blank.
                this.DruP("d01", "Oczko:", t[1], "                 ", "Łączący:    ", t[2], t[3], "Bortnica", "", "", t[17]);
                this.DruP("d01", "Nośny:", t[4], t[5], "Obramowanie:", "", "", t[6], "", "", t[7]);
            }
            else if (t[7] == "Kraty zgrzewane")
            {
                this.DruP("d01", "Oczko:", t[1], "                 ", "            ", "", "", "Bortnica", "", "", t[17]);
                this.DruP("d01", "Nośny:", t[4], t[5], "Obramowanie:", "", "", t[6], "", "", t[7]);
            }
            else if (t[7] == "Stopnie wciskane")
            {
                this.DruP("d01", "Oczko:", t[1], "                 ", "Łączący:    ", t[2], t[3], "Blacha boczna", "", "", t[17]);
                this.DruP("d01", "Nośny:", t[4], t[5], "Listwa PP:", "", "", t[6], "", "", t[7]);
            }
            else if (t[7] == "Stopnie zgrzewane")
            {
                this.DruP("d01", "Oczko:", t[1], "                 ", "          ", "", "", "Blacha boczna", "", "", t[17]);
                this.DruP("d01", "Nośny:", t[4], t[5], "Listwa PP:", "", "", t[6], "", "", t[7]);
            }
            else if (t[7] == "Ramka")
            {
                this.DruP("d01", "RAMKI", " ", "                 ", "          ", "", "", t[6], "", "", " ");
            }
            this.LineMove(1, 10);
            // The column heading row is drawn whichever branch ran.
            this.DruP(
                "p21", "Lp KMK", "Poz.kontrah.", "Wymiary", "Ilość",
                "Wypalarka", "Wycięcie", "BB Extra", "Bortnica",
                "Listwa", "Masa O");
        }
    }
}
