/*
 * Loads the Rpoz and Rpoz_g tables for the current record's id, refreshes counters, then runs A40
 * when Rpoz has rows.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR02NAPSPEC2 : AlgorBase
    {
        public void A03()
        {
            this.Tid = (object[])ReadField("id");
            // Both table loads are keyed by the first element of the id array.
            Tpoz = DTVTabl("Rpoz", ToString(this.Tid[0]));
            Tpoz_g = DTVTabl("Rpoz_g", ToString(this.Tid[0]));
            RefreshCounters("OR02NAPSPEC2");
            if ( TablCount(this.Tpoz) > 0)
            {
                A40();
            }
        }
    }
}
