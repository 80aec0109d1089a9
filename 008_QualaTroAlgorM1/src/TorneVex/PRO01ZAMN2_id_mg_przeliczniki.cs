/*
 * Recomputes the ilosc field when id_mg_przeliczniki changes: A01 keeps the field's value in TT1,
 * and A03 compares it with the current value, so A01 must run first.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01ZAMN2_id_mg_przeliczniki : AlgorBase
    {

        /// <summary>
        /// przypisanie
        /// </summary>
        public void A01()
        {
            TT1 = (Object[])ReadField("id_mg_przeliczniki");
        }

        /// <summary>
        /// przypisanie
        /// </summary>
        public void A03()
        {
            TT2 = (Object[])ReadField("id_mg_przeliczniki");
            // Only a change in the first element triggers recalculation; otherwise ilosc is left
            // untouched.
            if (!Equals(TT1[0], TT2[0]))
            {
                T = (Object[])ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");
                il_prz = T[1];
                if (!IsEmpty(T[0]))
                {
                    // A null przelicznik becomes 0, which leaves il_prz at ilosc_przel; for
                    // example ilosc_przel 3 with przelicznik 2.5 gives 7.5.
                    SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
                    SqlAddParameterT<long>("id_p", T[0]);
                    SqlOpenQuery();
                    TJmP = (Object[])ReadSelect();
                    if (!IsSelect) TJmP = Tabl(0, 0);
                    else
                        if (TJmP[1] != 0)
                            il_prz = Round(T[1] * TJmP[1], 4);
                }
                SaveField("ilosc", il_prz);
            }
        }
    }
}
