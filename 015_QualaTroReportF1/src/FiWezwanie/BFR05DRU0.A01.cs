/*
 * Prints one detail row per call and groups the rows by a key cut from t1[12]. When the key
 * changes, the row counter and the totals are reset and a new part is added. The totals kw_fak and
 * kw_ods then build up from t1[6] and t1[8] for each row.
 */
namespace QualaTro.Report.F1.FiWezwanie
{
    public partial class BFR05DRU0 : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            Odbiorca = Tabl("", "", "", "", "", "", "", "", "");
            // The key is 45 characters when sort_com is 1 and 55 when it is 2 or 3; any other
            // value leaves kontr_new unchanged.
            if (sort_com == 1)
            {
                kontr_new = Substring(this.t1[12], 0, 45);
            }
            if (sort_com == 2)
            {
                kontr_new = Substring(this.t1[12], 0, 55);
            }
            if (sort_com == 3)
            {
                kontr_new = Substring(this.t1[12], 0, 55);
            }
            nr_noty_old = this.t1[14];
            if (kontr_new != kontr_old)
            {
                kontr_old = kontr_new;
                lp = 0;
                kw_fak = 0M;
                kw_ods = 0M;
                Kont = this.t1[1];
                dzien = this.t1[16];
                c_kontr = ToString(lp_kontr);
                // b is true only while PartAdd runs for a new group.
                b = true;
                // Only the first group sets header 91 and footer 92; each later group starts a new
                // page instead.
                if (lp_kontr > 0)
                {
                    NowaStronaF();
                }
                else
                {
                    Header(raportShort, 91);
                    Footer(raportShort, 92);
                }
                this.PartAdd();
                lp_kontr = lp_kontr + 1;
                b = false;
            }
            lp = lp + 1;
            DruY("p01", lp, t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8]);
            kw_fak = kw_fak + this.t1[6];
            kw_ods = kw_ods + this.t1[8];
        }
    }
}
