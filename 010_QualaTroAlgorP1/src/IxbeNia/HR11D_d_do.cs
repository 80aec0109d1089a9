/*
 * Flags the pair as invalid, with a warning, when the second field read precedes the first.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR11D_d_do : AlgorBase
    {
        public void A02()
        {
            DN = (object[])ReadField("d_od", "d_do");
            // If either field is empty, the check is skipped and result is left unchanged.
            if (IsEmpty(DN[1]) || IsEmpty(DN[0])) return;
            if (DN[1] < DN[0])
            {
                ShowM("'Data do' nie może być wcześniejsza od 'Data od'", "Komunikat", 0, 3); result = false;
            }
        }
    }
}
