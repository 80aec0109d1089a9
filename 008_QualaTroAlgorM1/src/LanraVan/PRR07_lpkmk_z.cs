
/*
 * Gives a new record in a register the next order number within its group, and copies the
 * customer, order date, transport and completion date from the group's other orders.
 */
namespace QualaTro.Algor.M1.LanraVan {
public class PRR07_lpkmk_z : AlgorBase {
public void A03() {
	r=IsNewRecord();
	if (r){
           T = (object[])ReadField("id","id_kr_rejestry_zamowien","lpkmk_z","rok_kal","lporz");
           if (!IsEmpty(T[1])) {
			    // Excluding the record's own id keeps it out of the result; with existing numbers
			    // 1 and 3 the next is 4, and with no other orders coalesce yields 1.
			    s1 = @" SELECT 	coalesce(max(lporz),0)+1,
                               	max(id_kontr_perso),
								max(data_zamowienia),
								max(transport),
								max(data_realizacji)
					FROM kraty.kro_zamowienia
					WHERE lpkmk_z = :_lpkmk_z AND rok_kal = :_rok_kal AND id_kr_rejestry_zamowien =:_id_kr_rejestry_zamowien AND id <> :_id
				";

				SqlSetCommand(s1);
				SqlAddParameter("_id", T[0]);
				SqlAddParameter("_id_kr_rejestry_zamowien", T[1]);
				SqlAddParameter("_lpkmk_z", T[2]);
				SqlAddParameter("_rok_kal", T[3]);
				SqlOpenQuery(0, null);
                TLporz = (object[])ReadSelect(0);
                SaveField("lporz", TLporz[0], "id_kontr_perso", TLporz[1], "data_zamowienia", TLporz[2], "transport", TLporz[3], "data_realizacji", TLporz[4]);
           }
	}

}
}
}
