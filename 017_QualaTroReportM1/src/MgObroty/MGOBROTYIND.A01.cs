/*
 * Handles one data row: it adds the rounded product of t[9] and t[10] to wart, prints a heading
 * row when druk is 1, then prints a t02 detail line and adds its amounts into t_ind. After the
 * call, magaz and indek hold the row's t[1] and t[6].
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgObroty
    {
    public partial class MGOBROTYIND : ReportBase
        {
        public void A01()
            {
            wart = wart + Round(t[9] * t[10], 3);
            if (druk == 1)
                {
                // Measures t[6] in Arial 8; when it is wider than f0, t[7] moves to a second p01
                // row.
                f = ToInt(LengthText(t[6], "Arial", 8, 0));
                if (f > f0)
                    {
                    DruP("p11", t[1], t[6], "", t[8], "", "", "", "", "", "", "", "", "");
                    DruP("p01", "", "", t[7], "", "", "", "", "", "", "", "", "", "");
                    }
                else
                    {
                    DruP("p01", t[1], t[6], t[7], t[8], "", "", "", "", "", "", "", "", "");
                    }
                // For example, t[11]=2, t[10]=5 and t[9]=3 give w_p 10, w_r 6, and differences 2
                // and 4.
                w_p = Round(t[11] * t[10], 3);
                w_r = Round(t[11] * t[9], 3);
                dokum = t[4] + "  " + t[2] + " " + t[3];
                DruP("t02", "", "", dokum, "", t[11], t[10], w_p, t[9], w_r, t[10] - t[9], w_p - w_r);

                t_ind[0] = t_ind[0] + t[10];
                t_ind[1] = t_ind[1] + w_p;
                t_ind[2] = t_ind[2] + t[9];
                t_ind[3] = t_ind[3] + w_r;
                t_ind[4] = t_ind[4] + (t[10] - t[9]);
                t_ind[5] = t_ind[5] + (w_p - w_r);
                // Later rows skip the heading until druk is set to 1 again.
                druk = 0;
                }
            else
                {
                w_p = Round(t[11] * t[10], 3);
                w_r = Round(t[11] * t[9], 3);
                dokum = t[4] + "  " + t[2] + " " + t[3];
                DruP("t02", "", "", dokum, "", t[11], t[10], w_p, t[9], w_r, t[10] - t[9], w_p - w_r);
                t_ind[0] = t_ind[0] + t[10];
                t_ind[1] = t_ind[1] + w_p;
                t_ind[2] = t_ind[2] + t[9];
                t_ind[3] = t_ind[3] + w_r;
                t_ind[4] = t_ind[4] + (t[10] - t[9]);
                t_ind[5] = t_ind[5] + (w_p - w_r);
                }
            magaz = t[1];
            indek = t[6];
            }
        }
    }
