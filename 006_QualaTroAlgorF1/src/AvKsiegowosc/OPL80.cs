/*
 * Each handler reads one field into the shared T and checks its first element: A06 shows a message
 * and sets result to false when rok_ksi holds any value, while A09 only shows a message.
 */
using QualaTro.Algor;
using System.Windows;

using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class OPL80 : AlgorBase
    {

        public void A06()
        {

            T = ReadField("rok_ksi");

            if (!IsEmpty(T[0]))
            {
                ShowM("Rekord został zablokowany przez księgowość - Możliwe jest tylko anulowanie poprzez funkcję <Anuluj opłatę>", "Komunikat", 0, 2);
                result = false;
            }



        }


        public void A09()
        {
            T = ReadField("reklamacja");

            // IsEmpty is checked first, so T[0] is used as a bool only when it is set.
            if (!IsEmpty(T[0]) && T[0])
            {
                ShowM("Zaznaczenie parametru <Reklamacja> spowoduje, że informacja będzie zaksięgowana bez względu na kwotę", "Komunikat", 0, 2);
            }

        }

        
    }
}
