/*
 * Prints one summary row from the t3 totals and folds those totals into the t2 running totals.
 * When n0 is 6, it first sets keys from t3 and calls A30 and/or A20.
 */
using System.Windows.Forms;
using System.Linq.Expressions;


namespace QualaTro.Report.B1.Budzetzad
{
    public partial class BUDZETZAD01 : Algor.ReportBase
    {
        public void A06()
        {
            if (b_analplan && (n0 == 6))
            {
                a_keyT = t3[8];
                kw_nar = t3[4];
                A30(); 
            };
                 
                 if (b_analwyk && (n0 == 6))
            {
                    a_keyT = t3[8];
                    kw_mc = t3[2];

                    A20(); 
                    
                 };
                 // The last column is t3[4] minus t3[6].
                 DruY("p02",t3[13],t3[14],t3[4],t3[2],t3[6],t3[4]-t3[6]);
                 if (b_proczaaw)
                 {
                     // The zero check avoids dividing by zero. For example, t3[6]=50 and t3[4]=200
                     // prints "25 %".
                     if (t3[4] != 0m)
                     {
                         proc = Round(t3[6] / t3[4] * 100,2);
                         DruP("p05","","","","","",ToString(proc) + " %");
                     }
                 };
                 lp_3 = 0;
                 // The first call copies t3 so t2 starts from it. Later calls add t3 into t2.
                 if (lp_2 == 0 ) {t2 = TablCopy(t3);} else {t2=TablSum(t2,t3);};
                 lp_2 = lp_2 + 1;
        }
    }
}
