/*
 * Only when transport_wlasny, read with ReadField2, is true is warunki_dostawy set to DAP;
 * otherwise the field stays unchanged.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01_transport_nasz : AlgorBase
    {
        public void A03()
        {
            T = ReadField2("transport_nasz");

            if (T[0])
            {
                SaveField("warunki_dostawy", "DAP");
            }
        }

    }
}
