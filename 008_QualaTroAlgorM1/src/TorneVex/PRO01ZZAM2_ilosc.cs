/*
 * Recomputes ilosc_przel when ilosc changes: A01 stores the starting ilosc in TT1, and A03, run
 * afterwards, compares against it, divides by the linked converter's factor, and saves the result.
 */
#define CS
#region using

using System; using System.IO; using System.Drawing; using System.Collections; using System.Collections.Generic; using System.Windows.Forms; using System.Data; 

#endregion using

namespace QualaTro.Algor.M1.TorneVex { public class PRO01ZZAM2_ilosc:AlgorBase {
public void A01()
{
{
TT1 = (object[]) ReadField("ilosc");
}
 }
public void A03()
{
#region zaokragla ilosc
{
        TT2 = (object[])ReadField("ilosc");
        // Only the first element is compared, so a different ilosc triggers recomputation.
        if (!Equals(TT1[0], TT2[0]))
        {
            T = (object[])ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");
            il_prz = T[2];
            if (!IsEmpty(T[0]))
            {
                SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
                SqlAddParameterT<Int64>("id_p", T[0]);
                SqlOpenQuery();
                TJmP = (object[])ReadSelect();
                // With no matching converter row, il_prz keeps the raw ilosc, which is still
                // saved.
                if (!IsSelect) TJmP = Tabl(0, 0);
                else
                {
                    // A zero factor skips division; ilosc 10 with factor 3 gives 3.3333.
                    if (TJmP[1] != 0) il_prz = Round(T[2] / TJmP[1], 4);
                }
                SaveField("ilosc_przel", il_prz);
            }
            else
            {
                SaveField("ilosc_przel", NULL);
            }
        }
    }
#endregion zaokragla ilosc
 }
}}
