/*
 * When the first field read differs from its ReadFieldOld value, deletes the delegacje_roz rows
 * for the record's id and resets the rate and settlement fields.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR20C_id_ks_waluta : AlgorBase
    {
        public void A03()
        {
            T = ReadField("id_ks_waluta", "data_kurs", "id");
            K = ReadFieldOld("id_ks_waluta", "data_kurs");
            // Only index 0 is compared, so a change to data_kurs alone returns without clearing
            // anything.
            if (Equals(T[0], K[0]))
            {
                return;
            }
            SqlSetCommand(" DELETE FROM delegacje_roz WHERE id_delegacje=:_id_delegacje;");
            SqlAddParameterT<long>("_id_delegacje", T[2]);
            SqlOpenDml();
            SaveField("kurs", 0.00, "nr_tabeli", 0.00);
            SaveField("rozliczona", false, "kwota_pln", 0.00, "data_rozliczenia", NULL);
        }           // EndA03
    }               // EndClass

}                   // EndNamespace
