/*
 * Starts a new group whenever the row's key changes, resetting the sums and numbering the group,
 * then adds the row's amounts.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanie
{
    public partial class WEZWFAKTODS : ReportBase
    {
        public void A21()
        {
            // The key is column 13 cut to 45 or 55 characters by sort_com; any other value keeps
            // the previous key.
            if (sort_com == 1) { kontr_new = Substring(t1[13], 0, 45); }
            if (sort_com == 2) { kontr_new = Substring(t1[13], 0, 55); }
            if (sort_com == 1) { kontr_new = Substring(t1[13], 0, 45); }
            if (sort_com == 2) { kontr_new = Substring(t1[13], 0, 55); }
            c = ",";
            if (kontr_new != kontr_old)
            {
                kontr_old = kontr_new;
                lp = 0;
                kw_fak = 0m;
                kw_ods = 0m;
                Kont = t1[1];
                // Uses nr_noty before its increment below.
                NR = Tabl(Replace(rodz_nr, "#", ToString(nr_noty)));
                c_kontr = ToString(lp_kontr);
                b = 0;
                lp_kontr = lp_kontr + 1;
                LineMove(2, 1);
                nr_noty = nr_noty + 1;
            }
            // Added after any reset, so a group's first row counts in that group's sums.
            kw_fak = kw_fak + t1[6];
            kw_ods = kw_ods + t1[8];
        }
    }
}
