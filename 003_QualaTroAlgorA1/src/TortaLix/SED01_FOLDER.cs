using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Algor.A1.TortaLix
{
    /// <summary>
    /// Folder korespondencyjny
    /// </summary>
    public class SED01_FOLDER : AlgorBase
    {
        /// <summary>
        /// "uchwyty"
        /// </summary>
        public void A00()
        {
            // Opens the correspondence folder view through the folder controller as soon as the
            // form handler runs; nothing else is set up here.
            this.GetFolderController().Open();
        }

    }


}
