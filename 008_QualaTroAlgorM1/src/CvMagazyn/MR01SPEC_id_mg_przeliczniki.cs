/*
 * Recomputes the ilosc field from ilosc_przel when the id_mg_przeliczniki field changes between a
 * call of A01 and a later call of A03, scaling it by the factor read from mg_przeliczniki.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn {
public class MR01SPEC_id_mg_przeliczniki : AlgorBase
{


public void A01()
{
    TT1 = ReadField("id_mg_przeliczniki");
}


public void A03()
{
    TT2 = ReadField("id_mg_przeliczniki");

    if (!Equals(TT1[0], TT2[0]))
    {
        T = ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");

        il_prz = T[1];

        if (!IsEmpty(T[0]))
        {
            SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
            SqlAddParameterT<long>("id_p", T[0]);
            SqlOpenQuery();
            TJmP = ReadSelect();

            if (IsSelect)
            {
                // A zero or null factor keeps the unscaled value; for example, 2.5 with factor 1.2
                // gives 3.0.
                if (TJmP[1] != 0) il_prz = Round(T[1] * TJmP[1], 4);
            }
            else
            {
                TJmP = Tabl(0, 0);
            }
        }

        SaveField("ilosc", il_prz);

    }
}




}

}
