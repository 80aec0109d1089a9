/*
 * Prints one detail row of t1 and, when its grouping key changes, first prints a group header. The
 * key is a prefix of t1[12], compared against kontr_old. The row counter and the four running
 * totals in kw_fak, kw_ods, kw_fakw and kw_odsw restart at each header and grow with every row.
 */
namespace QualaTro.Report.F1.FiWezwanieEuro
{
    /// <summary>
    /// Wezwanie do zaplaty - w euro
    /// </summary>
        public partial class BFR05DRU0W : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Body report
        /// </summary>
        public void A11()
        {
            // Sort modes 2 and 3 take 55 characters and mode 1 takes 45; any other sort_com leaves
            // kontr_new unchanged, so no new group starts.
            if (this.sort_com == 1)
                this.kontr_new = Substring(this.t1[12], 0, 45);
            else if (this.sort_com == 2)
                this.kontr_new = Substring(this.t1[12], 0, 55);
            else if (this.sort_com == 3)
                this.kontr_new = Substring(this.t1[12], 0, 55);
            this.c = ",";
            if (this.kontr_new != this.kontr_old)
            {
                this.kontr_old = this.kontr_new;
                this.lp = 0;
                this.kw_fak = 0.00m;
                this.kw_ods = 0.00m;
                this.kw_fakw = 0.00m;
                this.kw_odsw = 0.00m;

                this.Kont = this.t1[1];
                // c_kontr takes lp_kontr before the increment below, so the first group gets the
                // value lp_kontr started with.
                this.c_kontr = ToString(lp_kontr);
                this.b = false;

                this.dzien = this.t1[25];

                lp_kontr = lp_kontr + 1;
                this.LineMove(2, 1);

                this.DruY("k01", "_" + this.t1[14], this.Kont[6], this.Kont[0] + " " + this.Kont[1] + " " + this.Kont[4] + " " + this.Kont[5]);
            }
            // lp restarts at zero on each new group, so the first row printed in a group is
            // numbered 1.
            this.lp = this.lp + 1;

            this.DruP("p01", this.lp, this.t1[2], this.t1[3], this.t1[4], this.t1[5], this.t1[7], this.t1[6], this.t1[8], this.t1[17], this.t1[19], this.t1[20], this.t1[21], this.t1[22], this.t1[23]);

            // The totals are added after DruP prints the row, so they include this row but were
            // not yet updated when it printed.
            this.kw_fak = this.kw_fak + t1[6];
            this.kw_ods = this.kw_ods + t1[8];
            this.kw_fakw = this.kw_fakw + t1[17];
            this.kw_odsw = this.kw_odsw + t1[19];
        }
    }
}
