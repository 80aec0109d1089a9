/*
 * Processes one row: when the truncated key from t1[14] changes, a new group starts, its totals
 * are reset and counters advance; every row adds t1[8] and t1[6] to running sums.
 */
namespace QualaTro.Report.F1.FiNotaodset
{
	using QualaTro.Algor;
	public partial class NOTAODSET : ReportBase
	{
		public void A21()
		{
			// The key is 45 or 55 characters wide depending on sort_com; any other value leaves
			// kontr_new holding the previous row's key.
			if (sort_com == 1)
				kontr_new = Substring(t1[14], 0, 45);
			if (sort_com == 2)
				kontr_new = Substring(t1[14], 0, 55);
			c = ",";

			if (kontr_new != kontr_old)
			{
				kontr_old = kontr_new;
				lp = 0;
				kw_nal = 0m;
				kw_zob = 0m;
				Kont = t1[1];
				// Takes nr_noty before the increment below, so the first group gets the starting
				// note number.
				NR = Tabl(Replace(rodz_nr, "#", ToString(nr_noty)));
				c_kontr = ToString(lp_kontr);
				b = false;
				lp_kontr = lp_kontr + 1;
				LineMove(2, 1);
				nr_noty = nr_noty + 1;
			}
			// Adds for every row, including the row that just opened a new group.
			kw_ods = kw_ods + t1[8];
			kw_fak = kw_fak + t1[6];
		}
	}
}
