/*
 * Recomputes a quantity when its converted-unit value changes, so A01 must run first to snapshot
 * ilosc_przel into TT1 for A03 to compare. A03 scales it by the linked converter's factor, saves
 * ilosc, and, when opera is set, recalculates wart0 and wart2.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.TorneVex {
	public class PRO01_ilosc_przel : AlgorBase {
		public void A01 () {
			TT1 = ReadField ("ilosc_przel");
		}
		
		public void A03 () {
			TT2 = ReadField ("ilosc_przel", "opera");
			TT = ReadField2 ("ilosc", "cena", "wart0", "pr_marzy", "wart2");
			if (! Equals (TT1 [0], TT2 [0])) { // ilosc_przel
				T = ReadField2 ("id_mg_przeliczniki", "ilosc_przel", "ilosc");
				// Without a converter row or with a zero factor, ilosc takes ilosc_przel
				// unchanged.
				il_prz = T [1]; // ilosc_przel
				if (T [0] != 0) { // id_mg_przeliczniki
					SqlSetCommand (" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
					SqlAddParameterT<long> ("id_p", T [0]); // id_mg_przeliczniki
					SqlOpenQuery ();
					TJmP = ReadSelect ();
					if (! IsSelect) {
						TJmP = Tabl (0, 0); // [0] [0]
					} else {
						if (TJmP [1] != 0) { // przelicznik
							// For example, 3 × 2.5 gives 7.5, rounded to 4 decimals.
							il_prz = Round (T [1] * TJmP [1], 4); // 'ilosc_przel', 'przelicznik'
						}
					}
				} // 'id_mg_przeliczniki'
				else {
					SaveField ("ilosc_przel", NULL);
				}
				SaveField ("ilosc", il_prz);
				if (! IsEmpty (TT2 [1])) { // opera
					w0 = Round (il_prz * TT [1], 2); // 'ilosc', 'cena'
					w2 = w0;
					if (TT [3] != 0m) { // pr_marzy
						// Adds the margin percentage, so w0 100 with pr_marzy 20 gives 120.
						w2 = Round (w0 + w0 * TT [3] / 100m, 2); // 'pr_marzy'
					}
					SaveField ("wart0", w0, "wart2", w2);
				}
			}
		}
	}
}
