/*
 * An AlgorBase subclass in which A12 and A13 both simply delegate to RefreshCounters.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KK01E: AlgorBase
    {
        public void A12()
        {
            RefreshCounters();
        }
        public void A13()
        {
            RefreshCounters();
        }
    }
}
