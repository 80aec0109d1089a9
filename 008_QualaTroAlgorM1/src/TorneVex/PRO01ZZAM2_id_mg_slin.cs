/*
 * Fills the current record from the mg_slin row whenever the id_mg_slin field changes. A01 must
 * run first so that A03 has the earlier value in TT1 to compare against.
 */
namespace QualaTro.Algor.M1.TorneVex {
    using System.Data.Common;
    using System.Linq;
    using System.Timers;
    using System.Web;
    using System.Windows.Forms;
    using QualaTro.Algor;

    public class PRO01ZZAM2_id_mg_slin : AlgorBase {
        public void A01() {
            // Snapshot of id_mg_slin taken before editing, compared later in A03.
            TT1 = (object)(((object[])ReadField("id_mg_slin")));
        }
        public void A03() {
            TT2 = (object)(((object[])ReadField("id_mg_slin")));
            // Only element 0 is compared; an unchanged value skips the query entirely.
            if (!Equals(TT1[0], TT2[0])) {
                TGr = (object)(((object[])ReadField2("id_mg_slin")));
                TG = (object)(((object[])ReadField("cena_obl")));
                // A value of zero or less is treated as no selection, so nothing is copied.
                if (TGr[0] > 0) {
                    // The cena0 subquery takes the newest v_kpr row by data with opera '1', and
                    // gives 0 when none exists.
                    s1 = (object)(@" SELECT 	nazwa,
            					id_mg_jmiar,
            					id_sl_vat,
            					coalesce((select cena0 from v_kpr where id_mg_slin=:idd and opera = '1' order by data desc limit 1),0),
            					indek_eto,
            					(select skrot from kontr_perso kp join kontr  k on k.id=kp.id_kontr where kp.id=mg_slin.id_kontr_perso)
            			FROM mg_slin
            			WHERE id = :idd
            			");
                    SqlSetCommand(s1);
                    SqlAddParameter("idd", TGr[0]);
                    SqlOpenQuery(0);
                    TNaz = (object)(((object[])ReadSelect(0)));
                    // TNaz indexes 0–3 follow the SELECT column order.
                    SaveField("nazwa", TNaz[0], "id_mg_jmiar", TNaz[1], "id_sl_vat", TNaz[2], "cena_obl", TNaz[3]);
                    // Empty values leave the existing nrkatalog_1 and producent_1 untouched.
                    if (!IsEmpty(TNaz[4])) {
                        SaveField("nrkatalog_1", TNaz[4]);
                    }
                    if (!IsEmpty(TNaz[5])) {
                        SaveField("producent_1", TNaz[5]);
                    }
                }
            }
        }
    }
}
