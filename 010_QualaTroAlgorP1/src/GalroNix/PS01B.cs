using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
    /// <summary>
    /// Ekran z parametrami specyficznymi dla danego podmiotu. Klucz wyliczany na podstawie zakresu
    /// </summary> 
    public class PS01B : QualaTro.Algor.AlgorBase
    {
        public void A10()
        {
            // The period list is reloaded before the grid refresh, so the grid shows the freshly
            // loaded periods.
            ReloadComboData("PS01B1", "prrmm");
            GridRefresh("PS01B1");
        }
        public void A12()
        {
            ReloadComboData("PS01B1", "prrmm");
            GridRefresh("PS01B1");
        }
    }
}
