/*
 * Reads the current record's offer number, year, offer register, id and sub-offer number, finds
 * one other kro_zlec row with the same offer, and copies its zlepr and id_kontr_perso onto the
 * current record.
 */
using QualaTro.Algor;
using System.Windows.Forms;
namespace QualaTro.Algor.M1.LanraVan {
    public class PRR01_nr_oferty:AlgorBase {
        public void A03() {
            T = (object[])ReadField("nr_oferty"
                , "rok_kal"
                , "id_kr_rejestry_ofert"
                , "id"
                , "nr_podoferty");

            SqlSetCommand(@" SELECT zlepr,id_kontr_perso,id,data_zlec FROM kraty.kro_zlec WHERE rok_kal=:r AND nr_oferty=:nr AND id_kr_rejestry_ofert=:idr /*and nr_podoferty='00' */and id<>:_id limit 1 ");
            SqlAddParameterT<short>("r", T[1]);//r
            SqlAddParameterT<short>("nr", T[0]);//nr
            SqlAddParameterT<long>("idr", T[2]);//idr
            // Excludes the current record so the lookup finds a different order.
            SqlAddParameterT<long>("_id", T[3]);//id
            SqlOpenQuery();
            KON = (object[])ReadSelect();
            if (IsSelect) {
                // A non-empty sub-offer number saves only in the "00" branch, which also stores
                // the found row's id.
                if (!IsEmpty(T[4])) {
                    if (T[4] == "00") {
                        SaveField("zlepr", KON[0], "id_kontr_perso", KON[1], "id_kro_zlec", KON[2]);
                        return;
                    }
                } else {
                    SaveField("zlepr", KON[0], "id_kontr_perso", KON[1]);
                }
            }
        }
    }
}
