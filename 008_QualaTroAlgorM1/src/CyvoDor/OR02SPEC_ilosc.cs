/*
 * Keeps "ilosc_przel" in step with "ilosc". A01 snapshots the quantity into TT1 and must run
 * before A03, which reads it. A03 recomputes only when the quantity has changed, dividing it by
 * the factor of the linked conversion row.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02SPEC_ilosc : AlgorBase
    {
        public void A01()
        {

            TT1 = ReadField(new string[] {"ilosc" });


        }
        public void A03()
        {
            TT2 = ReadField(new string[] {"ilosc" });
            // An unchanged quantity leaves ilosc_przel untouched.
            if (!Equals(TT1[0], TT2[0]))
            {
                T = ReadField2("id_mg_przeliczniki", "ilosc_przel", "ilosc" );
                T9 = ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc" );
                il_prz = T[2];
                if (!IsEmpty(T9[0]))
                {
	                        SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ", 0);
                        SqlAddParameterT<long>("id_p", T9[0]);
                        SqlOpenQuery(0);
                        TJmP = ReadSelect(0);
                        if (!IsSelect)
                        {
	                        TJmP = Tabl(0,0);
                        }
                        else
                        {
                        if (TJmP[1] != 0)
                        {
                            // Example: a quantity of 10 with a factor of 4 gives 2.5.
                            il_prz = Round(T[2] / TJmP[1], 4);
                        }
                        }
                }
                // With no linked row, no matching record or a zero factor, the unconverted
                // quantity from T[2] is saved.
                SaveField("ilosc_przel", il_prz);
            }
        }
    }
}
