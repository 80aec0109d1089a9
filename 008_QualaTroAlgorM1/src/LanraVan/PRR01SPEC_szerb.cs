		/*
		 * Matches PRR01SPEC2_szerb: A03 calls the inherited RunAlgor with PRR02SPEC_szerb and 3.
		 */
		using System.Runtime.CompilerServices;
		using QualaTro.Algor;
	
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01SPEC_szerb : QualaTro.Algor.AlgorBase
    {
        
        public void A03()
        {
            RunAlgor("PRR02SPEC_szerb", 3);
        }
        public PRR01SPEC_szerb()
        {
        }
    }
}
