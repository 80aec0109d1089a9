/*
 * When the quantity field changes, recomputes the fields derived from it. A01 must run first, so
 * that TT1 holds the earlier quantity for A03 to compare against. On a change, A03 rewrites the
 * two values and the converted quantity.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.TorneVex 
{
    public  class PRO01_ilosc: AlgorBase 
    {
        public void A01()
        {
            // Snapshot of the quantity, compared later in A03 to detect a change.
            TT1 = (object[])ReadField("ilosc");
        }
        
        public void A03()
        {
            TT2 = (object[])ReadField("ilosc");
            TT = (object[])ReadField2("ilosc", "cena", "wart0", "pr_marzy", "wart2");
            if (!(Equals(TT1[0], TT2[0])))
            {
                if (!(IsEmpty(TT2[0])))
                {
                    // For example, quantity 3 at price 2.50 gives 7.50; with a percentage of 20,
                    // w2 becomes 7.50 + 1.50 = 9.00.
                    w0 = (Round((TT[0]) * (TT[1]), 2));
                    w2 = w0;
                    if (TT[3] != 0M)
                    {
                        w2 = (Round((w0) + (((w0) * (TT[3])) / (100M)), 2));
                    }
                    SaveField("wart0", w0, "wart2", w2);
                }
                T = (object[])ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");
                // Stays NULL when there is no converter id, no matching row, or a zero factor, so
                // the saved converted quantity is cleared.
                il_prz = NULL;
                if (!(IsEmpty(T[0])))
                {
                    SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
                    SqlAddParameterT<long>("id_p", (T[0]));
                    SqlOpenQuery();
                    TJmP = (object[])ReadSelect(0);
                    if (!(IsSelect))
                    {
                        TJmP = Tabl(0, 0);
                    }
                    else
                    {
                        if ((TJmP[1]) != 0)
                        {
                            il_prz = (Round((T[2]) / (TJmP[1]), 4));
                        }
                    }
                }
                SaveField("ilosc_przel", il_prz);
            }
        }
    }
}
