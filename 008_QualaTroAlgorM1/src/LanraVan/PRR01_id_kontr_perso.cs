/*
 * Reacts to a change of the id_kontr_perso field on a record. A01 stores the field's current value
 * in T1, and A03 compares against it, so A01 must run before A03. A03 clears contacts left from
 * the earlier contractor and checks whether the new contractor is blocked. It then fills the
 * invoice fields and copies or offers contacts before handing off to PRR02.
 */
using System.Dynamic;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
	public class PRR01_id_kontr_perso : AlgorBase
	{
		public void A01() // ustaw id_kontr_perso
		{
			T1 = ReadField("id_kontr_perso");
		}

		public void A03() // SprawdzKontrahenta
		{
			r = IsNewRecord();
			T = ReadField("id_kontr_perso","zlepr","id");
			// Only for an existing record whose id_kontr_perso differs from T1 are the contacts
			// tied to this record's id (T[2]) deleted.
			if (!r){
				if (!Equals(T[0], T1[0]))
				{
					SqlSetCommand(" DELETE FROM kraty.kro_os_kontakt WHERE id_kro_zlec=:_id_ofer ");
					SqlAddParameterT<long>("_id_ofer", T[2]);
					SqlOpenDml();
					GridRefresh("PRR01_KONTAKT");
				}
			}

			if (!IsEmpty(T[0])){
				// The lookups below run only when zlepr is "K".
				if (T[1] == "K")
				{
					// Returns the country, then the invoice version, then the block flag, then the
					// short name or NIP. The invoice version comes from lang_znacznik ('RUS' for
					// ROSJA, otherwise ''), or else from this contractor's newest order.
					s1 = @"  select coalesce(kraj,''),coalesce(
            									(Select id as v
            									from lang_znacznik
            									where warix='D'
            									and coalesce(combo_kraty,false)=false
            									and lang=case when kraj='ROSJA' then 'RUS' else '' end),
            									(select wersja_faktury
            										from kraty.kro_zlec
            										where id_kontr_perso=:_id_kontr
            										order by data_zlec desc,id desc limit 1)),coalesce(k.blokada_ksi,false),coalesce(k.skrot,k.nip)
            			 from kontr_perso kp
            			 JOIN kontr k ON kp.id_kontr = k.id
            			 where kp.id = :_id_kontr";
					SqlSetCommand(s1);
					SqlAddParameterT<long>("_id_kontr", T[0]);
					SqlOpenQuery();
					dynamic[] SelectResult = ReadSelect();
					// A blocked contractor clears the field and returns early, so f_id_kontr_perso
					// is not saved and PRR02 never runs.
					if (IsSelect && SelectResult[2]){
						SaveField("id_kontr_perso", NULL);
						ShowM("Kontrahent \n" + SelectResult[3] + "\n jest zablokowany do księgowania", "Komunikat", 0, 2);
						return;
					}
					else
					{
						if (SelectResult[0] == "ROSJA")
							SaveField("sj_swiad_poch","true", "wersja_faktury", SelectResult[1]);
						else
							SaveField("wersja_faktury", SelectResult[1]);
					}

					s2 = "  select count(k_o.id),max(k_o.id) as id_ko\r\n            \t\t\t\t from kontr_os_kontakt  k_o\r\n            \t\t\t\t JOIN kontr k ON k_o.id_kontr = k.id\r\n            \t\t\t\t LEFT JOIN kontr_perso kp on kp.id_kontr=k.id\r\n            \t\t\t\t where kp.id = :_id_kontr";
					SqlSetCommand(s2);
					SqlAddParameterT<long>("_id_kontr", T[0]);
					SqlOpenQuery();
					dynamic[] SelectResult2 = ReadSelect();
					if (IsSelect)
					{
						// On new records only, more than one contact opens a selection panel, and
						// exactly one contact (max id) is copied. Zero contacts does nothing.
						if (SelectResult2[0] > 1 && r)
							ShowPanel("PRR01OS_KR", "");
						else if (SelectResult2[0] == 1 && r)
						{
							SqlSetCommand(" SELECT kraty.przepisz_os_kontakt(:_id_kon::bigint,:_id_ofer::bigint ) ");
							SqlAddParameterT<long>("_id_kon", SelectResult2[1]);
							SqlAddParameterT<long>("_id_ofer", T[2]);
							SqlOpenDml();
							GridRefresh("PRR01_KONTAKT");
						}
					}
				}
			}

			if (!IsEmpty(T[0]))
				SaveField("f_id_kontr_perso",T[0]);
			RunAlgor("PRR02_id_kontr_perso",3);
		}


	}
}
