/*
 * Looks up the mg_slin row for a non-empty id_mg_slin field and copies its nazwa and id_mg_jmiar
 * into fields.
 */
namespace QualaTro.Algor.M1.LanraVan {
	using QualaTro.Algor.Core;

	public class PRR02SPECC_id_mg_slin : AlgorBase {

		public void A03() {
			TGr = (object[])ReadField("id_mg_slin");
			if (!IsEmpty(TGr[0])) {
				SqlSetCommand(" SELECT nazwa, id_mg_jmiar FROM mg_slin WHERE id = :id_s ", 0);
				SqlAddParameterT<long>("id_s", TGr[0]);
				SqlOpenQuery(0, null);
				TS = (object[])ReadSelect(0);
				// TS positions follow the SELECT column order.
				SaveField("nazwa", TS[0], "id_mg_jmiar", TS[1]);
			}
		}

	}

}
