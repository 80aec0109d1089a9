/*
 * A05 calls RunAlgor from AlgorBase with the algorithm name "PRS07SZUKAJ" and the number 9.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRS07M_aoczkox : AlgorBase
	{
		public void A05()
		{
			RunAlgor("PRS07SZUKAJ", 9);
		}
	} /* PRS07M_aoczkox */
} /* namespace QualaTro.Algor.M1.LanraVan */
