using QualaTro.Algor;

namespace QualaTro.Report.M1.MgG01
{
	public partial class MGG01: ReportBase
	{
		public void A02()
		{
			LineMin(3, "p03");
			DruP("p06", "Grupa razem:", "", t1[0], "", "", "", "", "", "", "", "", "", "");

			#region small statistics
			// The last value is t1[4] + t1[12] + t1[22] - t1[20]; for example, 5 + 3 + 2 - 1 = 9.
			DruP("p07", "", "", "W:",
				t1[4],
				t1[6],
				t1[8],
				t1[10],
				t1[12],
				t1[14],
				t1[16],
				t1[18],
				t1[20],
				t1[4] + t1[12] + t1[22] - t1[20]
				);

			// This row mirrors the W row, shifted to the next odd slot, including the computed
			// last value.
			DruP("p08", "", "", "I:",
				t1[5],
				t1[7],
				t1[9],
				t1[11],
				t1[13],
				t1[15],
				t1[17],
				t1[19],
				t1[21],
				t1[5] + t1[13] + t1[23] - t1[21]
				);
			#endregion small statistics

			// This runs only after both rows have read t1.
			t1 = SqlZerujT(t1);
		}
	}
}
