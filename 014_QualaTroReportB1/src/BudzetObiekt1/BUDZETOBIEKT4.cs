using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
	public partial class BUDZETOBIEKT4 : QualaTro.Algor.ReportBase
	{
		#region Variables

		/// <summary>
		/// Working values are untyped objects, so every sum or share taken from them is resolved at
		/// run time.
		/// </summary>
		object e_1;
		object Wyko_pm;
		object w_mpk;
		object Wyko_bm;
		object Wyko_bm_S;
		object w_sprz;
		object Wyko_rm;
		object md_k;
		object mf_k;
		object pf_k;
		object md_m;
		object mf_m;
		object pf_m;
		object md_o;
		object mf_o;
		object pf_o;
		object md_p;
		object mf_p;
		object pf_p;
		object md_r;
		object mf_r;
		object pf_r;
		object md_s;
		object mf_s;
		object pf_s;
		object k_1;
		object m_1;
		object o_1;
		object s_1;
		object wd_k;
		object wf_k;
		object pd_k;
		object pop_k;
		object wd_m;
		object wf_m;
		object pd_m;
		object pop_m;
		object wd_o;
		object wf_o;
		object pd_o;
		object pop_o;
		object wd_p;
		object wf_p;
		object pd_p;
		object pop_p;
		object wd_r;
		object wf_r;
		object pd_r;
		object pop_r;
		object wd_s;
		object wf_s;
		object pd_s;
		object pop_s;
		object dzPlan;
		object Plan_pm;
		object Plan_bm;
		object Plan_rm;
		object dzMeld_pm;
		object Meld_pm;
		object Meld_bm;
		object Meld_rm;
		object dzWyko_pm_s;
		object dzMeld_pm_s;
		object dzWyko_pm;
		object dzWyko_bm_s;
		object dzMeld_bm_s;
		object dzWyko_bm;
		object dzWyko_rm_s;
		object dzMeld_rm_s;
		object dzWyko_rm;
		object n_mpk;
		object il_rek1;
		object il_rek2;
		object fiPlan_pm;
		object fiPlan_pm_s;
		object fiPlan_bm;
		object fiPlan_bm_s;
		object fiPlan_rm;
		object fiPlan_rm_s;
		object fiPlan_s;
		object fiPlan;
		object fiMeld_pm;
		object fiMeld_pm_s;
		object fiMeld_bm;
		object fiMeld_bm_s;
		object fiMeld_rm;
		object fiMeld_rm_s;
		object fiWyko_pm;
		object fiWyko_pm_s;
		object fiWyko_bm;
		object fiWyko_bm_s;
		object fiWyko_rm;
		object fiWyko_rm_s;
		object dz_Plan_s;
		object Plan_pm_s;
		object Plan_bm_s;
		object Plan_rm_s;
		object Meld_pm_s;
		object Meld_bm_s;
		object Meld_rm_s;
		object Wyko_pm_s;
		object Wyko_bm_s;
		object Wyko_rm_s;
		object pg;
		object pf;
		object dzMeld_bm;
		object dzMeld_rm;
		object dzPlan_bm;
		object dzPlan_bm_s;
		object dzPlan_pm;
		object dzPlan_pm_s;
		object dzPlan_rm;
		object dzPlan_rm_s;
		object dzPlan_s;
		object PMW;

		#endregion


		/// <summary>
		/// Loads the company header for the printout into TFirma as one row of eight columns, in
		/// the order named in the SELECT: nazwa1, nazwa2, adres, naznip, www_ik, mmrr_obl,
		/// miejsdata, godzmin.
		/// </summary>
		public void A90()
		{
			// Query slot 0 is shared by SqlSetCommand, SqlOpenQuery and ReadSelect, so the three
			// calls must stay in this order and use the same index.
			SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl," +
				"miejsdata,godzmin" +
				" FROM iksys.v_firma ", 0);
			SqlOpenQuery(0, null);
			// Code that reads TFirma by position depends on the column order above; reordering or
			// adding columns shifts every index.
			TFirma = (object[])ReadSelect(0);
		}
	}
}
