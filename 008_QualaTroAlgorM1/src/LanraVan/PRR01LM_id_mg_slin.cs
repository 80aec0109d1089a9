/*
 * Action A73 hands control to algorithm PRR02LM_id_mg_slin, passing 3.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR01LM_id_mg_slin: AlgorBase
	{
		public void A73()   // Akcja 
		{
			RunAlgor("PRR02LM_id_mg_slin",3);
		}
	}
}
