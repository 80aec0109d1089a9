/*
 * Reads the "id" field, refreshes the SR01 grid with it, then refreshes SR01's counters.
 */
namespace QualaTro.Algor.M1.LorriNix
{
    using QualaTro.Algor;

    public class SR01F11 : AlgorBase
    {
        public void A02()
        {
            this.TI = (object[])this.ReadField(new[] { "id" });
            GridRefresh("SR01", this.TI[0]);
            this.RefreshCounters("SR01");
        }
    }
}
