/*
 * Both public methods of this AlgorBase subclass only invoke RefreshCounters and do no other work.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KK01R: AlgorBase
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
