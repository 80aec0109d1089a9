/*
 * Sets up the report's page header: flags and title lines, then optional captions from TGRUPA
 * entries 9, 10, 13, 11 and 12 stacked downward with offset y, then the "NAGLOWEK0" algorithm, a
 * line move sized by y, and a two-row column header when druk_naglowek is set.
 */
using QualaTro.Algor;
namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTI03RAPS : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Podsumowanie różnic inwentaryzacyjnych ŚT";
            raport_nazwa_rm1 = "Stan na dzień " + TGRUPA[2];
            raport_nazwa_rm2 = "";
            // y accumulates the vertical space used by the optional captions below the base
            // position 30.
            y = 0;
            if (!IsEmpty(TGRUPA[9]))
            {
                raport_dp2 = ToInt(LengthText(TGRUPA[9], "Verdana", 10, 1));
                // Centers the text around 105, so a text width of 40 gives x = 85.
                x = 105 - raport_dp2 / 2d;
                Draw("STR", TGRUPA[9], "Verdana", 10, 1, 0, 0, 0, x, 30, 0);
                y = y + 5;
            }
            if (!IsEmpty(TGRUPA[10]))
            {
                raport_dp2 = ToInt(LengthText(TGRUPA[10], "Verdana", 10, 1));
                DrawY("STR", TGRUPA[10], "Verdana", 10, 1, 0, 0, 0, 50, 30 + y, 0, 0, 0, 190);
                // Wrapped text advances y by its drawn height plus one.
                y = y + ToInt(yDraw) + 1;
            }
            if (!IsEmpty(TGRUPA[13]))
            {
                raport_dp2 = ToInt(LengthText(TGRUPA[13], "Verdana", 10, 1));
                DrawY("STR", TGRUPA[13], "Verdana", 10, 1, 0, 0, 0, 50, 30 + y, 0, 0, 10, 190);
                y = y + ToInt(yDraw) + 1;
            }
            if (!IsEmpty(TGRUPA[11]))
            {
                raport_dp2 = ToInt(LengthText(TGRUPA[11], "Verdana", 10, 1));
                x = 105 - raport_dp2 / 2d;
                Draw("STR", TGRUPA[11], "Verdana", 10, 1, 0, 0, 0, x, 30 + y, 0);
                y = y + 5;
            }
            // Entry 12 is drawn only when no earlier caption was drawn.
            if (!IsEmpty(TGRUPA[12]) && y == 0)
            {
                raport_dp2 = ToInt(LengthText(TGRUPA[12], "Verdana", 10, 1));
                x = 105 - raport_dp2 / 2d;
                Draw("STR", TGRUPA[12], "Verdana", 10, 1, 0, 0, 0, x, 30 + y, 0);
                y = y + 5;
            }
            raport_selekcja = true;
            raport_data = false;
            RunAlgor("NAGLOWEK0", 0);
            // Moves down one line plus one per 5 units of y, so y = 10 gives 3.
            LineMove(1 + y / 5, "p01");
            if (druk_naglowek)
            {
                // Column headings print only when druk_naglowek is true.
                DruP("p01", "Lp", "Numer       ", "Nazwa", "Nadwyżki", "     ", "Niedobory", "       ");
                DruP("p02", "  ", "inwentarzowy", "     ", "Wartość ", "Ilość", "Wartość  ", "Ilość  ");
            }
        }
    }
}
