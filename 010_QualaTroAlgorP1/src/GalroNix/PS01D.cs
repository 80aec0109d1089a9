using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
    /// <summary>
    /// Ekran z parametrami specyficznymi dla danego podmiotu. Klucz wyliczany na podstawie okresu
    /// </summary> 
    public class PS01D : QualaTro.Algor.AlgorBase
    {
        public void A10()
        {
            // The period list is reloaded before the grid refresh, so the grid shows the freshly
            // loaded periods.
            ReloadComboData("PS01D1", "prrmm");
            GridRefresh("PS01D1");
        }
        public void A12()
        {
            ReloadComboData("PS01D1", "prrmm");
            GridRefresh("PS01D1");
        }
    }
}
