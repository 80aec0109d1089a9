		/*
		 * Both steps call the PRR01SPEC_rodzaj algorithm through the inherited RunAlgor: A01
		 * passes 1, and A03 passes 3.
		 */
		using System.Runtime.CompilerServices;
		using QualaTro.Algor;
	
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01SPEC2_rodzaj : QualaTro.Algor.AlgorBase
    {
        
        public void A01()
        {
            RunAlgor("PRR01SPEC_rodzaj", 1);
        }
        
        public void A03()
        {
            RunAlgor("PRR01SPEC_rodzaj", 3);
        }
        public PRR01SPEC2_rodzaj()
        {
        }
    }
}
