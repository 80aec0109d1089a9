/*
 * Strips spaces from war2, passes the combined label and t2 entries 12 to 15 to DruY as p04, then
 * folds t2 into t3, counting calls in lp_3.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using QualaTro.Report.B1;

namespace QualaTro.Report.B1.Budzet2
{
	 public partial class BUDZETFIN2: ReportBase

	{






        public void A02()
        {


            war2 = Replace(war2, " ", "");



            DruY("p04", war1+"  "+war2+"  "+war2_naz, 
                 "", "", "", "", t2[12], t2[13], t2[14], t2[15]);


            lp_2 = 0;
            // lp_3 of zero marks the first pass, so t3 is built from t2 alone rather than summed.
            if (lp_3 == 0)
            {
                t3 = TablCopy(t2);
            }
            else
            {
                t3 = TablSum(t3, t2);
            }

            lp_3 = lp_3 + 1;



        }
    }
}
