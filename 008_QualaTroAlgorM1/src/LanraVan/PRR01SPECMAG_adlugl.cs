using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan {
	/// <summary>
	/// <para>===============</para>
	/// <para>ALGORYTM PRR01SPECMAG_adlugl:</para>
	/// <para>TYP: PO ZAŁADOWANIU FORMULARZA</para>
	/// <para>CEL: Szuka magazynu po nazwie A, która jest w górnym wierszu kolumny adlugl</para>
	/// <para>AKCJA/ZALEŻNOŚCI: Przekazuje obsługę do algorytmu PRR01SPECMAGSZUKAJ</para>
	/// <para>===============</para>
	/// </summary>
	public class PRR01SPECMAG_adlugl : QualaTro.Algor.AlgorBase {
		/// <summary>
		/// FORMULARZ ZAŁADOWANY RĘCZNIE LUB AUTOMATEM
		/// </summary>
		public void A05() {
			// Passes 6 even though this handler is A05, so the target's slot number need not match
			// the caller's; renumbering one side breaks this hand-off.
			RunAlgor("PRR01SPECMAGSZUKAJ", 6);
		}
	}
}
