
/*
 * Copies a ks_faz row, found by the id_ks_faz field, into form fields, taking the contractor
 * shortcut through left joins; an empty id skips everything.
 */
namespace QualaTro.Algor.A1.CvSekretariat
{
	#region class SEK01P_id_ks_faz
	public class SEK01P_id_ks_faz : AlgorBase
	{
		public void A03 ()
		{T=ReadField( new[] {@"id_ks_faz"});
			if(!IsEmpty(T[0])){
			
			s=@"
            			Select zlepr, id_kontr_perso, k.skrot, f.nr_dowodu, f.opis, kod, miejsce, poczta, ulica, id_wojew
            			from ks_faz f
            			left join kontr_perso kp on kp.id=f.id_kontr_perso
            			left join kontr k on k.id=kp.id_kontr
            			where f.id=:idd
            			";
			SqlSetCommand(s);
			SqlAddParameter(@"idd",T[0]);
			SqlOpenQuery(0);
			{
			var r=ReadSelect();
			// Columns are read by position, so this order must match the select list; skrot,
			// nr_dowodu and opis fill adresat, temat and tresc.
			SaveField("zlepr",r[0],"id_kontr_perso",r[1],"adresat",r[2],"temat",r[3],"tresc",r[4]);
			SaveField("kod",r[5],"miejsce",r[6],"poczta",r[7],"ulica",r[8],"id_wojew",r[9]);
			}
		}
	}
#endregion

	}
}
