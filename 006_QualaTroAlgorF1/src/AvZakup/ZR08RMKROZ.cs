/*
 * Refreshes the grid named ZR08RMKROZ, then the counters under that name.
 */
namespace QualaTro.Algor.F1.AvZakup
{
    public class ZR08RMKROZ : AlgorBase
    {
        public void A01()
        {
            this.GridRefresh("ZR08RMKROZ");
            this.RefreshCounters("ZR08RMKROZ");
        }
        
    }
}
