/*
 * Prints the footer of a cash report: turnover totals, previous and current cash balance, document
 * counts and a SUMA row, with signature labels.
 */
namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04DRU1B : QualaTro.Algor.ReportBase
    {
        public void A02()
        {
            Kreski = "-----------------";
            p = 1;
            LineMin(3, "p05");
            LineMinAdd(2, "p06");
            LineMove(1, "p05");
            DruP("p05", "Podpis", "", "Sporządził", "", "", "Sprawdził", "Obroty", "", tobr[0], tobr[1]);

            // The previous balance is worked back from the current one, e.g. Rap[4]=500,
            // tobr[0]=300, tobr[1]=100 gives 300.
            saldo_poprzednie = Rap[4] - tobr[0] + tobr[1];
            DruP("p05", "      ", "", "", "", "", "", "Stan kasy poprzedni", "", saldo_poprzednie, Kreski);
            kp = "Ilość. KP: " + ToString(il_kp);
            kw = "Ilość. KW: " + ToString(il_kw);
            poz = "Ilość inne: " + ToString(il_poz);
            DruP("p06", kp, "", "", "", "", "", "Stan kasy obecny", "", Kreski, Rap[4]);
            // Because of that derivation, both SUMA columns always come out equal.
            DruP("p06", kw, "", poz, "", "", "Podpis", "SUMA", "", tobr[0] + saldo_poprzednie, tobr[1] + Rap[4]);
        }
    }
}
