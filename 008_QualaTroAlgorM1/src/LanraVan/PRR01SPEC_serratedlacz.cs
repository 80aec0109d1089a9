		/*
		 * A01 copies the serratedlacz field into the inherited OLDREC, and A03 calls RunAlgor with
		 * PRR02SPEC_serratedlacz and 3.
		 */
		using System.Runtime.CompilerServices;
		using QualaTro.Algor;
	
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01SPEC_serratedlacz : QualaTro.Algor.AlgorBase
    {
        
        public void A01()
        {
            // The cast throws unless the field holds an object array or null.
            OLDREC = ((object[])(ReadField("serratedlacz")));
        }
        
        public void A03()
        {
            RunAlgor("PRR02SPEC_serratedlacz", 3);
        }
        public PRR01SPEC_serratedlacz()
        {
        }
    }
}
