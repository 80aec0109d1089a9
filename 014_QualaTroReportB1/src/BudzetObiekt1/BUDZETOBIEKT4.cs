/*
 * Declares a report class built on ReportBase, with a long set of dynamic working fields and one
 * method, A90, that loads the company header row. A90 is a three-step query on the same slot: set
 * the SQL text, open the query with a null second argument, then read the result into TFirma.
 * Values in the dynamic fields are checked only at run time, so type errors in any sums built from
 * them show up when the report runs.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
	public partial class BUDZETOBIEKT4 : QualaTro.Algor.ReportBase
	{
		#region Variables

		/// <summary>
		/// Working values are dynamic, so every sum or share taken from them is resolved at
		/// run time.
		/// </summary>
		dynamic e_1;
		dynamic Wyko_pm;
		dynamic w_mpk;
		dynamic Wyko_bm;
		dynamic Wyko_bm_S;
		dynamic w_sprz;
		dynamic Wyko_rm;
		/// <summary>
		/// The md_, mf_ and pf_ fields, and further down the wd_, wf_, pd_ and pop_ fields, repeat
		/// in parallel sets with the suffixes _k, _m, _o, _p, _r and _s.
		/// </summary>
		dynamic md_k;
		dynamic mf_k;
		dynamic pf_k;
		dynamic md_m;
		dynamic mf_m;
		dynamic pf_m;
		dynamic md_o;
		dynamic mf_o;
		dynamic pf_o;
		dynamic md_p;
		dynamic mf_p;
		dynamic pf_p;
		dynamic md_r;
		dynamic mf_r;
		dynamic pf_r;
		dynamic md_s;
		dynamic mf_s;
		dynamic pf_s;
		dynamic k_1;
		dynamic m_1;
		dynamic o_1;
		dynamic s_1;
		dynamic wd_k;
		dynamic wf_k;
		dynamic pd_k;
		dynamic pop_k;
		dynamic wd_m;
		dynamic wf_m;
		dynamic pd_m;
		dynamic pop_m;
		dynamic wd_o;
		dynamic wf_o;
		dynamic pd_o;
		dynamic pop_o;
		dynamic wd_p;
		dynamic wf_p;
		dynamic pd_p;
		dynamic pop_p;
		dynamic wd_r;
		dynamic wf_r;
		dynamic pd_r;
		dynamic pop_r;
		dynamic wd_s;
		dynamic wf_s;
		dynamic pd_s;
		dynamic pop_s;
		dynamic dzPlan;
		dynamic Plan_pm;
		dynamic Plan_bm;
		dynamic Plan_rm;
		dynamic dzMeld_pm;
		dynamic Meld_pm;
		dynamic Meld_bm;
		dynamic Meld_rm;
		dynamic dzWyko_pm_s;
		dynamic dzMeld_pm_s;
		dynamic dzWyko_pm;
		dynamic dzWyko_bm_s;
		dynamic dzMeld_bm_s;
		dynamic dzWyko_bm;
		dynamic dzWyko_rm_s;
		dynamic dzMeld_rm_s;
		dynamic dzWyko_rm;
		dynamic n_mpk;
		dynamic il_rek1;
		dynamic il_rek2;
		dynamic fiPlan_pm;
		dynamic fiPlan_pm_s;
		dynamic fiPlan_bm;
		dynamic fiPlan_bm_s;
		dynamic fiPlan_rm;
		dynamic fiPlan_rm_s;
		dynamic fiPlan_s;
		dynamic fiPlan;
		dynamic fiMeld_pm;
		dynamic fiMeld_pm_s;
		dynamic fiMeld_bm;
		dynamic fiMeld_bm_s;
		dynamic fiMeld_rm;
		dynamic fiMeld_rm_s;
		dynamic fiWyko_pm;
		dynamic fiWyko_pm_s;
		dynamic fiWyko_bm;
		dynamic fiWyko_bm_s;
		dynamic fiWyko_rm;
		dynamic fiWyko_rm_s;
		dynamic dz_Plan_s;
		dynamic Plan_pm_s;
		dynamic Plan_bm_s;
		dynamic Plan_rm_s;
		dynamic Meld_pm_s;
		dynamic Meld_bm_s;
		dynamic Meld_rm_s;
		dynamic Wyko_pm_s;
		dynamic Wyko_bm_s;
		dynamic Wyko_rm_s;
		dynamic pg;
		dynamic pf;
		dynamic dzMeld_bm;
		dynamic dzMeld_rm;
		dynamic dzPlan_bm;
		dynamic dzPlan_bm_s;
		dynamic dzPlan_pm;
		dynamic dzPlan_pm_s;
		dynamic dzPlan_rm;
		dynamic dzPlan_rm_s;
		dynamic dzPlan_s;
		dynamic PMW;

		#endregion


		/// <summary>
		/// Selects eight columns with no WHERE clause, so how many rows reach TFirma depends on the
		/// view and on ReadSelect.
		/// </summary>
		public void A90()
		{
			// The 0 here is also passed to SqlOpenQuery and ReadSelect, which ties the three calls
			// to one query; keep the order set, open, read.
			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl," +
				"miejsdata,godzmin" +
				" FROM iksys.v_firma ", 0);
			SqlOpenQuery(0, null);
			// The cast to object[] throws InvalidCastException if ReadSelect returns a non-null
			// value of another type.
			TFirma = (object[])ReadSelect(0);
		}
	}
}
