/*
 * A05 runs the PRS07SZUKAJ algorithm with argument 8 and nothing else.
 */
namespace QualaTro.Algor.M1.LanraVan {
	using Microsoft.CSharp.RuntimeBinder;

	public class PRS07KW_alaczacy : AlgorBase {
		
		public void A05() {
			this.RunAlgor("PRS07SZUKAJ", 8);
		}

	}
}
