/*
 * Moves the line position, then, only when flagaa94 is set, draws a header: four TFirma lines or a
 * stamp placeholder, a box grid, and number, date and other TDane values placed inside it.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTR01DDRU : ReportBase
    {
        public void A94()
        {
            // Runs before the flag check, so the position moves even when nothing is drawn.
            LineMove(5, "p01");
            if (flagaa94)
            {
                // An exact, case-sensitive match on "PT+" swaps the company text for the
                // placeholder.
                if (TDane[2] != "PT+")
                {
                    Draw("STR", TFirma[0], "Arial", 10, 0, 0, 0, 0, 17, 5, 0);
                    Draw("STR", TFirma[1], "Arial", 10, 0, 0, 0, 0, 17, 9, 0);
                    Draw("STR", TFirma[2], "Arial", 10, 0, 0, 0, 0, 17, 13, 0);
                    // The fourth line joins two entries, continuing the 4-unit step of 5, 9, 13,
                    // 17.
                    Draw("STR", TFirma[3] + " " + TFirma[4], "Arial", 10, 0, 0, 0, 0, 17, 17, 0);
                }
                else
                {
                    Draw("STR", "(pieczęć)", "Arial", 7, 0, 0, 0, 0, 40, 30, 0);
                }

                Draw("REC", 89, 14, 100, 20, 100, 100, 100);
                Draw("REC", 89, 14, 70, 6, 100, 100, 100);
                Draw("REC", 89, 20, 70, 6, 100, 100, 100);
                Draw("REC", 89, 20, 35, 14, 100, 100, 100);
                Draw("REC", 159, 14, 30, 20, 100, 100, 100);

                // dy is a field, so -10 remains after this method; here it turns 109, 146 and 177
                // into 99, 136 and 167.
                dy = -10;

                Draw("STR", "Numer", "Verdana", 10, 0, 0, 0, 0, 109 + dy, 21, 0);
                Draw("STR", "Data", "Verdana", 10, 0, 0, 0, 0, 146 + dy, 21, 0);
                Draw("STR", ToString(TDane[4]), "Verdana", 9, 1, 0, 0, 0, 94, 15, 0);
                Draw("STR", TDane[3], "Verdana", 25, 0, 0, 0, 0, 177 + dy, 20, 0);
                Draw("STR", TDane[8], "Verdana", 10, 1, 0, 0, 0, 104, 27, 0);
                Draw("STR", TDane[9], "Verdana", 10, 1, 0, 0, 0, 130, 27, 0);
            }
        }

    }
}
