/*
 * Looks up the first value of field dzien5 in Slownik2 and shows a warning when the lookup result,
 * compared as an integer, differs from that value.
 */
using System.Net.Mail;
using QualaTro.Algor;
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HS14_dzien5 : AlgorBase
    {
        public void A02()
        {
            T = ReadField2("dzien5");
            s = DTVRead("Slownik2", ToString(T[0]), 2);
            result = ToInt(s) == ToInt(T[0]);
            if (!result)
                ShowM("Brak kodu kalendarza!! - Popraw", "Komunikat", 0, 2);
        }        
    }
}
