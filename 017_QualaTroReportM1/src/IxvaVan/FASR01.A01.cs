/*
 * Handles one row t: the t[5] flag puts the row's t[0] amount in either the p or the r column, the
 * amounts are added into the running totals i_p, i_r and r_1 to r_3 kept on the class, and the row
 * is printed as a p01 line through DruP.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASR01 : ReportBase
    {
        /// <summary>
        /// Set on each call to the current row's r-side amount, so it still holds the last row's
        /// value after A01 returns.
        /// </summary>
        dynamic il_r;
        public void A01()
        {
            decimal kosong_p = 0, kosong_r = 0;

            // With t[5] "1" and t[0] 250, nilai_p is 250 and il_r is 0; any other t[5] gives 0 and
            // 250.
            var nilai_p = (t[5] == "1" ? t[0] : kosong_p);
            il_r = (t[5] == "1" ? kosong_r : t[0]);

            i_p = i_p + nilai_p;
            i_r = i_r + il_r;

            // t[1] is added to r_1 for every value of t[5].
            if (t[5] == "1")
                r_1 = r_1 + t[1];
            else if (t[5] == "2")
                r_1 = r_1 + t[1];
            else
                r_1 = r_1 + t[1];

            r_2 = r_2 + t[2];
            r_3 = r_3 + t[3];

            // The chosen groupings fill the three grouping columns in rej, mag, velsavik order from
            // t[6] onward. An unchosen grouping is printed blank, so with only velsavik chosen, t[6]
            // goes in the third column.
            if (grup_rej && grup_mag && grup_velsavik)
                DruP("p01", t[5], t[6], t[7], t[8], nilai_p, t[1], il_r, t[2], t[3]);
            else if (grup_rej && grup_mag && !grup_velsavik)
                DruP("p01", t[5], t[6], t[7], "", nilai_p, t[1], il_r, t[2], t[3]);
            else if (grup_rej && grup_velsavik && !grup_mag)
                DruP("p01", t[5], t[6], "", t[7], nilai_p, t[1], il_r, t[2], t[3]);
            else if (grup_rej && !grup_mag && !grup_velsavik)
                DruP("p01", t[5], t[6], "", "", nilai_p, t[1], il_r, t[2], t[3]);
            else if (grup_mag && grup_velsavik && !grup_rej)
                DruP("p01", t[5], "", t[6], t[7], nilai_p, t[1], il_r, t[2], t[3]);
            else if (grup_mag && !grup_velsavik && !grup_rej)
                DruP("p01", t[5], "", t[6], "", nilai_p, t[1], il_r, t[2], t[3]);
            else if (grup_velsavik && !grup_rej && !grup_mag)
                DruP("p01", t[5], "", "", t[6], nilai_p, t[1], il_r, t[2], t[3]);
            else
                DruP("p01", t[5], "", "", "", nilai_p, t[1], il_r, t[2], t[3]);
        }
    }
}
