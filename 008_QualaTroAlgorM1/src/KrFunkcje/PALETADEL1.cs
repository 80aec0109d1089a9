/*
 * A01 runs the pallet delete routine, then refreshes the counters of whichever spec panel is the
 * master.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PALETADEL1 : AlgorBase
    {
        public void A01()
        {
            KratyPaletyDel1();
            panel = MasterPanelName();
            // Only the two spec panels are handled; any other master panel gets no refresh.
            if (panel == "PRR06SPEC")
            {
                RefreshCounters("PRR06SPEC");
            }
            if (panel == "PRR06KSPEC")
            {
                RefreshCounters("PRR06KSPEC");
            }
        }
    }
}
