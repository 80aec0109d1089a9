/*
 * Only when transport_nasz's counterpart transport_wlasny is true is warunki_dostawy set to "Ex
 * Works"; otherwise the field stays unchanged.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01_transport_wlasny : AlgorBase
    {
        public void A03()
        {
            T = ReadField2("transport_wlasny");

            if (T[0])
            {
                SaveField("warunki_dostawy", "Ex Works");
            }
        }

    }
}
