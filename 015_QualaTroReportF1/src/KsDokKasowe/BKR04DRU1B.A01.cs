/*
 * When t[9] is "0", prints the row with DruP layout "p03", adds t[10] and t[11] to three total
 * pairs and counts the row by t[4].
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04DRU1B : ReportBase
    {
        public void A01()
        {
            // Rows with any other t[9] are neither printed nor totalled.
            if (this.t[9] == "0")
            {
                this.DruP("p03", this.t[0], this.t[3], this.t[4], this.t[5], this.t[6], this.t[7], this.t[8], "", this.t[10], this.t[11]);
                // Each of tobr, ts and tr gets t[10] at index 0 and t[11] at index 1.
                this.tobr[0] = this.tobr[0] + this.t[10];
                this.tobr[1] = this.tobr[1] + this.t[11];
                this.ts[0] = this.ts[0] + this.t[10];
                this.ts[1] = this.ts[1] + this.t[11];
                this.tr[0] = this.tr[0] + this.t[10];
                this.tr[1] = this.tr[1] + this.t[11];
                if (this.t[4] == "KW")
                {
                    this.il_kw = this.il_kw + 1;
                }
                else
                {
                    if (this.t[4] == "KP")
                    {
                        this.il_kp = this.il_kp + 1;
                    }
                    else
                    {
                        // Any t[4] other than "KW" or "KP", empty included, is counted here.
                        this.il_poz = this.il_poz + 1;
                    }
                }
            }
        }
    }
}
