/*
 * Prints the closing block of the register report: turnover totals, previous and current cash
 * balance, document counts and a sum row, from tobr, Rap and the il_ counters set before A02 runs.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04DRU2A : ReportBase
    {
        public void A02() //metoda generująca raport
        {
            // Dash filler printed in amount columns that a row leaves empty.
            Kreski = "-----------------";
            p = 1;

            LineMin(3, "p05");
            LineMinAdd(2, "p06");
            LineMove(1, "p05");

            DruP("p05", "Podpis", "", "Sporządził", "", "", "Sprawdził", "Obroty", "", "", "", "", tobr[2], tobr[3], tobr[0], tobr[1]); //drukowanie pierwszgo wiersza z sumami rejestru

            // The previous balance backs this period's turnovers out of the current one, e.g.
            // Rap[4]=500, tobr[0]=200, tobr[1]=100 gives 400.
            saldo_poprzednie = Rap[4] - tobr[0] + tobr[1];
            saldo_poprzednie_w = Rap[5] - tobr[2] + tobr[3];

            DruP("p05", "      ", "", "", "", "", "", "Stan kasy poprzedni", "", "", "", "", saldo_poprzednie_w, Kreski, saldo_poprzednie, Kreski);

            kp = "Ilość. KP: " + ToString(il_kp);
            kw = "Ilość. KW: " + ToString(il_kw);
            poz = "Ilość inne: " + ToString(il_poz);

            DruP("p06", kp, "", "", "", "", "", "Stan kasy obecny", "", "", "", "", Kreski, Rap[5], Kreski, Rap[4]);
            // Each sum adds a turnover to a balance, so with the numbers above both columns give
            // 600.
            DruP("p06", kw, "", poz, "", "", "Podpis", "SUMA", "", "", "", "", tobr[2] + saldo_poprzednie_w, tobr[3] + Rap[5], tobr[0] + saldo_poprzednie, tobr[1] + Rap[4]);
        }
    }
}
