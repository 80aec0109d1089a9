using System.Linq;
//
// Ponizszy if powoduje zmiane numerow dokumentu ( dekretow ) kiedy jest numerowany wedlug numeru zaliczki
// da sie go sprawdzic i poprawic za pomoca zapisu SQL
// select id,id_ks_dekret,id_ks_zaliczka,nr_dowodu, ( select nr_zal from ks_zaliczka where ks_zaliczka.id= id_ks_zaliczka) from ks_dekret where id_ks_zaliczka !=0 and id_ks_dekret=0

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class ZALICZKI_KS : AlgorBase
    {
        /// <summary>
        /// Runs after the advances change and resets the linked ledger entry's document number to
        /// the advance's nr_zal, then refreshes the entries grid.
        /// </summary>
        public void A02()
        {
            il = RecCount();

            if (il>0) {                                             // Je¿eli co siê zmieni³o

                T = ReadField("id_ks_dekret", "id_ks_zaliczka");        // jest w dekretach
                TM = ReadFieldMaster("nr_dowodu");                      // jest w zaliczkach

                // Both ids must be set: T[1] is the advance id used in the lookup, T[0] the entry
                // id that is updated.
                if (!IsEmpty(T[1]))          // To sprawdze czy jest id zaliczki i id dekretu
                {
                    if (!IsEmpty(T[0]))
                    {
                        // The number is read from the database rather than from TM, so the entry
                        // gets the advance's stored nr_zal.
                        SqlSetCommand(" SELECT nr_zal FROM ks_zaliczka WHERE id=:_id ");
                        SqlAddParameter("_id", T[1]);
                        SqlOpenQuery();
                        TN = ReadSelect();
                                    // Znowu popraw nr_zal
                        SqlSetCommand(" UPDATE ks_dekret SET nr_dowodu=:_nr_dowodu WHERE id=:_id ");
                        SqlAddParameter("_nr_dowodu", TN[0]);
                        SqlAddParameter("_id", T[0]);
                        SqlOpenQuery();

                        // Refreshes the grid at the updated entry so the new number shows.
                        GridRefresh("KR01DEK", T[0]);
                    }
                }
            }
        }
    }
}
