/*
 * Writes one report row whose form depends on rodzaj. "D" rows, and "I" rows with OFER[11] off, go
 * to DruY as d01. All other rows take two AutoMin passes: header rows go to DruP as p02 and are
 * counted in lp_n, while ordinary rows go to DruY as p01 with t[0] lowered by lp_n.
 */
using QualaTro.Report.M1;
using QualaTro.Algor;


//wersja 4,45  2016.11.28
namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRR01OFERDRU : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Count of header rows met so far; it lasts across calls, so later ordinary rows are
        /// numbered without the headers.
        /// </summary>
        dynamic lp_n;

        public void A11()
        {
            if (rodzaj == "D")
            {
                this.DruY("d01", t[0], t[1], t[2], t[4]);
            }
            else
            {
                if (rodzaj == "I")
                {
                    // An empty flag counts as false, so such rows take the d01 branch.
                    OFER[11] = !IsEmpty(OFER[11]) ? OFER[11] : false;
                    if (OFER[11])
                    {
                        for (int iA = 0; iA < 2; iA++)
                        {
                            AutoMin(iA);
                            if (Coalesce(t[7], "") == "NAGŁÓWEK")
                            {
                                DruP("p02", "", t[1], t[2], t[3], t[4], t[5], t[6]);
                                // The header is counted on pass 0 only, so each one adds one, not
                                // two.
                                if (iA == 0) { lp_n = lp_n + 1; }
                            }
                            else  // POZYCJA ZWYKŁA
                            {
                                if (iA == 0)
                                {
                                    // For example, with two headers counted, a row numbered 5 is
                                    // passed on as 3.
                                    t[0] = t[0] - lp_n;
                                }
                                DruY("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6]);
                            }
                        }
                    }
                    else
                    {
                        this.DruY("d01", t[0], t[1], t[2], t[4]);
                    }
                }
                else
                {
                    for (int iA = 0; iA < 2; iA++)
                    {
                        AutoMin(iA);
                        if (Coalesce(t[7], "") == "NAGŁÓWEK")
                        {
                            DruP("p02", "", t[1], t[2], t[3], t[4], t[5], t[6]);
                            if (iA == 0) { lp_n = lp_n + 1; }
                        }
                        else  // POZYCJA ZWYKŁA
                        {
                            if (iA == 0)
                            {
                                t[0] = t[0] - lp_n;
                            }
                            DruY("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6]);
                        }
                    }
                }
            }
            // This runs on every branch, so d01 rows add t[6] to suma even though d01 is not given
            // t[6].
            suma = suma + t[6];
        }
    }
}
