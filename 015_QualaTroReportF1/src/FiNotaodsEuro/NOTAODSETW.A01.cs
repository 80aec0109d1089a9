/*
 * Handles one input row t1 per call, grouping consecutive rows by the first 45 characters of
 * t1[15]. When that key changes, it resets the group's row counter and four running totals, starts
 * a new page or, for the first group, sets header and footer, and advances the note and group
 * counters. Each row is then printed as p01 and added to the totals.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodsEuro
{
    public partial class NOTAODSETW : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            this.kontr_new = this.Substring(this.t1[15], 0, 45);

            // Rows are compared only with the previous row's key, so rows sharing a key form one
            // group only if they arrive together.
            if (this.kontr_new != this.kontr_old)
            {
                this.c = @",";
                this.kontr_old = this.kontr_new;
                this.lp = 0;
                this.kw_zap = 0m;
                this.kw_ods = 0m;
                this.kw_zap2 = 0m;
                this.kw_ods2 = 0m;

                this.Kont = this.t1[1];
                this.NR = this.Tabl(this.Replace(this.rodz_nr, "#", this.ToString(this.nr_noty)));
                this.c_kontr = this.ToString(this.lp_kontr);

                this.b = true;
                // The first group, with lp_kontr still 0, sets header 91 and footer 92 instead of
                // starting a new page.
                if (lp_kontr > 0)
                { this.NowaStronaF(); }
                else
                {
                    this.Header(raportShort, 91);
                    this.Footer(raportShort, 92);
                }                
                this.PartAdd();

                this.nr_noty = nr_noty + 1;
                lp_kontr = lp_kontr + 1;

                this.b = false;

            }

            // The reset sets lp to 0, so rows are numbered from 1 within each group.
            lp = lp + 1;

            this.DruP(@"p01", this.lp, this.t1[2], this.t1[3], this.t1[4], this.t1[5], this.t1[7], this.t1[6], this.t1[8], this.t1[26], this.t1[28], this.t1[29], this.t1[30], this.t1[31], this.t1[32]);

            this.kw_zap = this.kw_zap + this.t1[6];
            this.kw_zap2 = this.kw_zap2 + this.t1[26];

            this.kw_ods = this.kw_ods + this.t1[8];
            this.kw_ods2 = this.kw_ods2 + this.t1[28];

            this.wal = this.t1[33];
        }
    }
}
