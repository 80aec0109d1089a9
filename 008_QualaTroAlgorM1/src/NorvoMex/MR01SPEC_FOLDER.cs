/*
 * Opens the controller returned by GetFolderController whenever A00 is invoked.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.NorvoMex
{
public class MR01SPEC_FOLDER : AlgorBase
{
    #region Eden calls

    public void A00()
    {
        GetFolderController().Open();
    }

    #endregion
}

} // namespace
