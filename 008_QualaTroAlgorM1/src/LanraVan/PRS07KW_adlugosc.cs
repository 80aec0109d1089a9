/*
 * A05 hands off to the shared PRS07SZUKAJ routine with argument 8.
 */
namespace QualaTro.Algor.M1.LanraVan {
	using Microsoft.CSharp.RuntimeBinder;

	public class PRS07KW_adlugosc : AlgorBase {

		public void A05() {
			this.RunAlgor("PRS07SZUKAJ", 8);
		}

	}
}
