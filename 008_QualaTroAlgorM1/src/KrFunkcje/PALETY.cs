/*
 * A00 picks the KratyPaletyInit mode from the master panel name, and A01 calls KratyPaletyOpen.
 */
namespace QualaTro.Algor.M1.KrFunkcje
{
    public class PALETY : AlgorBase
    {
        public void A00()
        {
            this.panel = this.MasterPanelName();
            // Any other panel name skips initialisation entirely.
            if (this.panel == "PRR06KSPEC") this.KratyPaletyInit("K");
            if (this.panel == "PRR06SPEC") this.KratyPaletyInit("O");
        }

        public void A01()
        {
            this.KratyPaletyOpen();
        }
    }
}
