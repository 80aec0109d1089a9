/*
 * Action A03 hands control to algorithm PRR02D_ilosc_szt, passing 3.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR01D_ilosc_szt: AlgorBase
	{
		public void A03()   // Akcja 
		{
			RunAlgor("PRR02D_ilosc_szt",3);
		}
	}
}
