
namespace QualaTro.Algor.P1.IxbeNia {
	/// <summary>
	///PRZETWARZANIE LOGICZNE I WALIDACJA: Operacje na polach - [_DATA_WYDANIA] => Warunek: [Data wydania] > [Data ważności]
	///</summary>
	public class HR01D2B_d_wydania:AlgorBase {
		public void A02() {
			// DN[0] holds d_wydania and DN[1] holds d_waznosci, in the order the names are passed
			// to ReadField.
			DN=ReadField("d_wydania","d_waznosci");
			if(!IsEmpty(DN[1]) && !IsEmpty(DN[0])) {
				// Equal dates pass; only an expiry strictly before the issue date fails the check.
				if(DN[1] < DN[0]) {
					ShowM ("'Data wydania' nie może być późniejsza niż 'Data ważności' - Popraw", "Komunikat", 0, 3);
					result=false;
				}
			} 
		}
	}
}
