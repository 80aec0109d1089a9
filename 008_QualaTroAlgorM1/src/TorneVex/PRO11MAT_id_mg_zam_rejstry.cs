/*
 * Looks up the register code for the panel's id_mg_zam_rejestry value and sets the two PRO11MAT
 * column groups to opposite visibility flags, depending on whether that code is STA.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.TorneVex {
	public class PRO11MAT_id_mg_zam_rejstry : AlgorBase {

		public void A03() {
			// SQL SELECT----------------
			TRP = ReadFieldPanel("PRO11MAT", "id_mg_zam_rejestry");
			SqlSetCommand(@" SELECT rejestr FROM mg_zam_rejestry WHERE id = :id_r ");
			SqlAddParameterT<long>("id_r", TRP[0]);
			SqlOpenQuery();
			TR = ReadSelect(0);
			// With no matching row, the fallback one-entry table keeps TR[0] readable, and the
			// non-STA branch applies.
			if(!IsSelect) {	// Default 
				TR = Tabl("");
			}
			TName1 = Tabl("nazwa", "id_mg_przeliczniki", "ilosc_przel", "id_mg_jmiar", "ilosc");
			TName2 = Tabl("x_1", "y_1", "z_1", "obrobka_1", "fi_1", "czas_wyk_jm", "czas_wyk_jm2", "obrobka_2", "obrobka_3", "obrobka_4", "obrobka_5", "obrobka_6", "obrobka_7", "obrobka_8", "uwagi");
			if(TR[0] == "STA") {
				HideColumnPanel("PRO11MAT", true, TName1);
				HideColumnPanel("PRO11MAT", false, TName2);
			} else {
				HideColumnPanel("PRO11MAT", false, TName1);
				HideColumnPanel("PRO11MAT", true, TName2);
			}
			// ------------------------------------
		} 
	}
}
