/*
 * Sets report defaults, resets counters, runs algorithm 91 in selection mode, then sets the header
 * and footer and sorts t1.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
	public partial class PRZYCHROZRCH : ReportBase
	{
		public void A00()
		{
			grup = Coalesce(grup, "");
			nazwa_long_xls = (IsEmpty(nazwa_long_xls) ? false : nazwa_long_xls);
			Draw("EXCEL", "p01,p02,p05,p07", "");
			przroz = (IsEmpty(przroz) ? "W" : przroz);
			lp = 0;
			lg = 0;
			lp_2 = 0;
			A90();
			// selekcja stays true only while RunAlgor runs and is cleared right after it.
			selekcja = true;
			RunAlgor("PRZYCHROZRCH", 91);
			selekcja = false;
			Header("PRZYCHROZRCH", 91);
			Footer("PRZYCHROZRCH", 92);
			t2 = SqlZerujT(t2);
			TOrder = Tabl(24);
			TKumul = Tabl(128, 61, 0);
			SqlSorti("t1", TOrder, TKumul);
		}
	}

}
