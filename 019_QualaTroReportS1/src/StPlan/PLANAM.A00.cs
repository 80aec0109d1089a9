/*
 * Checks that the RRRRMM period parameter has a valid format in the database, then splits it into
 * year and month and runs algorithm 91 with selekcja set. It then sets the header and footer and
 * sorts table t1.
 */
namespace QualaTro.Report.S1.StPlan
{
	using QualaTro.Algor;

	public partial class PLANAM : ReportBase
	{
		public void A00()
		{
			this.rowne = false;
			this.raty = IsEmpty(this.raty) ? false : this.raty;
			this.kumulacja = IsEmpty(this.kumulacja) ? "" : this.kumulacja;
			// The pattern accepts years 2000–2999 and months 01–12, so "202413" fails. Coalescing
			// null to '' makes a missing value fail the check.
			base.SqlSetCommand(" select coalesce(:_prrmm,'') ~ '^2[0-9]{3}(0[1-9]|1[0-2])$' or  coalesce(:_prrmm,'') ~ '^2[0-9]{3}(0[1-9]|1[0-2])$' ", 0);
			this.SqlAddParameterT<string>("_prrmm", this.prrmm);
			base.SqlOpenQuery(0, null);
			this.TN = (object[])base.ReadSelect(0);
			if (!this.TN[0]) {
				base.Show("Błędny format RRRRMM");
				return;
			}
			else {
				// For example, "202403" gives _rok 2024 and _mc 3.
				this._rok = ToInt(Substring(this.prrmm, 0, 4));
				this._mc = ToInt(Substring(this.prrmm, 4, 2));
				base.ColumnHide("p", 7);
				this.A90();
				this.lp = 0;
				// selekcja stays true only while RunAlgor runs.
				this.selekcja = true;
				base.RunAlgor("PLANAM", 91);
				this.selekcja = false;
				base.Header("PLANAM", 91);
				base.Footer("PLANAM", 92);
				this.TOrder = base.Tabl(0);
				SqlSorti("t1", this.TOrder, this.TKumul);
				return;
			}
		}
	}
}
