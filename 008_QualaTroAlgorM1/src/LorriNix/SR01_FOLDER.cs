/*
 * A00 opens the folder controller that the inherited GetFolderController method returns.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.M1.LorriNix
{
    public class SR01_FOLDER : AlgorBase
    {
        public void A00()
        {
            GetFolderController().Open();
        }
    }
}
