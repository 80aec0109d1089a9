/*
 * Prepares the report before it runs: it defaults the interest and description flags, picks the
 * page scale, zeroes every counter and running total, runs algorithm step 90, sets the interest
 * columns' visibility, clears t2, emits header 91, and sorts table "t".
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozPln {
	public partial class RNALKONTO : ReportBase {
		private dynamic N_og_f;
		private dynamic N_og_o;
		private dynamic N_og_z;
		private dynamic N_ra_f;
		private dynamic N_ra_o;
		private dynamic N_ra_z;
		private dynamic N_sko_f;
		private dynamic N_sko_z;
		private dynamic N_skw_f;
		private dynamic N_skw_z;
		private dynamic Z_og_f;
		private dynamic Z_og_o;
		private dynamic Z_og_z;
		private dynamic Z_ra_f;
		private dynamic Z_ra_o;
		private dynamic Z_ra_z;
		private dynamic Z_sko_f;
		private dynamic Z_sko_z;
		private dynamic Z_skw_f;
		private dynamic Z_skw_z;
		public void A00() {
			base.druk_dl_opis = true;
			base.druk_dl_opis = this.IsEmpty(base.druk_dl_opis) ? false : base.druk_dl_opis;
			// An empty odset counts as false, and the scale and interest columns below both follow
			// it.
			base.odset = this.IsEmpty(base.odset) ? false : base.odset;
			if (base.odset) {
				this.Skala(100, 87);
			} else {
				this.Skala(100, 100);
			}
			base.selekcja = true;
			base.b_odset = true;
			// An empty zl_ak defaults to "A", so c_za becomes "Akwiz."; only "Z" gives "Zlec.".
			base.zl_ak = this.IsEmpty(base.zl_ak) ? "A" : base.zl_ak;
			base.c_za = (base.zl_ak == "Z") ? "Zlec." : "Akwiz.";
			base.colp = true;
			base.p_1 = "p01";
			base.fl_nag = false;
			base.lp_2f = 0;
			base.lp_2z = 0;
			base.lp_2 = 0;
			base.lp_3 = 0;
			base.lp_4 = 0;
			base.kw_f = 0m;
			base.kw_z = 0m;
			base.ko_f = 0m;
			base.ko_z = 0m;
			base.ra_f = 0m;
			base.ra_z = 0m;
			base.og_f = 0m;
			base.og_z = 0m;
			base.skw_f = 0m;
			base.skw_z = 0m;
			base.sko_f = 0m;
			base.sko_z = 0m;
			base.kw_o = 0m;
			base.ko_o = 0m;
			base.ra_o = 0m;
			base.og_o = 0m;
			// These fields are dynamic and seeded with decimal zero, so later arithmetic on
			// them starts from a decimal.
			this.N_ra_f = 0m;
			this.N_ra_z = 0m;
			this.N_og_f = 0m;
			this.N_og_z = 0m;
			this.N_skw_f = 0m;
			this.N_skw_z = 0m;
			this.N_sko_f = 0m;
			this.N_sko_z = 0m;
			this.N_ra_o = 0m;
			this.N_og_o = 0m;
			this.Z_ra_f = 0m;
			this.Z_ra_z = 0m;
			this.Z_og_f = 0m;
			this.Z_og_z = 0m;
			this.Z_skw_f = 0m;
			this.Z_skw_z = 0m;
			this.Z_sko_f = 0m;
			this.Z_sko_z = 0m;
			this.Z_ra_o = 0m;
			this.Z_og_o = 0m;
			base.konto = "";
			// This runs after every total is zeroed, so step 90 starts from cleared state.
			base.RunAlgor(base.raportShort, 90);
			// The last ColumnHide argument follows odset: false when interest is off and true when
			// on, for both the per-row and summed interest columns.
			if (!base.odset) {
				base.ColumnHide("p12", "Dni zwł.", false);
				base.ColumnHide("p13", "Kwota ods.", false);
				base.ColumnHide("P12", "Dni zwł. suma", false);
				base.ColumnHide("P13", "Kwota ods. suma", false);
			} else {
				base.ColumnHide("p12", "Dni zwł.", true);
				base.ColumnHide("p13", "Kwota ods.", true);
				base.ColumnHide("P12", "Dni zwł. suma", true);
				base.ColumnHide("P13", "Kwota ods. suma", true);
			}
			base.t2 = this.SqlZerujT(base.t2);
			base.Header(base.raportShort, 91);
			// TOrder holds the single sort key 21, and "t" is sorted by it together with TKumul.
			base.TOrder = base.Tabl(new object[]
			{
				21
			});
			this.SqlSorti("t", base.TOrder, base.TKumul);
		}
	}
}
