using QualaTro.Algor;

namespace QualaTro.Algor.B1.CvBudzetowanie
{
	// Written from its callers (DR01BS*_id_mg_slin, DR01PRIROLIO_id_mg_slin, DR01ZALVITRO_id_mg_slin):
	// a chosen item fills the line's name, unit and VAT rate from mg_slin, the columns the plan line
	// (ks_plan_b) carries on to ks_meldunki_spec in BDR01BSRM.
	public class DR01BSR_id_mg_slin: AlgorBase
	{
		public void A03()
		{
			T = (object[])ReadField2("id_mg_slin");
			if (IsEmpty(T[0])) return;
			SqlSetCommand("select nazwa, id_mg_jmiar, id_sl_vat from mg_slin where id=:id");
			SqlAddParameter("id", T[0]);
			SqlOpenQuery();
			TSl = (object[])ReadSelect(0);
			if (IsSelect) SaveField("nazwa", TSl[0], "id_mg_jmiar", TSl[1], "id_sl_vat", TSl[2]);
		}
	}
}
