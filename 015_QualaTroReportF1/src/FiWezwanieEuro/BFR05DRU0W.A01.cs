
/*
 * Handles one row in t1 per call and groups consecutive rows by a prefix of t1[12]. When the
 * prefix changes, the row counter and sums are reset, group fields are captured and output for the
 * group begins. Each row is then printed through p01, and its four amounts are added to the group
 * sums.
 */
namespace QualaTro.Report.F1.FiWezwanieEuro
{
    public partial class BFR05DRU0W : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            // The key length depends on sort_com: 45 characters for 1, and 55 for 2 or 3; any
            // other value keeps the previous row's kontr_new.
            if (this.sort_com == 1)
            {
                this.kontr_new = Substring(this.t1[12], 0, 45);
            }

            if (this.sort_com == 2)
            {
                this.kontr_new = Substring(this.t1[12], 0, 55);
            }

            if (this.sort_com == 3)
            {
                this.kontr_new = Substring(this.t1[12], 0, 55);
            }

            this.nr_noty_old = this.t1[14];

            this.Odbiorca = Tabl("", "", "", "", "", "", "", "", "");
            if (kontr_new != kontr_old)
            {

                this.c = ",";

                this.kontr_old = this.kontr_new;

                this.lp = 0;
                this.kw_fak = 0m;
                this.kw_ods = 0m;
                this.kw_fakw = 0m;
                this.kw_odsw = 0m;

                this.Kont = this.t1[1];
                this.dzien = this.t1[26];
                this.c_kontr = ToString(this.lp_kontr);

                b = true;

                // Only the first group, while lp_kontr is still 0, sets the header and footer;
                // later groups start a new page instead.
                if (this.lp_kontr > 0)
                { this.NowaStronaF(); }
                else
                { Header(this.raportShort, 91); Footer(this.raportShort, 92); }

                this.PartAdd();

                this.lp_kontr = this.lp_kontr + 1;
                b = false;
                this.wal = this.t1[24];

            }

            // Row numbers restart at 1 in each group because lp was zeroed when the group changed.
            this.lp = this.lp + 1;

            this.DruP("p01", this.lp, this.t1[2], this.t1[3], this.t1[4], this.t1[5], this.t1[7], this.t1[6], this.t1[8], this.t1[17]
                    , this.t1[19], this.t1[20], this.t1[21], this.t1[22], this.t1[23]);

            this.kw_fak = this.kw_fak + this.t1[6];
            this.kw_ods = this.kw_ods + this.t1[8];

            this.kw_fakw = this.kw_fakw + this.t1[17];
            this.kw_odsw = this.kw_odsw + this.t1[19];
        }
    }
}
