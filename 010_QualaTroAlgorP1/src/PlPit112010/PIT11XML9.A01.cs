
/*
 * Calls DeklNaglowek with kind 1 when t[90] is zero; otherwise with kind 2, then prompts for a
 * reason and passes it to DeklZalOrdZu.
 */
namespace QualaTro.Algor.P1.PlPit112010
{
    public partial class PIT11XML9 : AlgorBase
    {
        public void A01()
        {
            if (t[90] == 0)
            {             
                DeklNaglowek(1, t[4], t[5], t[94]);
                kortresc = "";
            }
            else
            {
                kortresc = "";
                DeklNaglowek(2, t[4], t[5], t[94]);
                kortresc = MyInputBox("TextBox", "Podaj powód korekty", kortresc, "");
                // A "Cancel" reply returns after DeklNaglowek has already run, so DeklZalOrdZu is
                // skipped.
                if (kortresc == "Cancel") return;
                DeklZalOrdZu(kortresc);
            }          
        }
    }
}
