/*
 * Prints a report heading: after setting report flags and running NAGLOWEK0, it draws one of two
 * titles chosen by KoPe[4], an extra notice when KoPe[6] holds, and a line built from KoPe[1] and
 * KoPe[2].
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.WelvoMex
{
    public partial class ZALROZBUT : ReportBase
    {
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0", 0);
            LineMove(1, 30);
            if (KoPe[4] == "*")
            {
                opis = "ROZLICZENIE ZALICZKI";
                // Centres the text on x = 105 by subtracting half its measured width, truncated to
                // an integer, so a width of 60 gives x = 75.
                x = 105.0 - (ToInt(LengthText(opis, "Verdana", 13, 0) / 2.0));
                Draw("STR", opis, "Verdana", 13, 0, 0, 0, 0, x, 30, 0);
            }
            else
            {
                opis = "ZALICZKA NIEROZLICZONA";
                x = 105.0 - (ToInt(LengthText(opis, "Verdana", 13, 0) / 2.0));
                Draw("STR", opis, "Verdana", 13, 0, 190, 0, 0, x, 30, 0);
            }
            if (KoPe[6])
                Draw("STR", "Zaliczka anulowana", "Verdana", 50, 0, 160, 160, 160, 53, 20, 45);
            opis = "Nr zaliczki " + KoPe[1] + " z dnia " + KoPe[2] + " r.";
            x = 105.0 - (ToInt(LengthText(opis, "Verdana", 11, 0) / 2.0));
            Draw("STR", opis, "Verdana", 11, 0, 0, 0, 0, x, 35, 0);
        }
    }
}
