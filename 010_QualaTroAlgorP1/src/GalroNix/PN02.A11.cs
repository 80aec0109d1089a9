/*
 * Refuses deletion of a locked list: when the first status value is true, it shows a warning and
 * sets result false.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
    public partial class PN02 : AlgorBase
    {
        public void A11()
        {
            T = ReadField("status");
            if ((T[0]))
            {
                ShowM("Lista zablokowana - nie można kasować", "Płace", 0, 2);
                result = false;
            }
        }
    }
}
