		/*
		 * A01 copies the id_mg_slin_nosny field into the inherited OLDREC, and A03 calls RunAlgor
		 * with PRR02SPEC_id_mg_slin_nosny and 3.
		 */
		using System.Runtime.CompilerServices;
		using QualaTro.Algor;
	
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01SPEC2_id_mg_slin_nosny : QualaTro.Algor.AlgorBase
    {
        
        public void A01()
        {
            // The cast throws if the field holds anything other than an object array, while null
            // is stored unchanged.
            OLDREC = ((object[])(ReadField("id_mg_slin_nosny")));
        }
        
        public void A03()
        {
            RunAlgor("PRR02SPEC_id_mg_slin_nosny", 3);
        }
        public PRR01SPEC2_id_mg_slin_nosny()
        {
        }
    }
}
