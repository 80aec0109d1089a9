/*
 * When an order prefix is entered, fills zlepr and id_kontr_perso from the newest matching package
 * with status 1–3 that is not yet in a shipping specification; a change to id_kontr_perso
 * refreshes the PRR06SPEC counters.
 */
using SQLbpl = QualaTro.Algor;

using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR06SPEC_f_zlec : AlgorBase
    {
        public void A03()
        {
            T = ReadField("f_zlec");
            if (!IsEmpty(T[0]))
            {
                // The user's text is used as a regex anchored with '^', so "12" matches order
                // "12/..." but also "125/...".
                s1 = @"
                     select zlepr,
                            id_kontr_perso
                     from kraty.kr_paczki pa
                     join kraty.kr_zlec zl on zl.id = pa.id_kr_zlec
                     join kraty.kr_rejestry_zlec rz on rz.id = zl.id_kr_rejestry_zlec
                     left join kraty.kr_wysylki_spec ws on ws.id_kr_paczki=pa.id
                     where pa.status>0 and pa.status<4  and ws.id is null and nr_zlec::text||'/'||rejestr||'/'||zl.rok_kal::text~('^'||:zlec)
                     order by zl.rok_kal desc, rz.rejestr, zl.nr_zlec, zl.nr_podzlec, pa.paczkanr
                     limit 1
            	";
                SqlSetCommand(s1);
                SqlAddParameterT<string>("zlec", T[0]);
                SqlOpenQuery();
                K = ReadSelect();
                // With no matching row, both fields keep their values.
                if (IsSelect)
                {
                    SaveField("zlepr", K[0], "id_kontr_perso", K[1]);
                }
            }
        }
    }
	
	public class PRR06SPEC_id_kontr_perso : AlgorBase
    {
		public void A03() 
		{
			RefreshCounters("PRR06SPEC");
		}
	}

}
