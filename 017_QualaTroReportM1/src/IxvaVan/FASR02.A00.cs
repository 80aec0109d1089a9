/*
 * Resets counters and the t2–t6 values, runs the report's algorithm and header steps, and then
 * sorts "t" using the TOrder and TKumul tables built just before.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.IxvaVan
{
	public partial class FASR02 : ReportBase
	{
		public void A00()
		{
			f0= ToInt(LengthText("XXXXXXXXXXXXX", "Arial", 8, 0));
			// Refresh the PostgreSQL planner statistics for mg_velsavik_pozycje before the report
			// queries it.
			SqlSetCommand(" ANALYZE public.mg_velsavik_pozycje", 0);
			SqlOpenDml();
			selekcja= true;
			// The lp_ counters are set to zero here, so each call starts from the same state.
			lp_6= 0;
			lp_5= 0;
			lp_4= 0;
			lp_3= 0;
			lp_2= 0;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			TOrder= Tabl(21);
			TKumul= Tabl(19, 14, 9, 5, 0);
			t2= SqlZerujT(t2);
			t3= SqlZerujT(t3);
			t4= SqlZerujT(t4);
			t5= SqlZerujT(t5);
			t6= SqlZerujT(t6);
			// This runs after TOrder, TKumul and t2–t6 are set.
			SqlSorti("t", TOrder, TKumul);
		}
	}
}
