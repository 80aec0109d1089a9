/*
 * Its A03 passes the name DR01BSR_id_mg_slin and 3 to the inherited RunAlgor.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.B1.CvBudzetowanie
{
	public class DR01PRIROLIO_id_mg_slin: AlgorBase
	{
		public void A03()
		{
			RunAlgor("DR01BSR_id_mg_slin", 3);
		}
	}
}
