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
    public class OCR02SPECO : AlgorBase
    {
        /// <summary>
        /// This is an empty block, so calling it changes nothing.
        /// </summary>
        public void A01()
        {
        }

    }

}
