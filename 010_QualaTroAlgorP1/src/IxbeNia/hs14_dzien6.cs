/*
 * Checks field dzien6 the same way: result stays true only when the Slownik2 lookup of its first
 * value equals that value as an integer; otherwise a warning is shown.
 */
using System.Net.Mail;
using QualaTro.Algor;
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HS14_dzien6 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("dzien6");
            s = DTVRead("Slownik2", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]);
            if (!result)
                ShowM("Brak kodu kalendarza!! - Popraw", "Komunikat", 0, 2);           
        }        
    }
}
