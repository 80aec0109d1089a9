/*
 * A01 reloads the PRR06SPECAN grid, then the counters; A03 reloads the counters alone.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR06CPECAN : AlgorBase
    {
        public void A01()   // refresh 
        {
            GridRefresh("PRR06SPECAN");
            RefreshCounters();
        }

        public void A03()   // refresh 
        {
            RefreshCounters();
        }
    }
}
