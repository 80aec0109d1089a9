/*
 * Prints a "p04" row from columns 12–15 of t2, then accumulates t2 into t3, which A13 prints as
 * the "RAZEM" row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet2
{
  public partial class BUDZETFIN2: ReportBase
    {

      public void A12()
        {
            DruY("p04",war1+"  " + war1_opis+"  " + war1_naz, "", "", "", "", t2[12], t2[13], t2[14], t2[15]);

            lp_2 = 0;
            // lp_3 counts the calls so far: the first call starts t3 from t2, and later calls
            // combine t2 into it.
            if (lp_3 == 0)
                t3 = TablCopy(t2);
            else
                t3 = TablSum(t3, t2); 

            lp_3 = lp_3 + 1;
            }

        public void A13()
        {
            DruY("p05", "RAZEM", "", "", "", "", t3[12], t3[13], t3[14], t3[15]);
        }


      }

    }
