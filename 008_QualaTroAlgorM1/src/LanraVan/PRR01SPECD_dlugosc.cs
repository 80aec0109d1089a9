		/*
		 * Exposes one step, A03, which calls the inherited RunAlgor with PRR02SPECD_dlugosc and 3.
		 */
		using System.Runtime.CompilerServices;
		using QualaTro.Algor;
	
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01SPECD_dlugosc : QualaTro.Algor.AlgorBase
    {
        
        public void A03()
        {
            RunAlgor("PRR02SPECD_dlugosc", 3);
        }
        public PRR01SPECD_dlugosc()
        {
        }
    }
}
