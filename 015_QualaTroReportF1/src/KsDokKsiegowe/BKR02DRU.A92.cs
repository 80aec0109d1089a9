/*
 * Prints the page-total and cumulative-total rows, then clears only the page sums.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR02DRU : ReportBase
    {
		public void A92()
        {
			p = 1;
			DruP("p11","","","","","","","","","","","Strona razem",ts[0], ts[1]);
			DruP("p11","","",kon_rap,"","","","","","","","Narastająco razem",tr[0], tr[1]);
			// Page sums restart from zero, while tr is left unchanged.
			ts[0] = 0;
			ts[1] = 0;
		}
	}
}
