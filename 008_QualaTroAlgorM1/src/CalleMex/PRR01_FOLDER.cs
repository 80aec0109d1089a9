/*
 * Its one entry point, A00, calls Open on the controller returned by the inherited
 * GetFolderController.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01_FOLDER : AlgorBase
    {
        public void A00()
        {
            GetFolderController().Open();
        }
    }
}
