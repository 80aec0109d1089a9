/*
 * Fills the other line fields from the chosen mg_slin row when the id_mg_slin field changes. A01
 * must run first so that TT1 holds the earlier value, which A03 compares with the current one.
 */
using System.Linq;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CyvoDor {
    public class OR01SPEC_id_mg_slin : AlgorBase {
        private object Nazwa;

        public void A01() {
            TT1 = ReadField("id_mg_slin");
        }

        public void A03() {
            TT2 = ReadField("id_mg_slin");
            // When the value is unchanged, nothing is reloaded or recounted.
            if (!Equals(TT1[0], TT2[0])) {
                T = ReadFieldMaster("id_kontr_perso");
                TGr = ReadField2("id_mg_slin");
                // Ids of zero or less skip the lookup, but the counters are still refreshed.
                if (TGr[0] > 0) {
                    SqlSetCommand(" SELECT nazwa, id_mg_jmiar, id_sl_vat,(select cena0 from v_kpr where id_mg_slin=:idd and opera = '1' order by data desc limit 1 ),(select indek_obcy from mg_slin_obcy where id_mg_slin=:idd and id_kontr_perso=:idk limit 1),indek_eto,(select skrot from  kontr k left join kontr_perso kp on kp.id_kontr=k.id  where kp.id=mg_slin.id_kontr_perso) FROM mg_slin WHERE id = :idd ");
                    SqlAddParameter("idd", TGr[0]);
                    SqlAddParameterT<long>("idk", T[0]);
                    SqlOpenQuery();
                    TNaz = ReadSelect();
                    // With a foreign index of X1 and a name of Bolt, the saved name is X1, then a
                    // newline, then Bolt.
                    if (!IsEmpty(TNaz[4]))
                        Nazwa = TNaz[4] + "\n" + TNaz[0];
                    else
                        Nazwa = TNaz[0];
                    SaveField("nazwa", Nazwa, "id_mg_jmiar", TNaz[1], "id_sl_vat", TNaz[2]
                        , "cena0", TNaz[3], "info1", TNaz[5]
                        , "info2", TNaz[6]);
                }
                RefreshCounters("OR01SPEC");
            }
        }
    }
}
