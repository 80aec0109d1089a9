using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan {
	/// <summary>
	/// <para>===============</para>
	/// <para>ALGORYTM PRR01SPECMAG_arodzaj:</para>
	/// <para>TYP: PO ZAŁADOWANIU FORMULARZA</para>
	/// <para>CEL: Szuka magazynu po nazwie A, która jest w górnym wierszu kolumny arodzaj</para>
	/// <para>AKCJA/ZALEŻNOŚCI: Przekazuje obsługę do algorytmu PRR01SPECMAGSZUKAJ</para>
	/// <para>===============</para>
	/// </summary>
	public class PRR01SPECMAG_arodzaj : QualaTro.Algor.AlgorBase {
		/// <summary>
		/// FORMULARZ ZAŁADOWANY RĘCZNIE LUB AUTOMATEM
		/// </summary>
		public void A05() {
			// Delegates to PRR01SPECMAGSZUKAJ with slot 6 rather than 5; this column adds nothing
			// of its own, so any column-specific lookup rule belongs there.
			RunAlgor("PRR01SPECMAGSZUKAJ", 6);
		}
	}
}
