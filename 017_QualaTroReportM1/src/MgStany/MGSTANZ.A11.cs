/*
 * Processes one row t: sets c to t[5]/t[3] rounded to two decimals, or to t[4] when t[3] is zero,
 * passes the row to DruY, then adds t[3], t[5] and t[8] to two sets of running totals.
 */
namespace QualaTro.Report.M1.MgStany
{
public partial class MGSTANZ: Algor.ReportBase

        {
            public void A11()
            {
                cen0 = t[4];
                if ((t[3] == 0))
                { c = (double)0; }
                else
                {
                    // For t[5]=10 and t[3]=3, c is 3.33.
                    c = Round(t[5] / t[3], 2);
                }
                if ((t[3] == 0))
                {
                    if ((c == 0))
                    {
                        c = cen0;
                    }
                }
                // Rows with t[3] at or below zero reach DruY only when zerowe is set.
                if (zerowe) { DruY("p01", t[0], t[1], t[2], t[3], c, t[5], t[6], t[7], t[8], t[9]); }
                else if ((t[3] > 0)) { DruY("p01", t[0], t[1], t[2], t[3], c, t[5], t[6], t[7], t[8], t[9]); }
                // The totals grow even for rows that were not passed to DruY.
                r_i = r_i + t[3];
                r_w = r_w + t[5];
                rz_i = rz_i + t[8];
                ind = Substring(t[0], 0, n_indek2);
                naz = t[1];
                jm = t[2];
                ra_i = ra_i + t[3];
                ra_w = ra_w + t[5];
                rza_i = rza_i + t[8];

            }
        }}
