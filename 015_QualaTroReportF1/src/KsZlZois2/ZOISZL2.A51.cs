/*
 * Only when Q counts rows, runs DTVDruQ with fl_r set, adds R's table into ty, then removes R.
 */
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois2
{
public partial class ZOISZL2 : ReportBase
{
	public void A51()
	{
		if (DTVCount("Q") > 0)
		{
			fl_r = true;
			
			DTVDruQ("Q", "p01?p04", TQ, "R,-1,17,18,4,5,6,7,8,9,10,11,12,13,14,15,16");
			
			fl_r = false;
			tx = DTVTabl("R", "_");
			ty = TablSum(ty, tx);
			DTVRemove("R");
		};
	}
}
}
