/*
 * Emits one report row from t: bumps the counter lp, chooses a label from the code in t[2], prints
 * it with DruY, and folds t into t2 through TablSum.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS1K : ReportBase
    {
        public void A01()
        {
            this.param = false;

            lp += 1;

            this.typ = this.t[2];

            // Only code "A" prints t[3] as a formatted amount; codes B to E get fixed words, and
            // any other code leaves naz empty.
            if (typ == "A")
                this.naz = this.Format(this.t[3], "##### ##0.00");
            else if (typ == "B")
                this.naz = "ZWROT";
            else if (typ == "C")
                this.naz = "WYMIANA";
            else if (typ == "D")
                this.naz = "DUPLIKAT";
            else if (typ == "E")
                this.naz = "ANULOWANY";
            else
                this.naz = "";

            this.DruY("p01", this.lp, this.t[0], this.t[1], this.naz, this.t[4], this.t[5]);
            this.DruY("r01", "", "Numery abonamentów: " + this.t[6], "", "", "", "");
            this.t2 = this.TablSum(this.t2, this.t);
        }
    }
}
