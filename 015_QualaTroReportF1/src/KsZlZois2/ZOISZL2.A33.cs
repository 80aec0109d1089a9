/*
 * Sorts t1, prints a RAZEM line for each SUMRM entry, hands that entry's columns 13 and 14 to A10,
 * then ends the report.
 */
namespace QualaTro.Report.F1.KsZlZois2
{
	public partial class ZOISZL2: QualaTro.Algor.ReportBase {
		public void A33()
		{
			// If p31 is above p32, p32 is passed as cumulation with mode 1; otherwise cumulation
			// is 0 with mode 11.
			if (p31 > p32)
			{
				TOrder = Tabl(new object[] {
					0,
					2
				});
				TKumul = Tabl(p32, 0);
				SqlSorti("t1", TOrder, TKumul, 1);
			}
			else
			{
				TOrder = Tabl(new object[] {
					0,
					2
				});
				TKumul = Tabl(new object[] {
					0
				});
				SqlSorti("t1", TOrder, TKumul, 11);
			}
			LineMove(-1, "p03");
			DruP(new string[] {"p03","","","","","","","","","","","","","",});
			r = DTVCount("SUMRM");
			for (int i = 1; i <= r; i += 1)
			{
				KeyV = DTVReadKeyV("SUMRM", i);
				t = DTVTabl("SUMRM", KeyV);
				DruP("p02", "","RAZEM",t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11],t[12],t[13],t[14]);
				// wn, ma and px are set before each A10 call.
				wn = t[13];
				ma = t[14];
				px = "p02";
				A10();
			}
			
			
			LineMove(-1, "p03");
			DruP(new string[] {"p03","Razem","","","","","","","","","","","","",});
			kon_rap = "Koniec raportu";
		}
	}
}
