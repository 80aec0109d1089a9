/*
 * Prints one row t1, grouped by a prefix of t1[14]. A new group resets its counters and starts a
 * page before the row prints and its t1[8] amount adds to kw_ods.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiNotaodset
{
    public partial class NOTAODSET : ReportBase
    {
        public void A01()
        {
            if (sort_com == 1) kontr_new = Substring(t1[14], 0, 45);
            if (sort_com == 2) kontr_new = Substring(t1[14], 0, 55);
            if (kontr_new != kontr_old)
            {
                c = ",";
                kontr_old = kontr_new;
                lp = 0;
                kw_zap = 0.00m;
                kw_ods = 0.00m;
                Kont = t1[1];
                NR = Tabl(Replace(rodz_nr, "#", ToString(nr_noty)));
                c_kontr = ToString(lp_kontr);
                b = true;
                // lp_kontr is 0 only for the first group, which gets Header rather than
                // NowaStronaF.
                if (lp_kontr > 0) NowaStronaF(); else Header(raportShort, 91);
                PartAdd();
                nr_noty = nr_noty + 1;
                lp_kontr = lp_kontr + 1;
                b = false;
            }
            // Numbers rows within the group, so they restart at 1.
            lp = lp + 1;
            DruP("p01", lp, t1[2], t1[6], t1[3], t1[4], t1[5], t1[7], t1[8]);
            kw_ods = kw_ods + t1[8];
        }
    }
}
