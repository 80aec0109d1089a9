/*
 * A01 and A31 both refresh grid AE28AS in the same way.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.AvAdministracja
{
	public class AE28AS : AlgorBase
	{
		public void A01()
		{
			GridRefresh("AE28AS");
		}

		public void A31()
		{
			GridRefresh("AE28AS");
		}
	} // class AE28AS
} // nmsp
