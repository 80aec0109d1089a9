/*
 * Recomputes the "ilosc" field from "ilosc_przel" whenever "id_mg_przeliczniki" changes,
 * multiplying by the "przelicznik" of the selected mg_przeliczniki row. A01 captures the starting
 * value, and A03 compares against it.
 */
using System.Windows.Forms;
using System.Data.Common;
using System.Resources;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01ZZAM2_id_mg_przeliczniki : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("id_mg_przeliczniki");
        }
        public void A03()
        {
            TT2 = ReadField("id_mg_przeliczniki");
            // Recalculation runs only when the value differs from the one A01 stored, so A01 must
            // run before A03.
            if (!Equals(TT1[0], TT2[0]))
            {
                T = ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");
                il_prz = T[1];
                if (!IsEmpty(T[0]))
                {
                    SqlSetCommand("" +
                   " SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ", 0);
                    SqlAddParameterT<long>("id_p", T[0]);
                    SqlOpenQuery(0);
                    TJmP = ReadSelect(0);
                    if (!IsSelect)
                    { TJmP = Tabl(0, 0); }
                    else
                    {
                        // A zero or null factor (coalesced to 0) keeps ilosc_przel unchanged; for
                        // example, 2.5 with a factor of 4 gives 10.
                        if (TJmP[1] != 0)
                        {
                            il_prz = Round((T[1] * TJmP[1]), 4);
                        }
                    }
                }

                // Still saved when the id is empty, in which case ilosc simply takes the
                // ilosc_przel value.
                SaveField("ilosc", il_prz);
            }
        }
    }
}
