/*
 * Opens the folder controller, obtained from the base class, when A00 runs.
 */
namespace QualaTro.Algor.M1.AvZamowienia
{
    public class OR01_FOLDER : AlgorBase
    {
        public void A00()
        {
            GetFolderController().Open();
        }
    }
}
