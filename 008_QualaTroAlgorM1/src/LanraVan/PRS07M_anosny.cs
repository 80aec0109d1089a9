/*
 * A05 hands the "PRS07SZUKAJ" name and argument 9 to the inherited AlgorBase.RunAlgor.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRS07M_anosny : AlgorBase
	{
		public void A05()
		{
			RunAlgor("PRS07SZUKAJ", 9);
		}
	} /* PRS07M_anosny */
} /* namespace QualaTro.Algor.M1.LanraVan */
