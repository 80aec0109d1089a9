/*
 * Its A03 passes the name DR01BSR_ilosc and 3 to the inherited RunAlgor.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.CvBudzetowanie
{
	public class DR01BSP_ilosc: AlgorBase
	{
		public void A03()
		{
			RunAlgor("DR01BSR_ilosc", 3);
		}
	}
}
