using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan {
	/// <summary>
	/// <para>===============</para>
	/// <para>ALGORYTM PRR01SPECD_ilosc_szt:</para>
	/// <para>TYP: PO ZMIANIE KOLUMNY</para>
	/// <para>OPIS/CEL: Przekazuje obsługę do algorytmu PRR02SPECD_ilosc_szt</para>
	/// <para>===============</para>
	/// </summary>
	public class PRR01SPECD_ilosc_szt : QualaTro.Algor.AlgorBase {
		/// <summary>
		/// PO ZMIANIE KOLUMNY [3]
		/// </summary>
		public void A03() {
			// Hands the column-change event on to PRR02SPECD_ilosc_szt under the same slot 3 as
			// this method, so any quantity logic lives there.
			RunAlgor("PRR02SPECD_ilosc_szt",3);
		}
	}
}
