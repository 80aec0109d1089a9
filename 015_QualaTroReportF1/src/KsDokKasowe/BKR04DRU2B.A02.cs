/*
 * Prints the closing block of a cash report. It lays out signature labels beside the period's
 * turnovers, then the previous balances, worked back from the current totals. It ends with the
 * current balances, the document counts and the sums.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
    {
        public partial class BKR04DRU2B : ReportBase
        {
            public void A02()
            {
                Kreski = "-----------------";
                p = 1;

                LineMin(3, "p05");
                LineMinAdd(2, "p06");
               

                LineMove(1, "p05");
                DruP("p05", "Podpis", "", "Sporządził", "", "", "Sprawdził", "Obroty", "", "", "", "", tobr[2], tobr[3], tobr[0], tobr[1]);
                // The previous balance is rebuilt by undoing this period's turnovers, e.g.
                // Rap[4]=500, tobr[0]=200, tobr[1]=50 gives 350.
                saldo_poprzednie = Rap[4] - tobr[0] + tobr[1];
                var stan_poprzedni = Rap[5] - tobr[2] + tobr[3];
                DruP("p05", "      ", "", "", "", "", "", "Stan kasy poprzedni", "", "", "", "", stan_poprzedni, Kreski, saldo_poprzednie, Kreski);
                kp = "Ilość. KP: " + ToString(il_kp);
                kw = "Ilość. KW: " + ToString(il_kw);
                poz = "Ilość inne: " + ToString(il_poz);
            DruP("p06", kp, "", "", "", "", "", "Stan kasy obecny", "", "", "", "", Kreski, Rap[5], Kreski, Rap[4]);
                // Each SUMA column adds a turnover to the balance printed in its column.
                DruP("p06", kw, "", poz, "", "", "Podpis", "SUMA", "", "", "", "", tobr[2] + stan_poprzedni, tobr[3] + Rap[5], tobr[0] + saldo_poprzednie, tobr[1] + Rap[4]);
            }
        }
    }
