/*
 * A05 has one step, RunAlgor for PRS07SZUKAJ with argument 8.
 */
namespace QualaTro.Algor.M1.LanraVan {
	using Microsoft.CSharp.RuntimeBinder;

	public class PRS07KW_aoczkox : AlgorBase {

		public void A05() {
			this.RunAlgor("PRS07SZUKAJ", 8);
		}
		
	}
}
