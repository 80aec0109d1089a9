using Eden;
using Eden.Kalendarz;
using Eden.Narzedzia_Menu;
using Eden.Algor;
using Eden.DataManager;
using Eden.Narzedzia_Baza;
using Eden.Narzedzia_Rysunki;
using Eden.Narzedzia_Biuro;

namespace QualaTro.Algor.M1.LantaRex
{
    public class OCR02_FOLDER: AlgorBase
    {
        public void A00()
        {//blok wywoływany folderem
            // The folder opens through the controller, so this block holds no state of its own.
            GetFolderController().Open();
        }
    }
}
