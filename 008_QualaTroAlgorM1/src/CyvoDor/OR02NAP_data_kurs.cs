/*
 * Compares the header's current exchange-rate date with its previous value and, when it differs,
 * resets the rate and table number to zero.
 */
using System.Data.Common;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02NAP_data_kurs : AlgorBase
    {
        public void A02()
        {
            T = ReadField("id_ks_waluta", "data_kurs");
            K = ReadFieldOld("id_ks_waluta", "data_kurs");
            if (!Equals(T[1], K[1])) //jeżeli zmiana daty kursu w nagłówku
                SaveField("kurs", 0d, "nr_tabeli", 0d);
        }
    }
}
