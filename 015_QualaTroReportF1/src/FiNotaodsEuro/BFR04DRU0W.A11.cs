/*
 * Prints one detail row from t1, starts a new group with a header whenever the key taken from
 * t1[14] differs from the previous row's key, and adds the row's amounts to the group totals.
 */
namespace QualaTro.Report.F1.FiNotaodsEuro
{
    using System.Dynamic;
    using QualaTro.Algor;

    public partial class BFR04DRU0W : ReportBase
    {
        public void A11()
        {
            // For a sort_com outside 1 to 3, kontr_new keeps its last value, so no new group
            // starts.
            if (sort_com == 1)
            {
                kontr_new = Substring(t1[14], 0, 45);
            }
            if (sort_com == 2)
            {
                kontr_new = Substring(t1[14], 0, 55);
            }
            if (sort_com == 3)
            {
                kontr_new = Substring(t1[14], 0, 55);
            }
            c = ",";
            if (kontr_new != kontr_old)
            {
                kontr_old = kontr_new;
                lp = 0;
                kw_zap = 0m;
                kw_ods = 0m;
                kw_zap2 = 0m;
                kw_ods2 = 0m;
                Kont = t1[1];
                // Reads the counter before the increment, so the first group gets lp_kontr's
                // starting value.
                c_kontr = ToString(lp_kontr);
                b = false;
                lp_kontr = lp_kontr + 1;
                LineMove(2, 1);
                DruY("k01", "_" + t1[17], Kont[6], Kont[0] + " " + Kont[1] + " " + Kont[4] + " " + Kont[5]);
            }
            lp = lp + 1;
            DruP("p01", lp, t1[2], t1[3], t1[4], t1[5], t1[7], t1[6], t1[8], t1[26], t1[28], t1[29], t1[30], t1[31], t1[32]);
            // A key change zeroes these totals above, so they sum only the current group's rows.
            kw_zap = kw_zap + t1[6];
            kw_ods = kw_ods + t1[8];
            kw_zap2 = kw_zap2 + t1[26];
            kw_ods2 = kw_ods2 + t1[28];
            wal = t1[33];
        }
    }
}
