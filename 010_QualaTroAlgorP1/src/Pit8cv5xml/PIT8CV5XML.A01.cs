/*
 * Writes a declaration header and, for a correction, gets a reason from the user and passes it to
 * DeklZalOrdZu; lp and lp_p persist across calls, so the question is asked once.
 */
#pragma warning disable 1591

namespace QualaTro.Algor.P1.Pit8cv5xml
{
    using QualaTro.Algor;
    
    
    public partial class PIT8CV5XML : AlgorBase
    {
        
        public void A01()
        {
            if (t["korekta"] == 0)
            {
                this.DeklNaglowek(1, _rok, t["kod_us"]);
                this.kortresc = "";
                return;
            }
            this.DeklNaglowek(2, _rok, t["kod_us"]);
            if (this.lp == 0)
            {
                this.pyt = 0;
                if (this.lp_p == 0)
                {
                    this.pyt = this.ShowM("Czy treść korekty będzie stała ?", "Pit 8C", 4, 1);
                }
                // Only a reply of 6 raises lp above 0, so later calls skip prompting and reuse
                // kortresc; otherwise lp stays 0 and every call asks for the reason again.
                if (this.pyt == 6)
                {
                    this.kortresc = this.MyInputBox("TextBox", "Podaj powód korekty", "", "");
                    this.lp = this.lp + 1;
                }
                else
                {
                    this.kortresc = this.MyInputBox("TextBox", "Podaj powód korekty", "", "");
                    this.lp = 0;
                }
                this.lp_p = 1;
            }
            this.DeklZalOrdZu(this.kortresc);
        }
    }
}
