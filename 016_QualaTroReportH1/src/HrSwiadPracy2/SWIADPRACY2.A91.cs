/*
 * Draws the report header: an employer block from TFirma or a dotted placeholder, a title chosen
 * by rodzaj_w, and a place-and-date line, then sets p for LineMove.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrSwiadPracy2
{
    public partial class SWIADPRACY2 : ReportBase
    {

        /// <summary>
        /// SWIADPRACY2.A91
        /// </summary>
        public void A91()
        {
            // An empty pieczec is treated as true, so the employer block is drawn by default.
            if (IsEmpty(pieczec))
                pieczec = true;
            if (pieczec)
            {
                // y grows by 4 per drawn line and blank TFirma[1] or TFirma[2] are skipped, so
                // with both blank the REGON line lands at 17 instead of 25.
                y = 5;
                Draw("STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
                y = y + 4;
                if (Length(Trim(TFirma[1])) > 0)
                {
                    Draw("STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
                    y = y + 4;
                }
                if (Length(Trim(TFirma[2])) > 0)
                {
                    Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
                    y = y + 4;
                }
                Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
                y = y + 4;
                Draw("STR", TFirma[4] + " " + TFirma[5], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
                y = y + 4;
                Draw("STR", "REGON: " + TFirma[8], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
                y = y + 4;
                Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
            }
            else
            {
                Draw("STR", "..................................", "Verdana", 10, 0, 0, 0, 0, 10, 17, 0);
                Draw("STR", "(pieczęć nagłówkowa pracodawcy)", "Verdana", 7, 2, 0, 0, 0, 10, 21, 0);
            }
            // Any value other than "K" or "D" gets the plain title at x=70.
            if (rodzaj_w == "K")
            {
                Draw("STR", "KOREKTA ŚWIADECTWO PRACY", "Verdana", 14, 1, 0, 0, 0, 60, 35, 0);
            }
            else
            {
                if (rodzaj_w == "D")
                {
                    Draw("STR", "DUPLIKAT ŚWIADECTWA PRACY", "Verdana", 14, 1, 0, 0, 0, 60, 35, 0);
                }
                else
                {
                    Draw("STR", "ŚWIADECTWO PRACY", "Verdana", 14, 1, 0, 0, 0, 70, 35, 0);
                }
            }
            Draw("STR", TFirma[7] + ", dn. " + Format(datap, "dd.MM.yyyy") + " r.", "Verdana", 9, 0, 0, 0, 0, 200, 5, 0, 1);
            // p is set to 55 so content after LineMove starts below the title at 35.
            p = 55;
            LineMove(1, p);
        }
    }
}
