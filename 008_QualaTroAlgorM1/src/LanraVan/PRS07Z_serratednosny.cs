/*
 * Only for a new record with a non-empty id_mg_slin_nosny and rodzaj KW or SW, this fills
 * id_mg_slin_laczacy with the first value returned by the database function
 * kraty.podpowiedz_laczacy.
 */
using System.Security.Cryptography;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan {
    public class PRS07Z_serratednosny : QualaTro.Algor.AlgorBase
        {
        public void A03() {
            r = IsNewRecord();
            if (r) {
                T = ReadField("id_mg_slin_nosny", "oczkoy", "serratednosny", "dlugl", "rodzaj");
                // Coalescing rodzaj to an empty string lets the KW/SW test below reject a missing
                // type.
                T[4] = Coalesce(T[4], "");

                if (!IsEmpty(T[0]) && (T[4] == "KW" || T[4] == "SW")) {
                    // The fourth argument is always null and the last always false; the others are
                    // the fields read above, in order.
                    SqlSetCommand(" SELECT kraty.podpowiedz_laczacy(:id_nosny, :oczkoy, null, :serrn, :dlugl, false)");

                    SqlAddParameter("id_nosny", T[0]);
                    SqlAddParameterT<decimal>("oczkoy", T[1]);
                    SqlAddParameterT<bool>("serrn", T[2]);
                    SqlAddParameterT<decimal>("dlugl", T[3]);
                    SqlOpenQuery();
                    TLaczacy = ReadSelect();
                    SaveField("id_mg_slin_laczacy", TLaczacy[0]);
                    }
                }
            }
        }
    }
