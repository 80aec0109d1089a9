/*
 * Each of the three handlers A01, A03 and A13 does the same single thing: it refreshes the
 * counters.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.P1.AvKadry{
    public class HR11L : AlgorBase {
        public void A01()
        {
            RefreshCounters();
        }
    
        public void A03()
        {
            RefreshCounters();
        }

        public void A13()
        {
            RefreshCounters();
        }
    }
}
