/*
 * Prints three summary rows through DruP from the first four entries of t5p and t5d, then warning
 * lines when the lp_blad or lp_ujemne counters are positive. Each row carries two differences:
 * index 0 minus index 2, and index 1 minus index 3. The rows are marked "P", "D" and "N".
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany3
{
    public partial class MGEWID3 : ReportBase
    {
        public void A05 ()
        {
            dynamic p15 = this.t5p[0];
            dynamic p16 = this.t5p[1];
            dynamic p17 = this.t5p[2];
            dynamic p18 = this.t5p[3];
            // Entries two apart are subtracted: for example, t5p[0]=10 and t5p[2]=4 give wam_p=6.
            dynamic wam_p = p15 - p17;
            dynamic wag_p = p16 - p18;

            this.DruP("p15", "", "", "", "      ", "", "", "P", p15, p16, p17, p18, wam_p, wag_p);

            dynamic p20 = this.t5d[0];
            dynamic p21 = this.t5d[1];
            dynamic p22 = this.t5d[2];
            dynamic p23 = this.t5d[3];

            dynamic p25 = this.t5p[0];
            dynamic p26 = this.t5p[1];
            dynamic p27 = this.t5p[2];
            dynamic p28 = this.t5p[3];
            // The t5p differences are added to the t5d ones, so this row's differences equal wam_o
            // even though its columns show only t5d.
            dynamic wam_d = p25 - p27 + p20 - p22;
            dynamic wag_d = p26 - p28 + p21 - p23;

            this.DruP("p15", "", "", "", "      ", "", "", "D", p20, p21, p22, p23, wam_d, wag_d);

            dynamic p30 = this.t5p[0];
            dynamic p31 = this.t5p[1];
            dynamic p32 = this.t5p[2];
            dynamic p33 = this.t5p[3];

            dynamic p40 = this.t5d[0];
            dynamic p41 = this.t5d[1];
            dynamic p42 = this.t5d[2];
            dynamic p43 = this.t5d[3];
            dynamic wam_o = p30 - p32 + p40 - p42;
            dynamic wag_o = p31 - p33 + p41 - p43;

            // Each column sums the matching t5p and t5d entry.
            this.DruP("p05", "", "", "", "O G Ó Ł E M", "", "", "N", p30 + p40, p31 + p41, p32 + p42, p33 + p43,
                                                       wam_o, wag_o);

            // A zero or negative count prints nothing.
            if (this.lp_blad > 0)
            {
                this.DruP("p10");
                this.DruP("p10", "", "", "Wystąpiły kartoteki niezgodne ( " + ToString(this.lp_blad) + " ) !!!!!");
            }
            if (this.lp_ujemne > 0)
            {
                this.DruP("p10");
                this.DruP("p10", "", "", "Wystąpiły kartoteki ze stanem ujemnym ( " + ToString(this.lp_ujemne) + " ) !!!!!");
            }
        }
    }
}
