/*
 * Refreshes grid AE28A in A01 and A31, and A02 stores that grid's selected row in the inherited
 * field st.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.AvAdministracja
{
	public class AE28A : AlgorBase
	{
		public void A00()
		{
		}

		public void A01()
		{
			GridRefresh("AE28A");
		}

		public void A02()
		{
			st = GridSelRow();
		}

		public void A31()
		{
			GridRefresh("AE28A");
		}
	} // class AE28A
} // nmsp
