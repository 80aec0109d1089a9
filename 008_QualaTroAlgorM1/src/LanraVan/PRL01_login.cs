/*
 * Reads the login and haslo values, splitting a "$"-joined login into both fields, and runs
 * BPRL01L once both are non-empty.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan {
    public class PRL01_login : AlgorBase {
        public void A03() {
            p1 = GetValueC("login");
            p2 = GetValueC("haslo");
            if (Contains(p1, "$")) {
                Pola = SplitToTabl(p1, "$");
                SetValue("PRL01", "login", Pola[0]);
                SetValue("PRL01", "haslo", Pola[1]);
                // The locals are updated too, so the check below sees the split parts, such as
                // "ab$cd" becoming "ab" and "cd".
                p1 = Pola[0];
                p2 = Pola[1];
            }
            if (p1 != "" && p2 != "") {
                RunAlgor("BPRL01L", 0);
            }
        }
    }
}
