/*
 * Derives a year from the contract date through iksys.kurch_rok, then, only when aneks is empty,
 * asks iksys.ka_umowa_nr for a number from branch, year, kind and current numer, and stores any
 * non-empty result in numer.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR14_id_ka_oddzial : AlgorBase
    {
        public void A03()
        {
            // Indexes follow this field order: T[3] is d_umowy, T[4] is aneks.
            T = ReadField("id_ka_oddzial", "rodzaj_um", "numer", "d_umowy", "aneks");
            SqlSetCommand(" SELECT iksys.kurch_rok(:_d_od::date,null::int2) ");
            SqlAddParameter("_d_od", T[3]);
            SqlOpenQuery();
            R = ReadSelect();
            if (IsEmpty(T[4])) {
                SqlSetCommand(" SELECT iksys.ka_umowa_nr(:_oddzial::int8,:_rok::int2,:rodzaj::varchar,:numerek::int2) ");
                SqlAddParameterT<long>("_oddzial", T[0]);
                SqlAddParameter("_rok", R[0]);
                SqlAddParameter("rodzaj", T[1]);
                SqlAddParameterT<string>("numerek", T[2]);
                SqlOpenQuery();      
                TId = ReadSelect();
                // An empty result leaves the existing numer unchanged.
                if (!IsEmpty(TId[0]))  SaveField("numer", TId[0]);                   
            }
        }
    }
}
