/*
 * Caches id values from the record (A01) or its master (A33) in TSER, and A02 refreshes FR01 and
 * FR02 with TSER's first element.
 */
using Ext=QualaTro.Algor;

namespace QualaTro.Algor.F1.AvFinanse
{
	public class FR01SER:Ext.AlgorBase
	{
		dynamic TSER;

		public void A01()
		{
			TSER=ReadField("id") as dynamic[];
			GridRefresh("FR01SER");
		}

		public void A02()
		{
			GridRefresh("FR01",TSER[0]);
			GridRefresh("FR02",TSER[0]);
		}

		public void A33()
		{
			TSER=ReadFieldMaster("id") as dynamic[];
		}
	}
}
