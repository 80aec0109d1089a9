/*
 * Checks the report options and prints a block of staff counts by category. Empty option flags
 * become false, a start date is required, and a day range is derived that stays inside the start
 * month. A column layout is chosen, then selection step 90 and header step 91 run. Three count
 * queries on the start date give the figures for the umysłowych, fizycznych and sezonowych lines
 * and their total. The derived values are kept in shared fields such as dz_start, dz_end, kol_nr
 * and TOrder.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrRcpBz
{
	public partial class RCPBZA:QualaTro.Algor.ReportBase{
		public void
		A00() {
			{
				// Each flag left empty is set to false, so later tests such as the one on
				// druk_karta read a plain boolean.
				this.druk_karta = (this.IsEmpty(this.druk_karta) ? false : this.druk_karta);
				this.wh_nieob = (this.IsEmpty(this.wh_nieob) ? false : this.wh_nieob);
				this.wh_wolne = (this.IsEmpty(this.wh_wolne) ? false : this.wh_wolne);
				this.wh_zm_23 = (this.IsEmpty(this.wh_zm_23) ? false : this.wh_zm_23);
				this.wh_gnadl = (this.IsEmpty(this.wh_gnadl) ? false : this.wh_gnadl);
				this.wh_spozn = (this.IsEmpty(this.wh_spozn) ? false : this.wh_spozn);
				this.wh_deleg = (this.IsEmpty(this.wh_deleg) ? false : this.wh_deleg);
				this.wh_prywat = (this.IsEmpty(this.wh_prywat) ? false : this.wh_prywat);
				this.wh_praca = (this.IsEmpty(this.wh_praca) ? false : this.wh_praca);
				this.wh_b_nieob = (this.IsEmpty(this.wh_b_nieob) ? false : this.wh_b_nieob);
				this.wh_b_wolne = (this.IsEmpty(this.wh_b_wolne) ? false : this.wh_b_wolne);
				this.wh_b_we_wy = (this.IsEmpty(this.wh_b_we_wy) ? false : this.wh_b_we_wy);
				this.wh_b_harm = (this.IsEmpty(this.wh_b_harm) ? false : this.wh_b_harm);
				this.wh_b_rcpnb = (this.IsEmpty(this.wh_b_rcpnb) ? false : this.wh_b_rcpnb);
				this.wh_b_rcpur = (this.IsEmpty(this.wh_b_rcpur) ? false : this.wh_b_rcpur);
				// Without a start date the method shows a message and returns, so none of the
				// derived fields are set.
				if (this.IsEmpty(this.data_start)) {
					this.ShowM("Należy określić w selekcji 'Datę analizy RCP'", "Komunikat", 0, 2);
					return;
				}
				else {
					this.il_dni = this.Coalesce(this.il_dni, 0);
					// A missing, zero or negative day count becomes 1, so the range covers at
					// least the start day.
					this.il_dni = (this.il_dni>0)?this.il_dni:1;
					this.rok_startowy = this.DataTo(this.data_start, ("y"));
					this.mc_startowy = this.DataTo(this.data_start, ("M"));
					var dn_w_miesiacu_2 = this.DaysInMonth(this.rok_startowy, this.mc_startowy);
					this.dz_start = this.DataTo(this.data_start, ("d"));
					// The end day is capped at the month's last day: with a start on the 25th, 10
					// days and a 30-day month, 35 > 30 gives 30; with a start on the 5th and 3
					// days it gives 7.
					this.dz_end = ((this.dz_start + this.il_dni) > dn_w_miesiacu_2) ? (dn_w_miesiacu_2)
						: ((this.dz_start + this.il_dni - 1));
					if (this.druk_karta) {
						this.kol_nr = 4;
						this.kol_op = "_____Karta  Grupa stan.";
					}
					else {
						this.kol_nr = 17;
						this.kol_op = "___Nieobecność";
					}
					this.lp = 0;
					this.id = -1;
					// selekcja is true only while steps 90 and 91 run and is reset right after
					// them.
					this.selekcja = true;
					base.RunAlgor(this.raportShort, 90);
					base.Header(this.raportShort, 91);
					this.selekcja = false;
					this.TOrder = this.Tabl(1);
					this.TKumul = this.Tabl(0);
					this.SqlSorti("t", this.TOrder, this.TKumul);
					// The three queries differ only in the category letter, and each result's
					// first element is the count printed below.
					this.s1 = (" select count(1) from kadry.stan_ztrudnienia( :data_start::date, ' a_kategoria '::text ) x( kategoria text ) where kategoria='U' ");
					this.SqlSetCommand(this.s1);
					this.SqlAddParameter("data_start", this.data_start);
					this.SqlOpenQuery();
					this.TU = (object[])this.ReadSelect();
					this.s1 = (" select count(1) from kadry.stan_ztrudnienia( :data_start::date, ' a_kategoria '::text ) x( kategoria text ) where kategoria='F' ");
					this.SqlSetCommand(this.s1);
					this.SqlAddParameter("data_start", this.data_start);
					this.SqlOpenQuery();
					this.TF = (object[])this.ReadSelect();
					this.s1 = (" select count(1) from kadry.stan_ztrudnienia( :data_start::date, ' a_kategoria '::text ) x( kategoria text ) where kategoria='S' ");
					this.SqlSetCommand(this.s1);
					this.SqlAddParameter("data_start", this.data_start);
					this.SqlOpenQuery();
					this.TS = (object[])this.ReadSelect();
					this.LineMin(7, ("w01"));
					this.DruP(("w01"));
					DruP("w01", ("Stan zatrudnienia"));
					this.DruP("w01", ("")
						, ("Pracowników umysłowych")
						, (this.TU)[(0)]
						);
					this.DruP("w01", ("")
						, ("Pracowników fizycznych")
						, (this.TF)[(0)]
						);
					this.DruP("w01", ("")
						, ("Pracowników sezonowych")
						, (this.TS)[(0)]
						);
					this.DruP(("w01"));
					this.DruP("w01", ("")
						, ("Razem")
						, (this.TU)[(0)] + (this.TF)[(0)] + (this.TS)[(0)]
						);
				}
			}
		}
	}
}
