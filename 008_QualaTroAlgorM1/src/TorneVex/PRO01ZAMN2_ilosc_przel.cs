/*
 * Recomputes "ilosc" from "ilosc_przel" and a factor stored in mg_przeliczniki. A03 compares
 * against the value that A01 keeps in TT1, so A01 must run first.
 */
namespace QualaTro.Algor.M1.TorneVex
{
    using System.Windows.Forms;

    /// <summary>
    /// Poprawianie ilosci na podstawie z przeliczników miar 
    /// </summary>
    public class PRO01ZAMN2_ilosc_przel : AlgorBase

    {

        public void A01()
        {
            TT1 = ReadField("ilosc_przel");
        }

        public void A03()
        {
            TT2 = ReadField("ilosc_przel", "opera");

            // Acts only when the first element of the "ilosc_przel" value differs from the one
            // read by A01.
            if (!Equals(TT1[0], TT2[0]))
            {
                T = ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");
                // Fallback: with no factor applied, "ilosc" receives "ilosc_przel" unchanged.
                il_prz = T[1];
                if (!IsEmpty(T[0]))
                {
                    SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
                    SqlAddParameterT<long>("id_p", T[0]);
                    SqlOpenQuery();
                    TJmP = ReadSelect();
                    if (!IsSelect)
                    {
                        TJmP = Tabl(0, 0);
                    }
                    else if (TJmP[1] != 0)
                    {
                        // A null factor becomes 0 through coalesce, and a zero factor keeps the
                        // fallback. For example, 2.5 with factor 0.4 gives 1.0, rounded to four
                        // places.
                        il_prz = Round(T[1] * TJmP[1], 4);
                    }
                }
                SaveField("ilosc", il_prz);
            }

        }


    }
}
