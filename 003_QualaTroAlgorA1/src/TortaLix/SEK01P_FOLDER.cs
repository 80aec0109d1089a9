/*
 * A single algorithm step that gets a folder controller from the inherited base and opens it.
 */
namespace QualaTro.Algor.A1.TortaLix
{
    /// <summary> 
    /// A des generierten algors
    /// </summary>
    public class SEK01P_FOLDER : AlgorBase 
    {

        #region === Algorithmus ===================================================================

        public void A00()
        {
            // The controller is fetched anew on each call, and this class keeps no reference to
            // it.
            GetFolderController().Open();
        }

        #endregion Algorithmus
    }
}
