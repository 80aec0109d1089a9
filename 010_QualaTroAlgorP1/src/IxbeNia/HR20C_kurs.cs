/*
 * A changed kurs deletes the delegacje_roz rows for the record's id and clears the settlement
 * fields, leaving kurs itself unchanged.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR20C_kurs : AlgorBase
    {
        public void A03()
        {
            T = ReadField("kurs", "id");
            K = ReadFieldOld("kurs");
            if (Equals(T[0], K[0]))
            {
                return;
            }
            SqlSetCommand(" DELETE FROM delegacje_roz WHERE id_delegacje=:_id_delegacje; ");
            // T[1] holds id, the second name passed to ReadField.
            SqlAddParameterT<long>("_id_delegacje", T[1]);
            SqlOpenDml();
            SaveField("rozliczona", false, "kwota_pln", 0.00, "data_rozliczenia", NULL);
        }           // EndA03
    }               // EndClass

}                   // EndNamespace
