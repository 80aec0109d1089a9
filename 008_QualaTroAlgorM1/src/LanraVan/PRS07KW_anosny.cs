/*
 * A05 delegates entirely to RunAlgor, naming PRS07SZUKAJ with argument 8.
 */
namespace QualaTro.Algor.M1.LanraVan {
	using Microsoft.CSharp.RuntimeBinder;

	public class PRS07KW_anosny : AlgorBase {

		public void A05() {
			this.RunAlgor("PRS07SZUKAJ", 8);
		}
		
	}
}
