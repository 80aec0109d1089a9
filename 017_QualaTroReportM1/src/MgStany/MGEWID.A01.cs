/*
 * Prints one row of a stock report per call, using the field array t as input. When lp_2 is zero
 * it starts a group: it computes the opening quantity, prints a header row, and resets the running
 * totals t2d. Every call adds amounts t[13..16] to t2d. Then it prints either a document row with
 * a running balance or a summary row. State kept between calls: lp_2, t1, t2p, t2d, color_dok and
 * lp_ujemne.
 */
namespace QualaTro.Report.M1.MgStany
{
    using Algor;

    public partial class MGEWID : ReportBase
    {
        public void A01()
        {
            // A value of -1 in t[18] marks a row with no document.
            is_dok = t[18] == -1 ? false : true;

            if (lp_2 == 0)
            {
                t2p = Tabl(t[5], t[6], t[7], t[8]);
                t2m = Tabl(t[9], t[10], t[11], t[12]);

                ujemne = "";
                // If this opening quantity is negative, lp_ujemne is incremented and the header
                // shows "!!!!!".
                ilosc_stan = t2p[0] - t2p[2] + t2m[0] - t2m[2];
                if (ilosc_stan < 0m)
                {
                    lp_ujemne = lp_ujemne + 1;
                    ujemne = "!!!!!";
                }
                t1 = Tabl(t[0], t[1], t[2], t[3], t[4], "");

                DruP("p01", t[0], t[1], t[2], t[3], ujemne, "", "P", t[5], t[6], t[7], t[8], t[5] - t[7], t[6] - t[8]);
                // t2d is reset only at group start, so the sums below carry across the group's
                // rows.
                t2d = Tabl(0m, 0m, 0m, 0m);
            }

            t2d[0] = t2d[0] + t[13];
            t2d[1] = t2d[1] + t[14];
            t2d[2] = t2d[2] + t[15];
            t2d[3] = t2d[3] + t[16];

            if (is_dok)
            {
                // Toggled on every document row, so the d01 and d02 row styles alternate.
                color_dok = !color_dok;
                d_color = color_dok ? "d01" : "d02";
                // The last two columns are running balances: with t2p = 10,0,4,0 and t2d =
                // 3,0,1,0, the first is 10-4+3-1 = 8.
                DruP(d_color,
                  "",
                  t[21],
                  t[22],
                  t[23],
                  t[24],
                  t[25],
                  t[26],
                  t[13],
                  t[14],
                  t[15],
                  t[16],
                  t2p[0] - t2p[2] + t2d[0] - t2d[2],
                  t2p[1] - t2p[3] + t2d[1] - t2d[3]);
            }
            else
            {
                // The line shift applies only when n_synt is below 2.
                if (n_synt < 2) LineMove(-1, 2);
                DruP("p11",
                     "",
                     t1[4],
                     "",
                     "",
                     "",
                     "",
                     "",
                     "",
                     "",
                     "",
                     "",
                     "",
                     "",
                     "",
                     ""
                     );
            }

            // Only the call where lp_2 is zero prints the header.
            lp_2 = lp_2 + 1;
        }
    }
}
