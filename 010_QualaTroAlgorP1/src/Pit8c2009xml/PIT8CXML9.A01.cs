/*
 * Writes a declaration's opening: a plain header when korekta is 0, otherwise a correction header
 * followed by DeklZalOrdZu with the reason in kortresc, which the fields lp and lp_p let later
 * calls reuse.
 */
using System.Windows;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro;
using QualaTro.Algor.P1.Pit8c2009xml;

namespace QualaTro.Algor.P1.Pit8c2009xml
{
    public partial class PIT8CXML9 : AlgorBase
    {
        public void A01()
        {
            if (t["korekta"] == 0)// klasyczna
            {
                DeklNaglowek(1, _rok, t["kod_us"]);
                this.kortresc = "";
            }
            else
            {
                DeklNaglowek(2, _rok, t["kod_us"]);
                if (lp == 0)
                {
                    // The question is asked only while lp_p is 0; afterwards pyt stays 0, so the
                    // else branch prompts on every call.
                    pyt = 0; if (lp_p == 0) { pyt = ShowM("Czy treść korekty będzie stała ?", "Pit 8C", 4, 1); } if (pyt == 6)
                    {
                        kortresc = "";
                        kortresc = MyInputBox("TextBox", "Podaj powód korekty", kortresc, "");
                        if (kortresc == "Cancel" || this.IsEmpty((kortresc))) { return; }
                        // lp above 0 makes later calls skip this block and reuse the stored
                        // kortresc.
                        lp = lp + 1;
                    }
                    else
                    {
                        kortresc = "";
                        kortresc = MyInputBox("TextBox", "Podaj powód korekty", kortresc, "");
                        if (kortresc == "Cancel" || this.IsEmpty((kortresc))) { return; }
                        lp = 0;
                    }
                    // A return on Cancel or empty input leaves lp_p at 0, so the question is asked
                    // again next call.
                    lp_p = 1;
                }

                DeklZalOrdZu(kortresc);
            }
        }
    }
}
