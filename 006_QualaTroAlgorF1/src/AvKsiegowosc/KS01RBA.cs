/*
 * Refreshes the KS01RBA grid, then its counters.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KS01RBA : AlgorBase
    {
        public void A01()
        {
            GridRefresh("KS01RBA");
            RefreshCounters();
        }
    }
}
