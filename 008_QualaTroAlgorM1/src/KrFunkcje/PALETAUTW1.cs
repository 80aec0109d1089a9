/*
 * A01 runs the pallet create routine, then refreshes the grid, counters and picture box of the
 * master spec panel.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PALETAUTW1 : AlgorBase
    {
        public void A01()
        {
            KratyPaletyUtw1();
            panel = MasterPanelName();
            // Under the PRR06SPEC master, its PRR06 grid is refreshed first so the counters and
            // picture reflect the new pallet.
            if (panel == "PRR06SPEC")
            {
                GridRefresh("PRR06");
                RefreshCounters("PRR06SPEC");
                RefreshPictureBox("PRR06SPEC");
            }
            // The PRR06KSPEC master follows the same order with its own PRR06K grid.
            if (panel == "PRR06KSPEC")
            {
                GridRefresh("PRR06K");
                RefreshCounters("PRR06KSPEC");
                RefreshPictureBox("PRR06KSPEC");
            }
        }
    }
}
