/*
 * Handles the id_kontr_perso field: A01 reads its values into TT1, and A03 reads them again into
 * TT2 and compares the two. A01 must run before A03, or TT1 holds nothing to compare. A03 clears a
 * contractor blocked for booking and copies a contact person into OC_KONTAKT.
 */
using System.Windows.Forms;


namespace QualaTro.Algor.M1.CvMagazyn
{
public class OCR02_id_kontr_perso : AlgorBase
{
	public void A01()
	{
		TT1 = ReadField( "id_kontr_perso", "id", "zlepr" ); 
	}

	public void A03()
	{
		// r is true for a new record; old contacts are deleted only for an existing record and
		// copied only for a new one.
		r = IsNewRecord(); 
		TT2 = ReadField( "id_kontr_perso", "id", "zlepr" ); 

		//Uzupełnienie id_kontrahenta
		if (!IsEmpty(TT2[0]))
			SaveField( "f_id_kontr_perso", TT2[0] ); 

		if (!r)
		{
			if (!Equals(TT1[0], TT2[0]))
			{
				SqlSetCommand(  " DELETE FROM ocynk.oc_kontakt WHERE id_oc_przyjecie = :_id_oc_przyjecie " );
				SqlAddParameterT<long>(	"_id_oc_przyjecie", TT2[1]  ); 
				SqlOpenDml();
				GridRefresh("OC_KONTAKT");
			}
		}

		//nie pozwala zapisać zablokowanego kontrahenta
		if (!Equals(TT1[0], TT2[0]))
		{
			// The blocking check runs only when TT2[2] is K or null.
			if (!IsEmpty(TT2[0]) && Coalesce(TT2[2], "K") == "K")
			{
				SqlSetCommand(  " SELECT coalesce(k.blokada_ksi,false), coalesce(k.skrot,k.nip) FROM kontr_perso p LEFT JOIN kontr k ON p.id_kontr=k.id WHERE p.id=:_id"); 
				SqlAddParameterT<long>( "_id",		TT2[0]  ); 
				SqlOpenQuery(); 
				TR = ReadSelect();
				if (IsSelect)
				{
					// TR[0] is false when no kontr row joins, thanks to coalesce.
					if (TR[0])
					{
						SaveField( "id_kontr_perso", NULL );
						ShowM( "Kontrahent \n" + TR[1] + "\n jest zablokowany do księgowania" , "Komunikat", 0, 2 ); 
						return;
					}
				}
			}
		}

		//Uzupełnienie adresu kontrahenta
		s2 = @" select count(k_o.id),
                           max(k_o.id) as id_ko
            		from kontr_os_kontakt  k_o
            		JOIN kontr k ON k_o.id_kontr = k.id
            		LEFT JOIN kontr_perso kp on kp.id_kontr = k.id
            		where kp.id = :_id_kontr_perso
                 "; 
		SqlSetCommand( s2 );
		SqlAddParameterT<long>(	"_id_kontr_perso", TT2[0]  ); 
		SqlOpenQuery(); 
		dynamic[] D = ReadSelect();
		if (IsSelect)
		{
			// Both tests reduce to at least one contact and r true; D[1] is the highest contact
			// id, e.g. ids 4 and 9 give 9.
			if ((D[0]>1 && r) || (D[0]==1 && r))
			{
				PanelSave();
				PanelBeginEdit();
				SqlSetCommand(  " SELECT ocynk.przepisz_osoba_kontakt(:_id_kontr_os_kontakt::bigint, null::bigint, :_id_oc_przyjecie::bigint ) " );
				SqlAddParameterT<long>(	"_id_kontr_os_kontakt", D[1]  ); 
				SqlAddParameterT<long>(	"_id_oc_przyjecie", TT2[1]  ); 
				SqlOpenDml();
				GridRefresh("OC_KONTAKT");
			}
		}
	}
}
}
