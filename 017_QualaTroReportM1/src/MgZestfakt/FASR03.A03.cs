/*
 * Passes selected t3 columns to DruP as a "p03" row, resets lp_3, then accumulates t3 into t4.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
    public partial class FASR03 : Algor.ReportBase
    {
        public void A03()
        {
     
						DruP("p03", t3[0], t3[1], t3[2], t3[3], "", "", "Razem ", "", "", t3[9], "", "", "", t3[13], "", t3[15]);
						lp_3=0;
						// lp_4 counts the merges into t4, so on the first merge t4 starts as a
						// copy of t3 rather than a sum with earlier contents.
						if (lp_4 == 0)
						t4=TablCopy(t3);
						else
						t4=TablSum(t4,t3);
						lp_4=lp_4+1;
        }
    }
}
