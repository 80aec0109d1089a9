/*
 * A05 runs the "PRS07SZUKAJ" algorithm with argument 9 through the RunAlgor method inherited from
 * AlgorBase.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRS07M_adlugl : AlgorBase
	{
		public void A05()
		{
			RunAlgor("PRS07SZUKAJ", 9);
		}
	} /* PRS07M_adlugl */
} /* namespace QualaTro.Algor.M1.LanraVan */
