/*
 * Two checks on a pay-list spec record. A02 reports a contract already placed on another spec row
 * for the same year and month, setting result false. A03 copies the contract holder's name and
 * category into the record. Both bind current field values as query parameters.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.CalbeTo {
	public class PN06_id_ka_umowy : AlgorBase {
		public void A02() {
			T = ReadField("id_ka_umowy", "rok", "mc", "id_pl_listy", "id");

			// With a null :id_l every other row that month counts, and id<>:id_s skips the record
			// itself.
			s2 = @" SELECT 1
            		FROM pl_listy_spec
            		WHERE rok=:_rok and mc=:_mc AND id_ka_umowy=:id_u AND
            		     ((select rodzaj_wypl from pl_listy where id=id_pl_listy)='P' or :id_l is null)
            		  	AND id<>:id_s;   ";

			SqlSetCommand(s2);
			// T indexes follow the ReadField order: 0 contract, 1 year, 2 month, 3 list, 4 own id.
			SqlAddParameterT<long>("id_s", T[4]);
			SqlAddParameterT<long>("id_u", T[0]); // :id_u
			SqlAddParameterT<long>("id_l", T[3]);
			SqlAddParameter ("_rok", T[1]);
			SqlAddParameter ("_mc", T[2]);
			SqlOpenQuery();
			TVALID = ReadSelect();

			if (IsSelect) {
				ShowM("Pracownik jest już przypisany do innej listy"); // Mc#86.108
				result = false;
				return;
			}

		} // A02()

		// ------------------------------------
		// ustaw imie i naziwsko w ka_umowy
		public void A03() {
			T = ReadField("id_ka_umowy");

			// The LEFT JOIN keeps the contract row when no person matches, leaving the name null.
			s2 = @" SELECT p.imie, p.nazwisko, (select kategoria from place.v_umowy where id=:id_u) as kategria
            		FROM ka_umowy u
            		LEFT JOIN ka_perso p ON p.id=u.id_ka_perso
            		WHERE u.id = :id_u ";

			SqlSetCommand(s2);
			SqlAddParameterT<long>("id_u", T[0]);// :id_u = @pl_ka_umowa.id_ka_umowa
			SqlOpenQuery();
			TId = ReadSelect();

			SaveField("imie", TId[0], "nazwisko", TId[1], "kategoria", TId[2]);
		} // A03()

	} // class
} // ns
