/*
 * Part of the KARTAKALK3 report class, holding the integration step A71, which resets the shared
 * dru_zero flag before the method checks it.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk3 {
   public partial class KARTAKALK3:ReportBase {

      #region Интеграция
      public void A71() {
         //kartakalk3
         //dru_zero
         this.dru_zero = false;
         if(dru_zero) {
            k = 0;
            k1 = -1;
            k2 = k_max;
            foreach(var tq in tq0) {
               k1 = (tq <= k_pop) ? k : k1;
               k = k + 1; //@SYS
            }
            k1 = (fl_k1) ? k_max + 1 : k1; //@SYS
            k1 = (tq0[0] == t1[0]) ? k_max + 1 : k1; //@SYS
            for(var i = k1 + 1; i <= k2; i = i + 1) {//@SYS
               pi = tq2[i];
               if(pi < 99) {
                  A72();
                  if(lp < 99) { //@SYS
                     lp = lp + 1; //@SYS
                     TA[lp] = tq1[i]; //@SYS
                     TZ[lp] = 0m; //@SYS
                  }
               }
            }
            k_pop = t1[0];
         }
      }
      #endregion
   }
}
