/*
 * When d_od holds a value, fills an empty rok and an empty mc from database functions called with
 * that date, and leaves any field that already has a value unchanged.
 */
namespace QualaTro.Algor.P1.IxbeNia {
    public class HR14C_d_od: AlgorBase
    {
        public void A03()
        {
            T = ReadField(new string[] { "d_od", "rok", "mc" });
            // With no date, nothing is derived.
            if (!IsEmpty(T[0]))
            {
                if (IsEmpty(T[1]))
                {
                    SqlSetCommand(" SELECT iksys.kurch_rok(:_d_od::date,:_rok::int2) ");
                    SqlAddParameter("_d_od", T[0]);
                    SqlAddParameterT<long>("_rok", T[1]);
                    SqlOpenQuery();
                    TId = ReadSelect();
                    // The first value of the query's result becomes rok.
                    SaveField("rok", TId[0]);
                }
                if (IsEmpty(T[2]))
                {
                    SqlSetCommand(" SELECT iksys.kurch_mc(:_d_od::date,:_mc::int2) ");
                    SqlAddParameter("_d_od", T[0]);
                    SqlAddParameterT<long>("_mc", T[2]);
                    SqlOpenQuery();
                    TId1 = ReadSelect();
                    // The same applies to mc.
                    SaveField("mc", TId1[0]);
                }
            }
        }
    }
}
