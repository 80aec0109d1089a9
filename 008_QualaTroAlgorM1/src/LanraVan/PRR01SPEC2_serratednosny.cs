		/*
		 * A01 copies the serratednosny field into the inherited OLDREC, and A03 calls RunAlgor
		 * with PRR02SPEC_serratednosny and 3.
		 */
		using System.Runtime.CompilerServices;
		using QualaTro.Algor;
	
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01SPEC2_serratednosny : QualaTro.Algor.AlgorBase
    {
        
        public void A01()
        {
            // The cast throws unless the field holds an object array or null.
            OLDREC = ((object[])(ReadField("serratednosny")));
        }
        
        public void A03()
        {
            RunAlgor("PRR02SPEC_serratednosny", 3);
        }
        public PRR01SPEC2_serratednosny()
        {
        }
    }
}
