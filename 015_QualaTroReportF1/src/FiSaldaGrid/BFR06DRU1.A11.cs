/*
 * Prints one row of t1 per call, opening a new group with a "k01" header whenever the first 45
 * characters of t1[13] change. Rows sharing that key must therefore arrive consecutively to form
 * one group.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiSaldaGrid
{
	public partial class BFR06DRU1 : ReportBase
	{

		public void A11()
		{
			kontr_new = (
					Substring(
							t1[13],
							0,
							45)
			);
			c = (
					","
			);
			// kontr_old persists between calls, so only the first row of a new key resets lp and
			// the totals.
			if (kontr_new != kontr_old)
			{
				kontr_old = kontr_new;
				lp = (
						0
				);
				kw_nal = (
						0m
				);
				kw_zob = (
						0m
				);
				Kont = (
						t1[1]
				);
				dzien = (
						t1[16]
				);
				// c_kontr takes lp_kontr before the increment below.
				c_kontr = ToString(lp_kontr);
				b = (
						false
				);
				lp_kontr = (
						lp_kontr + 1
				);
				LineMove(
						2,
						1
				);
				DruY(
						"k01",
						"_" + t1[14],
						Kont[6],
						Kont[0] + " " + Kont[1] + " " + Kont[4] + " " + Kont[5]
				);
				nr_noty = (
						nr_noty + 1
				);
			}
			lp = (
					lp + 1
			);
			DruP(
					"p01",
					lp,
					t1[2],
					t1[3],
					t1[4],
					t1[5],
					t1[6],
					t1[7],
					t1[8]
			);
			// Running totals include the row just printed.
			kw_nal = (
					kw_nal + t1[7]
			);
			kw_zob = (
					kw_zob + t1[8]
			);
		}

	}
}
