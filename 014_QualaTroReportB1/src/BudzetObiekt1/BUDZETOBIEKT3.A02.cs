using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1 {
	/// <summary>
	/// Klasa odpowiedzialna za raport: BUDZETOBIEKT3
	/// </summary>
    public partial class BUDZETOBIEKT3 : ReportBase
    {
		/// <summary>
		/// Wydruk podsumowania raportu
		/// </summary>
		public void A02() {
			// Totals add pm and bm amounts.
			this.z1 = nob_pm + nob_bm;
			this.z2 = bob_pm + bob_bm;
			if(il > 0 ) {
				DruP("p01", "", "", "", "", nob_bm, bob_bm);
				DruP("p02", dzial, pozyc, "razem", "", z1, z2);
			} else {
				// No records printed, so drop the p01 line and print an empty total.
				LineMove(-1,"p01");
				DruP("p02", "", "", "", "", "", "");
			}
			this.il_rek = 0;
		}
    }
}
