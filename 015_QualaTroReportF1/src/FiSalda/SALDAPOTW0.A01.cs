/*
 * Processes one row of t1 and starts a new group whenever the first 45 characters of t1[3] change,
 * counting rows per group in lp.
 */
namespace QualaTro.Report.F1.FiSalda
{
    using QualaTro.Algor;

    public partial class SALDAPOTW0 : ReportBase
    {
        public void A01()

        {
            this.t1[3] = Coalesce(this.t1[3], "");
            this.kontr_new = Substring(this.t1[3], 0, 45);
            if (this.kontr_new != this.kontr_old)
            {
                this.kontr_old = this.kontr_new;
                this.lp = 0;
                kw_nal = 0.00M;
                kw_zob = 0.00M;
                c = ",";
                Kont = (this.t1[1]); 
                this.NR = Tabl(Replace(rodz_nr, "#", ToString(nr_noty)));
                this.c_kontr = ToString(lp_kontr);
                b = true;
                // The first group (lp_kontr 0) gets a header, and each later group starts a new
                // page.
                if (lp_kontr>0)
                {
                    this.NowaStronaF();
                }
                else
                    Header(raportShort , 91);
                this.PartAdd();
                nr_noty = nr_noty + 1;
                lp_kontr = lp_kontr + 1;
                b = false;
            }

            // Runs for every row, so lp is 1 on a group's first row.
            lp = lp + 1;
        }

    }
}
