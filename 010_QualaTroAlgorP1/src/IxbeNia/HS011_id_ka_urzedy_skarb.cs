

/*
 * Copies the name, postal code, town and address of the record referenced by id_ka_urzedy_skarb
 * into the _us fields. A01 keeps the current id in TT1, and A03 rereads it into TT2, so A01 must
 * run first.
 */
#pragma warning disable 109
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HS011_id_ka_urzedy_skarb : AlgorBase
    {
        public void A01()
        {
T10:        TT1 = (object[]) ReadField("id_ka_urzedy_skarb"); // id_ka_urzedy_skarb 
        }

        public void A03()
        {
T10:        TT2 = (object[]) ReadField("id_ka_urzedy_skarb"); // id_ka_urzedy_skarb 
        if (!IsEmpty(TT2[0]))
          {
            // The query runs only when the id is non-empty and differs from the one A01 captured.
            if (!Equals(TT1[0], TT2[0]))
             {
T20:            SqlSetCommand(" SELECT nazwa1, nazwa2, kodpoczt, miejscowosc, adres FROM ka_urzedy_skarb WHERE id=:_id ");
                SqlAddParameterT<long>("_id", TT2[0]);
                SqlOpenQuery();
                TS = (object[]) ReadSelect();
        // If no row matches, the _us fields keep their previous values.
        if( IsSelect )
                {
T30:                SaveField("nazw1_us", TS[0], "nazw2_us", TS[1], "kodpoczt_us", TS[2], "miejsc_us", TS[3],
                    "adres_us", TS[4]);
                }
            }
          }
        }
    }
}
