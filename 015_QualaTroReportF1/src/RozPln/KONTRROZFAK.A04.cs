/*
 * Closes a group of report rows by printing a p04 line of the t4n minus t4z differences, then with
 * sortg "2" rolls those totals into t5n/t5z and resets them.
 */
namespace QualaTro.Report.F1.RozPln
{
    using QualaTro.Algor;

    public partial class KONTRROZFAK:ReportBase
    {
        public void A04()
        {
            if (sortg=="2")
            {
                if (lp_4>1)
                {
                    // Third value is the column 8 difference minus the column 9 difference, e.g.
                    // 10-4 and 3-1 give 6, 2, 4.
                    DruP("p04","",naz_kon,"","","","","", "N-Z",
                        t4n[8] - t4z[8],    t4n[9] - t4z[9],   t4n[8] - t4z[8] - t4n[9] + t4z[9]
                        );
                }
                // First group copies its totals, later groups add to them.
                if (lp_5==0)
                    {t5n = TablCopy(t4n); t5z = TablCopy(t4z);}
                else
                {t5n = TablSum(t5n,t4n); t5z = TablSum(t5z, t4z); }
                // Resetting after the roll-up keeps the next group from repeating these amounts.
                t4n = SqlZerujT(t4n); t4z = SqlZerujT(t4z);
                lp_4 = 0; lp_5 = lp_5 + 1;
            }
            else
            {
                // Totals and counters are left unchanged here.
                if (lp_4 > 1)
                {
                    DruP("p04","","","","","","", "OGÓŁEM N-Z","",
                        t4n[8] - t4z[8], t4n[9] - t4z[9], t4n[8] - t4z[8] - t4n[9] + t4z[9]
                        );
                }
            }
        }
    }
}
