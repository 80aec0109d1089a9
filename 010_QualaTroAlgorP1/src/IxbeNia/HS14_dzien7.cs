/*
 * Checks that the first value of field dzien7 matches its integer lookup in Slownik2, and shows an
 * OK message box when they differ.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HS14_dzien7 : AlgorBase
    {
        public void A02()
        {
            T = (object[]) ReadField2("dzien7");

            s = DTVRead("Slownik2", ToString(T[0]), 2);

            result = ToInt(s) == ToInt(T[0]);

            if (!result)
            {
                ShowM("Brak kodu kalendarza!! - Popraw", "Komunikat", AlgD.Info, AlgB.Ok);

            }


        }
    }
}
