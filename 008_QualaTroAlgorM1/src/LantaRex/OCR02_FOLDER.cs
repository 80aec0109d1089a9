
/*
 * A00 is the folder-triggered block and opens the folder controller.
 */
namespace QualaTro.Algor.M1.LantaRex
{
    public class OCR02_FOLDER: AlgorBase
    {
        public void A00()
        {//blok wywoływany folderem
            GetFolderController().Open();
        }
    }
}
