/*
 * Prints a p04 part, one p01 line per WALR entry, a p02 part from PLNR and a closing p05, setting
 * wn, ma and px before each A10 call.
 */
namespace QualaTro.Report.F1.KsWalutowe2 {
	using QualaTro.Algor;
	public partial class ZOISWAL : ReportBase {
		public void A12() {
			this.DruP("p04", "", "", "", "", "", "", "", "", "", "", "", "");
			this.r = this.DTVCount("WALR");
			// Positions run from 1 through the count, so an empty WALR prints no p01 lines.
			for (int v = 1; v <= this.r; v++) {
				this.KeyV = this.DTVReadKeyV("WALR", v);
				this.t = this.DTVTabl("WALR", this.KeyV);
				this.il_linii = this.DruY("p01", this.t[2], this.t[3], this.t[4], this.t[5], this.t[6], this.t[7], this.t[8], this.t[9], this.t[10], this.t[11], this.t[12]);
				this.wn = this.t[11];
				this.ma = this.t[12];
				this.px = "P01";
				this.A10();
			}

			this.DTVDru("PLNR", "p02", "tp");
			// PLN fields 11 and 12 stand in for the row fields 11 and 12 used in the loop.
			this.wn = this.DTVRead("PLNR", "PLN", 11);
			this.ma = this.DTVRead("PLNR", "PLN", 12);
			this.px = "P02";
			this.A10();
			this.DruP("p05", "", "", "", "", "", "", "", "", "", "", "", "");
			this.kon_rap = "Koniec raportu";
		}
	}
}
