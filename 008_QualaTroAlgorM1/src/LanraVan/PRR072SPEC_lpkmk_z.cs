/*
 * For a new record with lpkmk_z filled in, numbers it after the other orders sharing its lpkmk_z,
 * year and register, and copies their customer, dates and transport.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR072SPEC_lpkmk_z : AlgorBase
    {
        public void A03()
        {
            r = IsNewRecord();
            if (r)
            {
                // T holds the values in the order requested: id, lpkmk_z, rok_kal, register id.
                T = ReadField("id", "lpkmk_z", "rok_kal", "id_kr_rejestry_zamowien");
                if (!IsEmpty(T[1]))
                {
                    // Excluding the record's own id keeps it from counting itself; coalesce makes
                    // the first order get lporz 1, and positions 1–3 give 4.
                    s1 = @" SELECT 	coalesce(max(lporz),0)+1,
            					   	max(id_kontr_perso),
            						max(data_zamowienia),
            						max(transport),
            						max(data_realizacji)
            				FROM kraty.kro_zamowienia
            				WHERE lpkmk_z = :_lpkmk_z AND rok_kal = :_rok_kal AND id_kr_rejestry_zamowien=:_id_kr_rejestry_zamowien AND id <> :_id
            				";

                    SqlSetCommand(s1);
                    SqlAddParameter("_id", T[0]);
                    SqlAddParameter("_lpkmk_z", T[1]);
                    SqlAddParameter("_rok_kal", T[2]);
                    SqlAddParameter("_id_kr_rejestry_zamowien", T[3]);
                    SqlOpenQuery();
                    TLporz = ReadSelect();
                    // The result columns are read by position, so the select list and this mapping
                    // must stay in the same order.
                    SaveField("lporz", TLporz[0], "id_kontr_perso", TLporz[1], "data_zamowienia", TLporz[2], "transport", TLporz[3], "data_realizacji", TLporz[4]);
                }
            }
        }
    }
}
