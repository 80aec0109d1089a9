/*
 * Opens the folder controller when A00 runs.
 */
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.NorvoMex
{
    public class MS01_FOLDER : AlgorBase
    {
        public void A00()
        {
            GetFolderController().Open();
        }
    }
}
