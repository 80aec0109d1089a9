/*
 * Exposes A00 as an entry method that only calls the inherited ClearMail.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Administracja
{
    public class CLEARMAIL : AlgorBase
    {
        public void A00()
        {
            this.ClearMail();
        }
    }
}
