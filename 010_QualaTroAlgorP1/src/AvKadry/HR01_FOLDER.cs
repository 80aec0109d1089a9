
namespace QualaTro.Algor.P1.AvKadry
{
    /// <summary>
    /// Workflow step class; A00 is its only step, opening the folder view.
    /// </summary>
    public class HR01_FOLDER : AlgorBase
    {
        /// <summary>
        /// פתיחת ט ייקט מתיקיות
        /// </summary>
        public void A00()
        {
            // Opens the folder controller's view; no folder is selected here.
            GetFolderController().Open();
        }
    }
}
