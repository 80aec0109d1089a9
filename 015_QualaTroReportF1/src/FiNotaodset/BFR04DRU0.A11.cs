/*
 * Prints one detail row per record and starts a new group, with reset counters and a header row,
 * whenever the key cut from field 14 changes. The key, row number and running total live in
 * fields, so the calls must come in key order.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiNotaodset
{
    public partial class BFR04DRU0 : ReportBase
    {
        public void A11()
        {
            this.t1[14] = Coalesce(this.t1[14], "");
            // Modes 1 compare 45 characters and modes 2 and 3 compare 55; any other mode keeps the
            // previous key, so no new group starts.
            if (this.sort_com == 1)
            {
                this.kontr_new = Substring(this.t1[14], 0, 45);
            }
            if (this.sort_com == 2)
            {
                this.kontr_new = Substring(this.t1[14], 0, 55);
            }
            if (this.sort_com == 3)
            {
                this.kontr_new = Substring(this.t1[14], 0, 55);
            }
            this.c = ",";
            if (this.kontr_new != this.kontr_old)
            {
                this.kontr_old = this.kontr_new;
                this.lp = 0;
                this.kw_zap = 0m;
                this.kw_ods = 0m;
                this.Kont = this.t1[1];
                // The group number is stored before it is incremented, so the first group gets the
                // starting value.
                this.c_kontr = ToString(this.lp_kontr);
                this.b = false;
                this.lp_kontr = this.lp_kontr + 1;
                this.LineMove(2, 1);
                DruY("k01", "_" + this.t1[17], this.Kont[6], this.Kont[0] + " " + this.Kont[1] + " " + this.Kont[4] + " " + this.Kont[5]);
            }
            // After a reset this makes the first row of each group number 1.
            this.lp = this.lp + 1;
            DruP("p01", this.lp, this.t1[2], this.t1[6], this.t1[3], this.t1[4], this.t1[5], this.t1[7], this.t1[28], this.t1[8]);
            // Field 8 is summed per group, because the total is cleared at each key change.
            this.kw_ods = this.kw_ods + this.t1[8];
        }
    }
}
