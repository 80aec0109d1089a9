
/*
 * Reads a quantity and record id, shows a notice when the quantity is zero, then refreshes the
 * WR01 grid.
 */
namespace QualaTro.Algor.W1.AvWyposazenie
{
    public partial class WR01DOK : AlgorBase
    {
        public void A10()
        {
            T = (object[])ReadField2("ilosc", "id_wp_ewidencja");

            if (T[0] == 0)
            {
                ShowM("Na dokumencie jest ilość 0", "Komunikat", 0, 2);
            }
            
            // The grid refresh runs whether or not the notice was shown.
            GridRefresh(this, "WR01", T[1]);
        }
    }
}
