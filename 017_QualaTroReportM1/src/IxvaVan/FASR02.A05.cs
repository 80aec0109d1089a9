/*
 * Prints the "Razem rejestr" row from t5, then folds t5 into the t6 running totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan;

public partial class FASR02 : ReportBase
{

        public void A05( )
        {
               DruP( "p05", t5[0], t5[1], "", "", "", "", "Razem rejestr", "", "", t5[9], t5[10], t5[11], "", t5[13], "", t5[15]);
               lp_5 = 0;
      
               // With lp_6 at zero, t6 starts as a copy of t5; later calls add t5 to it.
               if ((lp_6 == 0))
                      t6 = TablCopy(t5);
               else
                      t6 = TablSum(t6, t5);
               lp_6++;
               return ;
        }
}
