/*
 * A06 sets result to false and shows a message when module M1's period tuple is later than that of
 * the referenced mg_velsavik row.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvZakup {
	public class ZAR01DODPZPOZ  : AlgorBase {
		public void A06() {
			T = ReadField("id_mg_velsavik");
			// Tuples compare in order: rok_kal first, then mc_kal, then ksiegi.
			SqlSetCommand(" SELECT (rok_kal,mc_kal,ksiegi) <= (Select rok_kal,mc_kal,ksiegi from mg_velsavik where id=:_id_mg_velsavik) FROM iksys.moduly WHERE modul='M1'");
			SqlAddParameterT<long>("_id_mg_velsavik", T[0]);
			SqlOpenQuery();
			TBlok = ReadSelect();
			if (!TBlok[0]) {
				ShowM("Nie można poprawiać dokumentu. Miesiąc archiwalny w magazynie.", "Zakup");
				result = false;
			}
		}
	}
}
