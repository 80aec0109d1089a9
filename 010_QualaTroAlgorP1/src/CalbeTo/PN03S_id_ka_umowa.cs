/*
 * Looks up a contract by its id field and writes its payment type back, plus gross amount and rate
 * only where those fields are zero, and the insurance flag into a field named by the dictionary.
 */
namespace QualaTro.Algor.P1.CalbeTo {
	public class PN03S_id_ka_umowa : AlgorBase {
		public void A03() {
			T = ReadField("id_ka_umowa", "w_brutto", "stawka");
			s2 = @"
            		SELECT brutto_mc, coalesce(stawka_g,0), rodzaj_um, coalesce(parametr,''), ubezp_z
            		FROM ka_umowa u
            		LEFT JOIN ka_slownik s ON s.kods='UBEZPIECZ'
            		LEFT JOIN ka_slownik_poz p ON p.id_ka_slownik=s.id AND u.kodsklubezp=p.kods
            		WHERE u.id = :id_u
            		";
			SqlSetCommand(s2);
			SqlAddParameterT<long>("id_u", T[0]);
			SqlOpenQuery();
			TId = ReadSelect();
			// No row means nothing is saved.
			if (IsSelect) {
				SaveField("rodzaj_wypl", TId[2]); // z umowy
				if (T[1] == 0)
					SaveField("w_brutto", TId[0]); // brutto z umowy
				if (T[2] == 0)
					SaveField("stawka", TId[1]); // stawka z umowy
				// Coalesce turns an unmatched dictionary entry into an empty name, which skips
				// this save.
				if (TId[3] != "")
					SaveField(TId[3], TId[4]);
			}
		}
	}
}
