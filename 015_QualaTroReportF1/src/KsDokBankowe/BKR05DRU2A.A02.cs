/*
 * Prints the report's closing block: a turnover row, the previous balance, the current balance
 * with document counts, and a sum row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokBankowe
{
    public partial class BKR05DRU2A : ReportBase
    {
        public void A02()
        {
            p = 1;
            LineMin(3, "p05");
            LineMinAdd(2, "p06");
            LineMove(1, "p05");

            DruP("p05", "Podpis", "", "Sporządził", "", "", "Sprawdził", "Obroty", "", "", "", "", this.tobr[2], this.tobr[3], this.tobr[0], this.tobr[1]);

            // The previous balance removes this period's turnovers from the current one, e.g.
            // Rap[4]=1000, tobr[0]=300, tobr[1]=100 gives 800.
            saldo_poprzednie = Rap[4] - this.tobr[0] + this.tobr[1];
            saldo_poprzednie_w = Rap[5] - this.tobr[2] + this.tobr[3];

            this.Kreski = "-----------------";

            // Dashes fill the opposite columns, so each balance shows on one side only.
            DruP("p05", "      ", "", "", "", "", "", "Stan banku poprzedni", "", "", "", "", saldo_poprzednie_w, this.Kreski, saldo_poprzednie, this.Kreski);

            bp = "Ilość. BP: " + ToString(il_kp);
            bw = "Ilość. BW: " + ToString(il_kw);
            poz = "Ilość inne: " + ToString(il_poz);

            DruP("p06", bp, "", "", "", "", "", "Stan banku obecny", "", "", "", "", this.Kreski, Rap[5], this.Kreski, Rap[4]);

            // Each pair of sums comes out equal, e.g. 300+800 and 100+1000 both give 1100.
            DruP("p06", bw, "", poz, "", "", "Podpis", "SUMA", "", "", "", "", this.tobr[2] + this.saldo_poprzednie_w, this.tobr[3] + this.Rap[5], this.tobr[0] + this.saldo_poprzednie, this.tobr[1] + this.Rap[4]);

        }
    }
}
