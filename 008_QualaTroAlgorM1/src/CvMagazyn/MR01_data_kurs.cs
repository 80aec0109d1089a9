/*
 * Clears kurs when data_kurs changes, and rejects a filled data_kurs that has no id_ks_waluta.
 */
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01_data_kurs : AlgorBase
    {
        public void A03()
        {
            T = (object[])ReadField("id_ks_waluta", "data_kurs");
            K = ReadFieldOld("id_ks_waluta", "data_kurs");

            // When the second value differs from its old value, kurs is reset to 0.00.
            if (!Equals(T[1], K[1]))
            {
                SaveField("kurs", 0.00);
            }

            // A filled second value with an empty first one is refused: a message is shown and the
            // cursor moves to id_ks_waluta.
            if (!IsEmpty(T[1]))
            {
                if (IsEmpty(T[0]))
                {
                    ShowM("Brak symbolu waluty", "Magazyn", 0, 3);
                    PanelSetCurrentCell("MR01", "id_ks_waluta");
                    result = false;
                }
            }

        }
    }
}
