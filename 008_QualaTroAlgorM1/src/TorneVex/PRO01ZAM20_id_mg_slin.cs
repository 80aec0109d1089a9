/*
 * Copies details of the chosen mg_slin row into other fields when id_mg_slin changes; A01 stores
 * the earlier value in TT1 for A03 to compare, so A01 must run first.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex {
	public class PRO01ZAM20_id_mg_slin : AlgorBase {

		public void A01() {
			TT1 = ReadField("id_mg_slin");
		}

		public void A03() {
			TT2 = ReadField("id_mg_slin");
			if (!Equals(TT1[0], TT2[0])) {
				TGr = ReadField2("id_mg_slin");
				TG = ReadField("cena_obl");
				// Zero or negative ids skip the lookup and leave every field as it was.
				if (TGr[0] > 0) {
					s1 = @" SELECT 	nazwa,
            					id_mg_jmiar,
            					id_sl_vat,
            					coalesce((select cena0 from v_kpr where id_mg_slin=:idd and opera = '1' order by data desc limit 1),0),
            					indek_eto,
            					(select skrot from kontr_perso kp join kontr  k on k.id=kp.id_kontr where kp.id=mg_slin.id_kontr_perso)
            			FROM mg_slin
            			WHERE id = :idd
            			";
					SqlSetCommand(s1);
					SqlAddParameter("idd",TGr[0]);
					SqlOpenQuery();
					TNaz = ReadSelect();
					// TNaz is indexed by SELECT column order; cena_obl becomes 0 when v_kpr has no
					// matching row.
					SaveField("nazwa",TNaz[0],"id_mg_jmiar",TNaz[1],"id_sl_vat",TNaz[2],"cena_obl",TNaz[3]);
					// Empty values leave the existing catalog and producer fields untouched.
					if (!IsEmpty(TNaz[4])) {
						SaveField("nrkatalog_1",TNaz[4]);
					}
					if (!IsEmpty(TNaz[5])) {
						SaveField("producent_1",TNaz[5]);
					}
				}
			}
		}
	}
}
