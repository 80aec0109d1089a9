/*
 * Closes a group: prints its "Razem" row from the kw_ sums, adds them into the rkw_ running totals
 * and, when zapis is set, writes four of them back to ks_salda.
 */
using System.Collections.Generic;
using QualaTro.Algor;
using pole = System.Collections.Generic.KeyValuePair<string, string>;


namespace QualaTro.Report.F1.FiSaldaEuro {
	public partial class SALDAPOTWWAL : ReportBase {


		public void A12() {
			LineMove(-1, "p03");
			DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
			DruP("p02", "", "", "", "", "Razem", "", 
				kw_nal, kw_zob, kw_ods, kw_nalw, kw_zobw, kw_odsw
				);
			// The rkw_ totals grow on every call, so each group's sums count once per A12 call.
			rkw_nal += kw_nal;
			rkw_zob += kw_zob;
			rkw_ods += kw_ods;
			rkw_nalw += kw_nalw;
			rkw_zobw += kw_zobw;
			rkw_odsw += kw_odsw;
			// Only nal and zob amounts are stored; the ods sums are printed and accumulated but
			// never saved.
			if (zapis) {
				SqlSetCommand("update ks_salda set kwota_nal=:kwota_nal, kwota_zob=:kwota_zob, kwotaw_nal=:kwotaw_nal, kwotaw_zob=:kwotaw_zob "+
                    " where id=:TID ", 0);
				// TID[0] picks the one ks_salda row to update.
				SqlAddParameter("TID", TID[0]);
				SqlAddParameter("kwota_nal", kw_nal);
				SqlAddParameter("kwota_zob", kw_zob);
				SqlAddParameterT<decimal>("kwotaw_nal", kw_nalw);
				SqlAddParameterT<decimal>("kwotaw_zob", kw_zobw);
				SqlOpenDml();
			}
		}
	}
}
