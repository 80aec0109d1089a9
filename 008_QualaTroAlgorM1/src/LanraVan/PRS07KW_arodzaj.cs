/*
 * A05 performs no work beyond running PRS07SZUKAJ with argument 8.
 */
namespace QualaTro.Algor.M1.LanraVan {
	using Microsoft.CSharp.RuntimeBinder;

	public class PRS07KW_arodzaj : AlgorBase {

		public void A05() {
			this.RunAlgor("PRS07SZUKAJ", 8);
		}

	}
}
