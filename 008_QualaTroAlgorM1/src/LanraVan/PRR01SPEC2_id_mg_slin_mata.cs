		/*
		 * Wraps a single step, A03, which calls the inherited RunAlgor with the name
		 * PRR02SPEC_id_mg_slin_mata and the number 3.
		 */
		using System.Runtime.CompilerServices;
		using QualaTro.Algor;
	
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01SPEC2_id_mg_slin_mata : QualaTro.Algor.AlgorBase
    {
        
        public void A03()
        {
            RunAlgor("PRR02SPEC_id_mg_slin_mata", 3);
        }
        public PRR01SPEC2_id_mg_slin_mata()
        {
        }
    }
}
