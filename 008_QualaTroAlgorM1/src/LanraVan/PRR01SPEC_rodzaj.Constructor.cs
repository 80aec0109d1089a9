		/*
		 * Supplies the empty public constructor of the partial class that PRR01SPEC2_rodzaj calls
		 * by name.
		 */
		using System.Runtime.CompilerServices;
		using QualaTro.Algor;
	
namespace QualaTro.Algor.M1.LanraVan
{
    public partial class PRR01SPEC_rodzaj : QualaTro.Algor.AlgorBase
    {
        
        
        public PRR01SPEC_rodzaj()
        {
        }
    }
}
