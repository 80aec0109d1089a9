		/*
		 * Exposes one step, A03, which calls the inherited RunAlgor with PRR02SPEC_szerb and 3.
		 */
		using System.Runtime.CompilerServices;
		using QualaTro.Algor;
	
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01SPEC2_szerb : QualaTro.Algor.AlgorBase
    {
        
        public void A03()
        {
            RunAlgor("PRR02SPEC_szerb", 3);
        }
        public PRR01SPEC2_szerb()
        {
        }
    }
}
