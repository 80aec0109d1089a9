/*
 * Exposes one AlgorBase grid refresh, always using the same fixed key string, through the method
 * A03.
 */
using System.Dynamic;
using System.Windows.Forms;
using QualaTro.Algor.M1;
namespace QualaTro.Algor.M1.DalmeLor
{
	public class PKPREJ5: AlgorBase
	{
		public void A03()
		{
			base.GridRefresh("PKPREj5A");
		}

		public PKPREJ5()
		{
		}
	}
}
