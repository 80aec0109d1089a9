/*
 * Handles one row of t per call: type "1" rows print as numbered p01 lines summed into t2, type
 * "2" rows print as p02 lines summed into t3, and every row sums into t4.
 */
using System.Drawing.Imaging;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrNieobecnosci
{
    public partial class STANURLOP : ReportBase
    {
        public void A01()
        {
            if (idfirm == "ZUP") { t[14] = t[16]; }
            
            typ = t[3];

            if (typ == "1")
            {
                LineMin(1, "p02");
                p += 1;
                // Minutes t[9]+t[12] carry into hours through Podloga(minutes / 60) and keep
                // minutes % 60, so 75 minutes print as 15.
                DruP("p01", p, t[0], t[1] + " " + t[2], t[17], t[14], "P",
                    t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12],
                    t[7] + t[10],
                    ToInt(t[8] + t[11] + Podloga((t[9] + t[12]) / 60)),
                    (t[9] + t[12]) % 60,
                    t[18], t[19]);
                t2 = TablSum(t2, t);
            }
            else if (typ == "2")
            {
                DruP("p02", "", "", "", "", "", "F", t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12],
                    t[7] + t[10],
                    ToInt(t[8] + t[11] + Podloga((t[9] + t[12]) / 60)),
                    (t[9] + t[12]) % 60,
                    "", "");

                t3 = TablSum(t3, t);
                fl_b = true;
            }

            // Runs for any typ, even values other than 1 or 2.
            t4 = TablSum(t4, t);
        }
    }


}
