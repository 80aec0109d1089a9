/*
 * Fills in default parameters, sets the title suffix, and chooses which columns to hide by the rap
 * variant. It then runs steps 90 and 91 for raportShort and clears the k and r fields. It finishes
 * with the SqlSorti pass over t1 and a closing RAZEM row.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt2
{
	public partial class BUDZETOBIEKT5 : ReportBase
	{
		public void A00()
		{
			wersja = IsEmpty(wersja) ? "1" : wersja;
			// Only the first character is kept, so "12" becomes "1".
			wersja = wersja.Substring(0, 1).ToString();
			przekr_ter = IsEmpty(przekr_ter) ? false : przekr_ter;
			przekr_fin = IsEmpty(przekr_fin) ? false : przekr_fin;

			rap = IsEmpty(rap) ? "1" : rap;
			wyk = IsEmpty(wyk) ? "1" : wyk;
			tyt = "";
			// tyt stays empty unless wyk is exactly "2".
			if (wyk.ToString() == "2")
			{
				tyt = "  ( Meldunki )";
			}

			selekcja = true;
			// Variants 1 and 2 also call Orientacja(0), variants 3 and 4 only drop two columns,
			// and any other rap value skips all of these.
			if (rap.ToString() == "1")
			{
				ColumnHide("p06,P06", "x", false);
				ColumnHide("p07,P07", "x", false);
				ColumnHide("p08,P08", "x", false);
				ColumnHide("p09,P09", "x", false);
				ColumnHide("p10,P10", "x", false);
				Orientacja(0);
			}
			if (rap.ToString() == "2")
			{
				ColumnHide("p07,P07", "x", false);
				ColumnHide("p08,P08", "x", false);
				ColumnHide("p09,P09", "x", false);
				ColumnHide("p10,P10", "x", false);
				ColumnHide("p11,P11", "x", false);
				ColumnHide("p12,P12", "x", false);
				Orientacja(0);
			}
			if (rap.ToString() == "3")
			{
				ColumnHide("p09,P09", "x", false);
				ColumnHide("p10,P10", "x", false);
			}
			if (rap.ToString() == "4")
			{
				ColumnHide("p11,P11", "x", false);
				ColumnHide("p12,P12", "x", false);
			}
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);

			k0 = "";
			k1 = "";
			k2 = "";
			k3 = 0m;
			k4 = 0m;
			k5 = 0m;
			k6 = 0m;
			k7 = 0m;
			k8 = 0m;
			k9 = 0m;
			k10 = 0m;
			// The r fields cleared here are the totals that DruP prints on the RAZEM row.
			r3 = 0m;
			r4 = 0m;
			r5 = 0m;
			r6 = 0m;
			r7 = 0m;
			r8 = 0m;
			r9 = 0m;
			r10 = 0m;

			TOrder = Tabl(0);
			TKumul = Tabl(5);
			SqlSorti("t1", TOrder, TKumul);
			DruP("p02", "", "", "RAZEM", r3, r4, r5, r6, r7, r8, r9, r10, "", "");
		}
	}
}
