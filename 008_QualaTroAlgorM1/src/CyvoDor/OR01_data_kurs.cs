/*
 * Zeroes kurs and nr_tabeli when the current and old readings differ at index 1.
 */
using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR01_data_kurs : AlgorBase
    {
        public void A02()    //zerowanie "kurs"
        {
            T = ReadField("id_ks_waluta", "data_kurs");
            K = ReadFieldOld("id_ks_waluta", "data_kurs");

            // Static Equals treats two nulls as equal, so nothing is reset then.
            if (!Equals(T[1], K[1]))
            {
                SaveField("kurs", (double)0, "nr_tabeli", (double)0);
            }
        }
    }
}
