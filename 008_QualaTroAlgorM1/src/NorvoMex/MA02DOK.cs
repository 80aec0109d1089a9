/*
 * Validation hooks that clear result and show a message when a rule fails. A09 compares new and
 * old field values: changing id_mg_dowody is refused when mg_velsavik already has rows for the old
 * type and old warehouse, and setting b_cennik or id_mg_cennik requires the type's opera to be
 * "1". A11 applies the mg_velsavik check to the current values.
 */
using System;

namespace QualaTro.Algor.M1.NorvoMex {
	public class MA02DOK : AlgorBase {
		public void A09() {
			TNEW = (Object[])ReadField("id_mg_dowody",
				"b_cennik","id_mg_cennik");
			TOLD = ReadFieldOld("id_mg_dowody","id_mg_magazyny");
			// The query binds the old id pair, so it checks use of the previous type in the
			// previous warehouse.
			if (!Equals(TNEW[0], TOLD[0])) {
				SqlSetCommand(" SELECT exists (select 1 from mg_velsavik where id_mg_dowody=:id_d and id_mg_magazyny=:id_m) ",0);
				SqlAddParameterT<long>("id_d",TOLD[0]);
				SqlAddParameterT<long>("id_m",TOLD[1]);
				SqlOpenQuery(0); EX = (Object[])ReadSelect(0);
				if (EX[0]) {					
					ShowM("Poprawa niemożliwa \n Ten typ dokumentu był już używany pod tym magazynem", "Komunikat", 0, 2);
					result = false;
				}	
			}
			// When b_cennik is set on a type whose opera is not "1", b_cennik is also saved back
			// as false.
			if (TNEW[1]) {
				SqlSetCommand(" SELECT opera FROM mg_dowody WHERE id=:id_d", 0);
				SqlAddParameterT<long>("id_d",TNEW[0]);
				SqlOpenQuery(0);
				dynamic[] EX = ReadSelect(0);
				if (EX[0] != "1") {
					ShowM("Wybrany dowód nie jest dowodem przychodowym. \n Dla tego typu dowodu nie można obsługiwać cennika."
						, "Komunikat", 0, 2);
					SaveField("b_cennik",false);
					result = false;
				}
			}
			// Same opera check for a non-empty id_mg_cennik, but this branch leaves the field as
			// it is.
			if (!IsEmpty(TNEW[2])) {
				SqlSetCommand(" SELECT opera FROM mg_dowody WHERE id=:id_d", 0);
				SqlAddParameterT<long>("id_d",TNEW[0]);
				SqlOpenQuery(0);
				dynamic[] EX = ReadSelect(0);
				if (EX[0] != "1") {
					ShowM("Wybrany dowód nie jest dowodem przychodowym. \n Dla tego typu dowodu nie można obsługiwać cennika."
						, "Komunikat", 0, 2);
					result = false;
				}
			}
		}
		
		public void A11()
		{
			T = (Object[])ReadField("id_mg_dowody","id_mg_magazyny");		
			SqlSetCommand(" SELECT exists (select 1 from mg_velsavik where id_mg_dowody=:id_d and id_mg_magazyny=:id_m) ",0);
			SqlAddParameterT<long>("id_d",T[0]);
			SqlAddParameterT<long>("id_m",T[1]);
			SqlOpenQuery(0); EX = (Object[])ReadSelect(0);
			// Deleting is refused once any mg_velsavik row uses this type in this warehouse.
			if (EX[0]) {						
				ShowM("Kasowanie niemożliwe \n Ten typ dokumentu był już używany pod tym magazynem", "Komunikat", 0, 2);
				result = false;
			}			
		}
	}
}
