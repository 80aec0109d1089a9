/*
 * A00 only opens the controller returned by GetFolderController.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MR01_FOLDER : AlgorBase
    {
        public void A00()
        {
            GetFolderController().Open();
        }
    }
}
