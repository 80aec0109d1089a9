using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan {
	/// <summary>
	/// <para>===============</para>
	/// <para>ALGORYTM PRR01SPECMAG_anosny:</para>
	/// <para>TYP: PO ZAŁADOWANIU FORMULARZA</para>
	/// <para>CEL: Szuka magazynu po nazwie A, która jest w górnym wierszu kolumny anosny</para>
	/// <para>AKCJA/ZALEŻNOŚCI: Przekazuje obsługę do algorytmu PRR01SPECMAGSZUKAJ</para>
	/// <para>===============</para>
	/// </summary>
	public class PRR01SPECMAG_anosny : QualaTro.Algor.AlgorBase {
		/// <summary>
		/// FORMULARZ ZAŁADOWANY RĘCZNIE LUB AUTOMATEM
		/// </summary>
		public void A05() {
			// Same hand-off as the other PRR01SPECMAG handlers: one shared lookup, called with 6,
			// so changing that routine affects every column form.
			RunAlgor("PRR01SPECMAGSZUKAJ", 6);
		}
	}
}
