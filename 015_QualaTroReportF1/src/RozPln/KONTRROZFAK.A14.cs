/*
 * Ends a report group: with sortg "2" it prints the t4 N-Z line, folds t4n/t4z into t5n/t5z and
 * resets them; otherwise it only prints that line.
 */
using QualaTro.Algor;
using System.Drawing.Printing;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.F1.RozPln
{
    public partial class KONTRROZFAK : ReportBase
    {
        public void A14()
        {
            if (sortg == "2")
            {
                if (lp_4 > 1)
                {
                    // The last amount is slot 8 minus slot 9 of the N-Z differences, e.g.
                    // (10-4)-(5-2)=3.
                    DruP("p04", "", naz_kon, "", "", "", "", "", "N-Z", t4n[8] - t4z[8], t4n[9] - t4z[9], t4n[8] - t4z[8] - t4n[9] + t4z[9]);
                }
                if (lp_5 == 0)
                {
                    // The first group copies rather than sums, so t5 needs no zeroing beforehand.
                    t5n = TablCopy(t4n); t5z = TablCopy(t4z);
                }
                else
                {
                    t5n = TablSum(t5n, t4n); t5z = TablSum(t5z, t4z);
                }
                // Clearing t4 and lp_4 starts the next group empty.
                t4n = SqlZerujT(t4n); t4z = SqlZerujT(t4z);
                lp_4 = 0; lp_5 = lp_5 + 1;
            }
            else
                if (lp_4 > 1)
            {
                DruP("p04", "", "", "", "", "", "", "OGÓŁEM N-Z", "", t4n[8] - t4z[8], t4n[9] - t4z[9], t4n[8] - t4z[8] - t4n[9] + t4z[9]);
            }
        }
    }
}
