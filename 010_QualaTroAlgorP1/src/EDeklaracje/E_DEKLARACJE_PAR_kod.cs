/*
 * Looks up the description for a non-empty kod value through a parameter set function and stores
 * it in the opis field.
 */
using System.Linq;

namespace QualaTro.Algor.P1.EDeklaracje
{
    public class E_DEKLARACJE_PAR_kod : AlgorBase
    {
        public void A03()
        {
            TGr = ReadField("kod");
            // An empty kod skips the query, so opis keeps its previous value.
            if (!IsEmpty(TGr[0]))
            {
                // The x(v, k, o) column list names the function's three text columns so v can be
                // filtered and o selected.
                SqlSetCommand(" select o from iksys.parametry_combo() x( v text, k text, o text) where v=:kod");
                SqlAddParameter("kod", TGr[0]);
                SqlOpenQuery(0);

                R = ReadSelect();
                SaveField("opis", R[0]);
            }
        }
    }
}
