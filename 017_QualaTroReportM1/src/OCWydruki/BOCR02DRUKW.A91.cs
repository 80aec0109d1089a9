/*
 * Draws the top part of a printed weighing receipt, working down the page with the shared vertical
 * position y. Each band is a 1-unit rule followed by a box whose height matches the text rows
 * inside it, and y moves past the box before the next band starts. The header block comes from the
 * NAGLOWEKDK algorithm, then document data from TK, client lines from KONTR, and driver and
 * vehicle data. It ends by printing the two header rows of the item table.
 */
using QualaTro.Algor;
using System.Drawing.Printing;

namespace QualaTro.Report.M1.OCWydruki {
    public partial class BOCR02DRUKW : ReportBase {
        public void A91() {
            y = 6;
            Draw("REC", 5, y, 198, 1, 0, 0, 0, 1);
            y = y + 1;
            // y is reset to 27 right after this, so the rows below start at the same height
            // however far the algorithm moved y.
            RunAlgor("NAGLOWEKDK");
            y = 27;
            Draw("REC", 5, y, 198, 1, 0, 0, 0, 1);
            // Here y is 28, so the text sits at 29 and y becomes 35 after the 7-unit box.
            y = y + 1;
            Draw("REC", 5, y, 198, 7, 0, 0, 0, 1);

            Draw("STR", "Kwit wagowy", "Verdana", 10, 1, 0, 0, 0, 10, y + 1, 0);
            Draw("STR", "26137/2021", "Verdana", 10, 1, 0, 0, 0, 40, y + 1, 0);

            Draw("STR", "Dowód przyjęcia", "Verdana", 10, 1, 0, 0, 0, 80, y + 1, 0);
            // The two TK values are printed joined by a slash.
            Draw("STR", TK[2] + "/" + TK[3], "Verdana", 10, 1, 0, 0, 0, 130, y + 1, 0, 1);
            Draw("STR", "Data", "Verdana", 10, 1, 0, 0, 0, 170, y + 1, 0, 1);
            Draw("STR", Format(TK[4], "dd.MM.yyyy"), "Verdana", 10, 1, 0, 0, 0, 200, y + 1, 0, 1);
            y = y + 7;
            Draw("REC", 5, y, 198, 1, 0, 0, 0, 1);
            y = y + 1;
            Draw("REC", 5, y, 198, 12, 0, 0, 0, 1);

            Draw("STR", "Klient", "Verdana", 10, 1, 0, 0, 0, 10, y + 1, 0);
            Draw("STR", KONTR[0], "Verdana", 10, 1, 0, 0, 0, 30, y + 1, 0);
            Draw("STR", KONTR[1], "Verdana", 10, 1, 0, 0, 0, 30, y + 6, 0);
            // This box holds two text lines (at y+1 and y+6), which is why it and the step are 12
            // units tall.
            y = y + 12;

            Draw("REC", 5, y, 198, 1, 0, 0, 0, 1);
            y = y + 1;
            Draw("REC", 5, y, 198, 7, 0, 0, 0, 1);

            Draw("STR", "Kierowca", "Verdana", 10, 0, 0, 0, 0, 10, y + 1, 0);
            Draw("STR", TK[5], "Verdana", 10, 0, 0, 0, 0, 40, y + 1, 0);

            Draw("STR", "Nr rejestracyjny", "Verdana", 10, 0, 0, 0, 0, 170, y + 1, 0, 1);
            Draw("STR", TK[6], "Verdana", 10, 0, 0, 0, 0, 200, y + 1, 0, 1);
            y = y + 7;
            Draw("REC", 5, y, 198, 1, 0, 0, 0, 1);
            y = y + 1;


            // By this point y is 57 on every run, since each step above adds a fixed amount.
            LineMove(1, y);
            // One light grey colour per column, seven in all, matching the seven headers in each
            // DruP call.
            p21C = Tabl("240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240",
                        "240;240;240", "240;240;240");
            p22C = Tabl("240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240",
                        "240;240;240", "240;240;240");

            DruP("p21", "Lp.", "Indeks", "Jm.", "Brutto", "Tara", "Opak.", "Netto");
            // This second header row leaves every column blank except the second one.
            DruP("p22", "   ", "Opis  ", "   ", "      ", "    ", "     ", "     ");

        }
    }
}
