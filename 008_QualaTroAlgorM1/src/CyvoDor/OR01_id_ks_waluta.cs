/*
 * Blanks the exchange rate, table number and rate date when the currency differs from its
 * previously stored value.
 */
namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR01_id_ks_waluta : AlgorBase
    {
        public void A02()
        {
            //* kurs, nr_tabeli, data_kurs ustaw puste gdy zmieniono id_ks_waluta
            T = ReadField("id_ks_waluta", "data_kurs");
            K = ReadFieldOld("id_ks_waluta", "data_kurs");
            // Only the currency id is compared; the rate date is read but not checked.
            if (!Equals(T[0], K[0]))
            {
                SaveField("kurs", 0.0, "nr_tabeli", 0.0, "data_kurs", NULL);
            };
        }
    }
}
