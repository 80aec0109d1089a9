/*
 * Validates an index before saving: A09 checks its text against the length range and regex stored
 * in mg_aslin, and A11 rejects an id already present in mg_velsavik_pozycje; each failure shows a
 * message and sets result to false.
 */
namespace QualaTro.Algor.M1.NorvoMex {
	public class MSLINKROPKI2:AlgorBase{
		public void A09() {
			IND=ReadField("id_mg_aslin","indek");
			// When indeks_min or indeks_max is null, the length check falls back to 0 and 100
			// characters.
			SqlSetCommand(" SELECT aslin,:_indeks~('^.{'||coalesce(indeks_min,0)||','||coalesce(indeks_max,100)||'}$') and :_indeks~coalesce(indeks_regex,'') FROM mg_aslin WHERE id=:_id ");
			SqlAddParameterT<long>("_id",IND[0]);
			SqlAddParameterT<string>("_indeks",IND[1]);
			SqlOpenQuery();
			VAL=ReadSelect();
			// VAL[1] is false when the index fails either the length check or the regex check.
			if (!VAL[1]) {
				ShowM("Indeks ma błędny format \n Sprawdź w deklaracji wyróżników magazynowych dla wyróżnika "+VAL[0],"Komunikat");
				result=false;
			}
		}
		public void A11() {
			T=ReadField("id");
			SqlSetCommand(" SELECT exists (select 1 from mg_velsavik_pozycje where id_mg_slin=:_id)");
			SqlAddParameterT<long>("_id",T[0]);
			SqlOpenQuery();
			OS=ReadSelect();
			if (OS[0]) {
				ShowM("Indeks był już raz wykorzystany w dokumencie","Komunikat");
				result=false;
			}
		}
	}
}
