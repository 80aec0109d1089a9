/*
 * A01 refreshes the grid named SR01POZKRA through the inherited GridRefresh call.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
	public class SR01POZKRA : AlgorBase
	{
		public void A01()
		{
			GridRefresh("SR01POZKRA");
		}
	}
}
