/*
 * Recalculates ilosc when the ilosc_przel value read in A03 differs from the one A01 stored in
 * TT1, so A01 must run first.
 */
namespace QualaTro.Algor.M1.CyvoDor
{
    public class OP03GZAM2_ilosc_przel : QualaTro.Algor.AlgorBase
    {
        public void A01()
        {
            TT1 = (object[])ReadField("ilosc_przel");
        }

        public void A03()
        {
            TT2 = (object[])ReadField("ilosc_przel", "opera");
            if (!Equals(TT1[0], TT2[0]))
            {
                T = (object[])ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");
                il_prz = (T[1]);
                // Without a converter id, ilosc is saved as the raw quantity T[1].
                if (!IsEmpty(T[0]))
                {
                    SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ", 0);
                    SqlAddParameterT<long>("id_p", (T[0]));
                    SqlOpenQuery(0, null);
                    TJmP = (object[])ReadSelect(0);
                    // A missing row or zero factor keeps the raw quantity; otherwise, for example,
                    // 3 times 2.5 gives 7.5, rounded to four decimals.
                    if (!IsSelect)
                        TJmP = Tabl(0, 0);
                    else if (TJmP[1] != 0)
                        il_prz = Round((T[1] * (TJmP[1])), 4);
                }

                SaveField("ilosc", il_prz);
            }
        }
    }
}
