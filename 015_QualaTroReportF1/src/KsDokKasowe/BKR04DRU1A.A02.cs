/*
 * Prints the closing block of a cash report: signature labels with the turnover totals, the
 * previous cash balance worked back from the current one, the document counts beside the current
 * balance, and a SUMA row. Rows are written through DruP with layouts p05 and p06, after the line
 * helpers are called.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04DRU1A:ReportBase
    {
        public void A02()
        {

            // Kreski fills the unused amount column in the two balance rows.
            this.Kreski = "-----------------";

            this. p = 1;
            LineMin(3,"p05");
            LineMinAdd(2,"p06");
            LineMove(1,"p05");
            this.DruP("p05", "Podpis",
                            "",
                            "Sporządził",
                            "",
                            "",
                            "Sprawdził",
                            "Obroty",
                            "", this.tobr[0], this.tobr[1]);

            // Example: Rap[4]=500, tobr[0]=300, tobr[1]=200 gives 500-300+200=400.
            this.saldo_poprzednie = this.Rap[4] - this.tobr[0] + this.tobr[1];

            this.DruP("p05", "      ",
                            "",
                            "",
                            "", 
                            "",
                              "","Stan kasy poprzedni",
                                        "", this.saldo_poprzednie, this.Kreski);

           this.kp = "Ilość. KP: " + ToString(this.il_kp);
           this.kw = "Ilość. KW: " + this.ToString(this.il_kw);
            this.poz = "Ilość inne: " + ToString(this.il_poz);
            this.DruP("p06",this.kp,"","","","","","Stan kasy obecny","",this.Kreski,
                                                     this.Rap[4]);
            // Both SUMA amounts reduce to tobr[1]+Rap[4], so they match (700 and 700 in the
            // example above).
            this.DruP("p06",this.kw,"",this.poz,"","",
                               "Podpis", "SUMA","",
                                  this.tobr[0] + this.saldo_poprzednie,
                                  this.tobr[1] + this.Rap[4]);


        }
    }
}
