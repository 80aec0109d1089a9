/*
 * Its A03 passes the name DR01BSR_mc_kal and 3 to the inherited RunAlgor.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.CvBudzetowanie
{
	public class DR01BSP_mc_kal: AlgorBase
	{
		public void A03()
		{
			RunAlgor("DR01BSR_mc_kal", 3);
		}
	}
}
