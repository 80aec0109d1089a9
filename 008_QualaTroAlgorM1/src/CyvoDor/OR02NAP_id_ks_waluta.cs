/*
 * When the header currency differs from its previous value, zeroes the rate, table number and
 * amount so values tied to the old currency are cleared.
 */
using System.Data.Common;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02NAP_id_ks_waluta : AlgorBase
    {
        public void A02()
        {
            T = ReadField("id_ks_waluta", "data_kurs");
            K = ReadFieldOld("id_ks_waluta", "data_kurs");
            if (!Equals(T[0], K[0])) //jeżeli zmiana waluty w nagłówku
                SaveField("kurs", 0d, "nr_tabeli", 0d, "kwota", 0d);
        }
    }
}
