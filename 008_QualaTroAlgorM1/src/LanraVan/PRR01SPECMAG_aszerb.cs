using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan {
	/// <summary>
	/// <para>===============</para>
	/// <para>ALGORYTM PRR01SPECMAG_aszerb:</para>
	/// <para>TYP: PO ZAŁADOWANIU FORMULARZA</para>
	/// <para>CEL: Szuka magazynu po nazwie A, która jest w górnym wierszu kolumny aszerb</para>
	/// <para>AKCJA/ZALEŻNOŚCI: Przekazuje obsługę do algorytmu PRR01SPECMAGSZUKAJ</para>
	/// <para>===============</para>
	/// </summary>
	public class PRR01SPECMAG_aszerb : QualaTro.Algor.AlgorBase {
		/// <summary>
		/// FORMULARZ ZAŁADOWANY RĘCZNIE LUB AUTOMATEM
		/// </summary>
		public void A05() {
			// Identical call to the other column handlers; keep the routine name and slot 6 in
			// step with them when PRR01SPECMAGSZUKAJ changes.
			RunAlgor("PRR01SPECMAGSZUKAJ", 6);
		}
	}
}
