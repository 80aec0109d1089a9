/*
 * Derives a whole-number percentage for "rabat_procent" from two "rabat_kwota" values; A01 must
 * run before A03, which compares against the TT1 it stores.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01P_rabat_kwota : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("rabat_kwota");
        }

        public void A03()
        {
            TT2 = ReadField("rabat_kwota", "wart2");
            // Recalculates only when the first elements differ.
            if (!Equals(TT1[0], TT2[0]))
            {
                T = ReadField2("rabat_kwota", "wart2");
                if (T[0] > 0 && T[1] > 0)
                {
                    // For T[0]=80, T[1]=100: (100-80)/100*100 = 20; zero or negative results save
                    // NULL.
                    w = Round((T[1] - T[0]) / T[1] * 100m, 0);
                    if (w > 0) SaveField("rabat_procent", w);
                    else SaveField("rabat_procent", NULL);
                }
                else SaveField("rabat_procent", NULL);
            }
        }

    }
}
