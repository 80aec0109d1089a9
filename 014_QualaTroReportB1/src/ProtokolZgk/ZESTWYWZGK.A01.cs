/*
 * Passes one entry to DruP as a quantity row, an optional price row when ceny is set, and a value
 * row, each row taking five t entries at stride three.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.ProtokolZgk
{
    public partial class ZESTWYWZGK : ReportBase
    {
        public void A01()
        {
            this.lp += 1;

            this.DruP("p01", this.lp, this.t[1], this.t[2], "Ilość  ", this.t[3], this.t[6], this.t[9], this.t[12], this.t[15], "");
            if (this.ceny)
            {
                this.DruP("p02", "", "", "", "Cena   ", this.t[4], this.t[7], this.t[10], this.t[13], this.t[16], "");
            }
            // Only this row gets a total in its last argument, the sum of the five value entries
            // t[5] through t[17].
            this.DruP("p03", "", "", "", "Wartość", this.t[5], this.t[8], this.t[11], this.t[14], this.t[17], this.t[5] + this.t[8] + this.t[11] + this.t[14] + this.t[17]);
            // TablSum runs after all rows are passed, so they use t before it is folded into t2.
            this.t2 = this.TablSum(this.t2, this.t);

        }
    }
}
