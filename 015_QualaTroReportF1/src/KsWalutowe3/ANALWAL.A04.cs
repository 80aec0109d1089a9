/*
 * Walks each key of the WAL0P table, fetches the rows with that key from WAL0P, WAL0B and WAL0N,
 * prints them and calls A10, then prints an error count if lp_b is positive.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsWalutowe3
{
	public partial class ANALWAL : ReportBase
	{
		public void A04()
		{
			r = DTVCount("WAL0P");
			for (int i = 1; i <= r; i++)
			{
				KeyV = DTVReadKeyV("WAL0P", i);
				dtp = DTVTabl("WAL0P", KeyV);
				dtb = DTVTabl("WAL0B", KeyV);
				dtn = DTVTabl("WAL0N", KeyV);
				// Two passes per key, j = 0 and 1, each starting with AutoMin(j).
				for (int j = 0; j < 2; j++)
				{
					AutoMin(j);
					DruP("p02", dtp[2], "", "", dtp[3], "", dtp[4], "", "", "", "", "", "", "", "", "", "", "", dtp[5], dtp[6], dtp[7], dtp[8], dtp[9]);
					DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", dtb[5], dtb[6], dtb[7], dtb[8], dtb[9]);
					DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", dtn[5], dtn[6], dtn[7], dtn[8], dtn[9]);
					// Set from the WAL0N row, with px, just before A10 runs.
					wnw = dtn[6];
					maw = dtn[7];
					wn = dtn[8];
					ma = dtn[9];
					px = "p03";
					A10();
				}
			}
			if (lp_b > 0)
			{
				LineMove(4, "p01");
				DruP("p01", "", "", "", "", "", "", "", "Wystapiły błędy " + ToString(lp_b));
			}
		}
	}
}
