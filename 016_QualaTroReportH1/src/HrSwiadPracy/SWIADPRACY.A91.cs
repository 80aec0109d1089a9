/*
 * Draws the report header: either the firm's details from TFirma stacked down the left margin or a
 * dotted placeholder with a small caption, then a place-and-date line at the top right, before
 * setting p and linie and calling A19.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrSwiadPracy
{
    public partial class SWIADPRACY : ReportBase
    {

        public void A91()
        {
            // An unset pieczec defaults to true, so the details block is drawn unless it is
            // explicitly turned off.
            if (IsEmpty(pieczec))
            {
                pieczec = true;
            }

            if (pieczec)
            {
                y = 5;
                Draw("STR", TFirma[0], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
                y += 4;

                // Each drawn line advances y by 4, and blank TFirma[1] or TFirma[2] lines are
                // skipped, so with both blank TFirma[6] lands at y 21 instead of 29.
                if (Length(Trim(TFirma[1])) > 0)
                {
                    Draw("STR", TFirma[1], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
                    y += 4;
                }

                if (Length(Trim(TFirma[2])) > 0)
                {
                    Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
                    y += 4;
                }

                Draw("STR", TFirma[3], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
                y += 4;
                Draw("STR", TFirma[4] + " " + TFirma[5], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
                y += 4;
                Draw("STR", "REGON: " + TFirma[8], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
                y += 4;
                Draw("STR", TFirma[6], "Verdana", 10, 0, 0, 0, 0, 5, y, 0);
            }
            else
            {
                Draw("STR", "..................................", "Verdana", 10, 0, 0, 0, 0, 10, 17, 0);
                Draw("STR", "(pieczęć nagłówkowa pracodawcy)", "Verdana", 7, 2, 0, 0, 0, 10, 21, 0);
            }

            if (IsEmpty(korekta))
            {
                korekta = false;
            }
            // Prints TFirma[7] followed by datap formatted as day.month.year.
            Draw("STR", TFirma[7] + ", dn. " + Format(datap, "dd.MM.yyyy") + " r.", "Verdana", 9, 0, 0, 0, 0, 200, 5, 0, 1);
            p = 25;
            linie = 4;
            A19();
        }
    }
}
