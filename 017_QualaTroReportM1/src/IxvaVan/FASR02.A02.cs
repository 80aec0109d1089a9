/*
 * Prints one row of t2 through DruP and adds that row into the running table t3. If t2[1] is
 * empty, the row goes out under "p02" with a fixed label and columns 9, 10, 11, 13 and 15.
 * Otherwise it goes out under "p20" with columns 0–2 and 16–20 added. Each call then resets lp_2
 * and advances lp_3.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.IxvaVan
{
    public partial class FASR02 : ReportBase
    {
        public void A02()
        {
            // An empty t2[1] picks the "p02" form, which blanks all identifying columns.
            if (t2[1] == "")
            {
                DruP("p02"

                   , ""
                   ,
                   ""
                   ,
                   ""
                   ,
                   ""
                   ,
                   ""
                   ,
                   ""
                   ,
                   "Razem dokument"
                   ,
                   ""
                   ,
                   ""
                   ,
                   t2[9]
                   ,
                   t2[10]
                   ,
                   t2[11]
                   ,
                   ""
                   ,
                   t2[13]
                   ,
                   ""
                   ,
                   t2[15]
                     );
            }

            else
            {
                // Columns 17 and 16 are passed in swapped order, and t2[20] follows the blank
                // slot.
                DruP("p20"

                     , t2[0]
                     ,
                     t2[1]
                     ,
                     t2[2]
                     ,
                     t2[17]
                     ,
                     t2[16]
                     ,
                     t2[18]
                     ,
                     t2[19]

                     ,
                     ""

                     ,
                     t2[20]
                     ,
                     t2[9]
                     ,
                     t2[10]
                     ,
                     t2[11]
                     ,
                     ""
                     ,
                     t2[13]
                     ,
                     ""
                     ,
                     t2[15]
                       );
            }
            lp_2 = 0;

            // When lp_3 is zero, t3 is copied from t2 rather than summed onto earlier contents.
            if (lp_3 == 0)
            {
                t3 = TablCopy(t2);
            }
            else
            {
                t3 = TablSum(t3, t2);
            }

            // Once lp_3 is above zero, the next call sums into t3 instead of copying.
            lp_3 = lp_3 + 1;

        }
    }

}
