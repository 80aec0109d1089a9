/*
 * Finishes one row: optionally flushes a pending p01 line, fills the executed-amount columns,
 * blanks "C" columns, places the description text, prints the row and adds it to the running t3
 * total.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt5
{
	public partial class BUDZETWP1 : ReportBase
	{
		public void A02()
		{
			if (b_wykon_BO || b_plan_wykon_BO)
			{
				if (!onlysum)
				{
					if (lp_2 > 0)
					{
						// Only printed when lp_2 counted rows; its kw_wyk0 sums are zeroed so they
						// don't carry over.
						DruP("p01", t2[0], t2[1], t2[2], t2[3], t2[4], t2[5], t2[6], t2[7], t2[8], t2[9], "", "", kw_wyk0_mc, kw_wyk0, "");
						kw_wyk0_mc = 0m;
						kw_wyk0 = 0m;
					}
				}
				t2[12] = kw_wyk_mc;
				kw_wyk_mc = 0m;
				t2[13] = kw_wyk;
				kw_wyk = 0m;
				// Column 14 is column 11 minus column 13, e.g. 100 - 70 gives 30.
				t2[14] = t2[11] - t2[13];
			}
			i_dkum = max_dkum - 0;
			for (var i = i_dkum; i < maxkol; i = i + 1)
			{
				t2[i] = Tdkum[i] == "C" ? "" : t2[i];
			}
			s = Split(t2[nt_opis - 1], "|", i_dkum - 1);
			x1 = LengthText(s, "Arial", 8, 0);
			x2 = TLeft[11] - TLeft[i_dkum] - x1;
			// x2 is the width left between TLeft[i_dkum] and TLeft[11] after the text, with an
			// overrun of under 6 allowed.
			if (x2 > -6)
			{
				t2[i_dkum] = s;
			}
			else
			{
				A20();
			}
			DruT("p01", t2);
			t2[i_dkum] = "";
			lp_2 = 0;
			if (lp_3 == 0)
			{
				// The first row seeds t3, and later rows are summed into it.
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
