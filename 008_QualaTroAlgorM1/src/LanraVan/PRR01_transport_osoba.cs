/*
 * An empty transport_telefon field is filled from the :OS_TEL view value, and the view is set to
 * NULL on both branches.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01_transport_osoba : AlgorBase
    {
        public void A03()
        {
            T = ReadField("transport_telefon");

            if (IsEmpty(T[0]))
            {
                OS = ReadView(":OS_TEL");
                SaveField("transport_telefon", OS[0]);
                SaveView(":OS_TEL", NULL);
            }
            else
            {
                SaveView(":OS_TEL", NULL);
            }
        }

    }
}
