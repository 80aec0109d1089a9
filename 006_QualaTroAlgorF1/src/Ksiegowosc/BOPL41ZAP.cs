/*
 * Asks the user to confirm, then calls a database function to generate payments for the calendar
 * year and month, refreshes the panel's grid and shows any message the function returns.
 */
namespace QualaTro.Algor.F1.Ksiegowosc {
	
	using QualaTro.Algor.F1;
	using System.Windows.Forms;
	
	public class BOPL41ZAP : AlgorBase {
		
		public void A00() {
			this.pn = PanelName();
			this.r = ToInt(this.rokKal);
			this.m = ToInt(this.mcKal);
			// Only these three panels set zlew, from their own toolbar; on any other panel it
			// keeps its earlier value.
			if (this.pn == "OPL41") {
				this.zlew = GetToolStripValue("OPL41", "OPL41_zlew");
			}
			else {
				if (this.pn == "OPL51B") {
					this.zlew = GetToolStripValue("OPL51B", "OPL51B_zlew");
				}
				else {
					if ((this.pn == "OPL62A")) {
						this.zlew = GetToolStripValue("OPL62A", "OPL62A_zlew");
					}
				}
			}
			this.y = ShowM("Czy wygenerować zapłaty ?", "Komunikat", 4, 1);
			// 6 is the Yes answer.
			if ((this.y == 6)) {
				SqlSetCommand("select public.wpx_oplaty_rejestr_bank_insert(:r::smallint,:m::smallint, :k" +
						"siegi::smallint, (select idoddz from iksys.nf_cnf limit 1 )::character varying," +
						" :zlew::character varying );    ");
				SqlAddParameter("r", this.r);
				SqlAddParameter("m", this.m);
				SqlAddParameter("zlew", this.zlew);
				SqlOpenQuery();
				this.KOM = ((object[])(ReadSelect()));
				if (this.pn == "OPL41") {
					GridRefresh("OPL51");
				}
				else {
					if ((this.pn == "OPL51B")) {
						GridRefresh("OPL51B");
					}
				}
				// An empty first value means nothing to report.
				if (this.KOM[0] != "") {
					ShowM(this.KOM[0], "Komunikat", 0, 0);
				}
			}
		}
	}
}
