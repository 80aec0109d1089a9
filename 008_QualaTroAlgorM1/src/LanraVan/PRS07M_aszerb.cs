/*
 * A05 passes "PRS07SZUKAJ" and 9 to RunAlgor, the method inherited from AlgorBase.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRS07M_aszerb : AlgorBase
	{
		public void A05()
		{
			RunAlgor("PRS07SZUKAJ", 9);
		}
	} /* PRS07M_aszerb */
} /* namespace QualaTro.Algor.M1.LanraVan */
