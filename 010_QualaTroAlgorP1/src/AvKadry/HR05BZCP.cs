/*
 * A31 only calls GridRefresh on the HR05BZCP grid.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.AvKadry {
	public class HR05BZCP : AlgorBase {
	 public void A31() {
            GridRefresh("HR05BZCP");
        
         }
}
}
