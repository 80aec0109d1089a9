/*
 * A00 calls Open on the controller from GetFolderController().
 */
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.AvZakup
{
    public class ZS08S_FOLDER : AlgorBase
    {
        public void A00()
        {
            GetFolderController().Open();
        }

    }
}
