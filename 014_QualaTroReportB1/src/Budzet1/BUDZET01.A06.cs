/*
 * Closes one group of report rows: optionally passes t3 totals to A30 or A20, prints them with an
 * optional percentage, then folds t3 into t2.
 */
using QualaTro.Algor;
using Microsoft.CSharp;
using System.Data.SqlClient;
using System.Security.Cryptography;


namespace QualaTro.Report.B1.Budzet1
{
    public partial class BUDZET01 : ReportBase
    {
        public void A06()
        {
            if (b_analplan && n0 == 6)
            {
                a_keyT = t3[8];
                kw_nar = t3[4];
                A30();
            }

            if (b_analwyk && n0 == 6)
            {
                a_keyT = t3[8];
                kw_mc = t3[2];
                A20();
            }

            this.DruY("p02", t3[13], t3[14], t3[4], t3[2], t3[6], t3[4] - t3[6], t3[14]);
            
            if (b_proczaaw)
            {
                // Guards division by zero; e.g. t3[6]=50, t3[4]=200 prints 25 %.
                if (t3[4] != 0m)
                {
                    proc = Round(t3[6] / t3[4] * 100, 2);
                    this.DruP("p05","","","","","", ToString(proc) + " %");    
                }
            }

            lp_3 = 0;

            // The first call copies t3 so t2 starts from it; later calls sum t3 into t2.
            if (lp_2 == 0)
            {
                t2 = this.TablCopy(t3);
            }
            else
            {
                t2 = this.TablSum(t2, t3);
            }
            lp_2 = lp_2 + 1;
        }
    }
}
