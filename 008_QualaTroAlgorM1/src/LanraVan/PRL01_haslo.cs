/*
 * Reads the login and haslo values, replaces both with the parts of a haslo containing "$", stores
 * them under PRL01, then runs BPRL01L when neither is empty.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRL01_haslo : AlgorBase
    {
        public void A03()
        {
            p1 = GetValueC("login");
            p2 = GetValueC("haslo");
            if (Contains(p2, "$"))
            {
                Pola = SplitToTabl(p2, "$");
                SetValue("PRL01", "login", Pola[0]);
                SetValue("PRL01", "haslo", Pola[1]);
                // Both p1 and p2 take the split values.
                p1 = Pola[0];
                p2 = Pola[1];
            }
            // If either value is empty, RunAlgor is not called and nothing further happens.
            if (p1 != "" && p2 != "")
            {
                RunAlgor("BPRL01L", 0);
            }
        }
        
    }
    
}
