using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
	/// <summary>
	/// Shares the PRS07SZUKAJ search with the other LanraVan field classes. Keep the call identical
	/// across them.
	/// </summary>
	public class PRS07M_alaczacy : AlgorBase
	{
		public void A05()
		{
			// Any change to the algorithm name or the 9 should be made in every sibling too.
			RunAlgor("PRS07SZUKAJ", 9);
		}
	} /* PRS07M_alaczacy */
} /* namespace QualaTro.Algor.M1.LanraVan */
