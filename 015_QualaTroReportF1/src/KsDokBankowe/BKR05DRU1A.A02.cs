/*
 * Prints the bank statement's closing rows: turnovers, the previous and current bank balance,
 * document counts and a sum row.
 */
using System.Windows.Forms;
using QualaTro.Algor.Core;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;


namespace QualaTro.Report.F1.KsDokBankowe
{
    public partial class BKR05DRU1A : QualaTro.Algor.ReportBase
    {
        public void A02() {
            p = 1;
            LineMin(3, "p05");
            LineMinAdd(2, "p06");
            LineMove(1, "p05");
            // 3. druk wiersz 1 z etykietą p05
            DruP("p05", "Podpis", "", "Sporządził", "", "", "Sprawdził", "Obroty", "", tobr[0], tobr[1]);
            // 4. druk wiersz 3 z etykietą p05
            saldo_poprzednie = Rap[4] - tobr[0] + tobr[1];
            Kreski = "-----------------";
            // saldo_poprzednie takes this period's turnovers back out of Rap[4], e.g. 1000 - 300 +
            // 200 = 900.
            DruP("p05", "      ", "", "", "", "", "", "", "Stan banku poprzedni", "", saldo_poprzednie, Kreski);
            bp = "Ilość. BP: " + ToString(il_kp);
            bw = "Ilość. BW: " + ToString(il_kw);
            poz = "Ilość inne: " + ToString(il_poz);
            // 4. druk wiersz 4 z etykietą p06
            DruP("p06", bp, "", "", "", "", "", "Stan banku obecny", "", Kreski, Rap[4]);
            // Both SUMA columns always equal Rap[4] + tobr[1]. With the numbers above, 300 + 900
            // and 200 + 1000 both give 1200.
            DruP("p06", bw, "", poz, "", "", "Podpis", "SUMA", "", tobr[0] + saldo_poprzednie, tobr[1] + Rap[4]);
        }
    }
}
