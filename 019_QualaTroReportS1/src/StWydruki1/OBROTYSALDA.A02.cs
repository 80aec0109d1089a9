/*
 * Prints one record held in t1 as numbered rows and adds its amounts to several collections
 * through DTVAdd, then resets lg and lp_1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki1
{
	public partial class OBROTYSALDA : ReportBase
	{
		public void A02()
		{
			// A page break happens only while lg is positive, and the end of this method sets lg
			// back to zero.
			if (lg > 0)
			{
				NowaStrona();
			}

			lp += 1;
			DruP("p03", lp, t1[12], t1[24], t1[25], t1[4], t1[6], t1[7], t1[10], t1[23]);
			// An empty t1[26] gives a single "p04" row; otherwise a "p07" row is printed, followed
			// by a "p04" row showing t1[26].
			if (t1[26] == "")
			{
				DruP("p04", "", t1[14], "", "       ", t1[5], t1[8], t1[9], t1[11], "Umorzenie");
			}
			else
			{
				DruP("p07", "", t1[14], "", "       ", t1[5], t1[8], t1[9], t1[11], "Umorzenie");
				DruP("p04", "", "Nr fab: " + t1[26], "", "       ", "", "", "", "");
			}
			DTVAdd("W1", t1[1], t1[4], t1[6], t1[7], t1[10]);
			DTVAdd("U1", t1[1], t1[5], t1[8], t1[9], t1[11]);
			// Suffixes keep value and Umorzenie apart per group, e.g. group "A" gives keys "A0"
			// and "A1".
			DTVAdd("W", t1[2] + "0", "Grupa: " + t1[2] + " Wartość", t1[4], t1[6], t1[7], t1[10]);
			DTVAdd("W", t1[2] + "1", "               Umorzenie", t1[5], t1[8], t1[9], t1[11]);
			DTVAdd("R", "Wartość", t1[4], t1[6], t1[7], t1[10]);
			DTVAdd("R", "Umorzenie", t1[5], t1[8], t1[9], t1[11]);
			grup = ToString(t1[2]) + " " + t1[3];
			lg = 0;
			lp_1 = 0;
		}
	}
}
