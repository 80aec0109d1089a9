/*
 * Processes one t1 row for the report, with state carried in fields across calls: a grouping key
 * is cut from field 13, and when it differs from the stored kontr_old, the group counter and
 * totals reset and a header prints. The row then prints, and fields 6 and 8 add to the group
 * totals.
 */
namespace QualaTro.Report.F1.FiWezwanie
{
    using QualaTro.Algor;

    public partial class BFR05DRU0 : ReportBase
    {
        public void A11()
        {
            if (this.sort_com == 1) {
                // With sort_com 1, only the first 45 characters count as the key; 2 and 3 use 55.
                // Any other value leaves kontr_new as it was.
                this.kontr_new = this.Substring(this.t1[13], 0, 45);
            }
            if (this.sort_com == 2) {
                this.kontr_new = this.Substring(this.t1[13], 0, 55);
            }
            if (this.sort_com == 3) {
                this.kontr_new = this.Substring(this.t1[13], 0, 55);
            }
            this.c = ",";
            if (this.kontr_new != this.kontr_old) {
                this.kontr_old = this.kontr_new;
                this.lp = 0;
                this.kw_fak = 0m;
                this.kw_ods = 0m;
                this.Kont = this.t1[1];
                this.dzien = this.t1[16];
                this.c_kontr = this.ToString(this.lp_kontr);
                this.b = false;
                this.lp_kontr = (this.lp_kontr + 1);
                this.LineMove(2, 1);
                this.DruY("k01", "_" + this.t1[14], this.Kont[6], this.Kont[0] + " " + this.Kont[1] + " " + this.Kont[4] + " " + this.Kont[5]);
                this.nr_noty = (this.nr_noty + 1);
            }
            // After a reset, the first row gets lp 1.
            this.lp = (this.lp + 1);
            this.DruP("p01", this.lp, this.t1[2], this.t1[3], this.t1[4], this.t1[5], this.t1[6], this.t1[7], this.t1[8]);
            this.kw_fak = this.kw_fak + this.t1[6];
            this.kw_ods = this.kw_ods + this.t1[8];
        }
    }
}
