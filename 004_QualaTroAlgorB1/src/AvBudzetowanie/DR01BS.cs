/*
 * Controls the budget panels DR01BS and DR01B. A01 reads the version from the DR01B panel and uses
 * the pr_deklaracja flags for that version to hide tabs and columns. It then refreshes counters
 * and runs COMBOSUB and MIHIDE. The other methods refresh counters, rerun COMBOSUB or BLOKOBIEKT,
 * or, in A09, copy account data from the chosen object and apply firm-specific rules.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
	public class DR01BS : AlgorBase
	{
		public void A01()
		{
			this.my_modul = "P";
			// Only the first value read, the version, is used in this method.
			this.Wersja_RK = this.ReadFieldPanel("DR01B", "wersja", "rok", "ksiegi");
			this.subGrid = true;
			// The query negates each flag, so true means hide. A column left null counts as false
			// and comes back true, which hides it.
			this.wer = " SELECT not coalesce(show_limity,false),\r\n                            not coalesce(show_robocizna,false),\r\n                            not coalesce(show_materialy,false),\r\n                            not coalesce(show_sprzet,false),\r\n                            not coalesce(show_podwykonawstwo,false),\r\n            \t\t        not coalesce(show_koszty,false),\r\n                            not coalesce(show_sprzedaz,false),\r\n                            not coalesce(show_konto,false),\r\n            \t            not coalesce(show_obiekt,false),\r\n            \t\t        not coalesce(show_kw_plan_zycz,false),\r\n                       \t    not coalesce(show_kw_sprzedaz,false),\r\n            \t\t\t    not coalesce(show_kosztyo,false)\r\n                       FROM pr_deklaracja\r\n                       WHERE wersja=:_wersja\r\n            \t    ";
			this.SqlSetCommand(this.wer); /* Przypisanie do kursora[0] przetworzonego [wer] jako zapytania */
			this.SqlAddParameterT<short>("_wersja", this.Wersja_RK[0]);
			this.SqlOpenQuery(0, null);
			// Tabs follows the SELECT column order: positions 0 to 6 and 11 drive tabs, and 7 to
			// 10 drive columns, so a new or reordered column in the query changes which tab or
			// column each position hides.
			this.Tabs = this.ReadSelect(0); /* Odczytanie pierwszego wiersza ze zbioru wynikowego zapytania */
			// The DR01BS tab itself is always hidden, whatever the flags say.
			this.HideTabs("DR01BS", true);
			this.HideTabs("DR01BSL", this.Tabs[0]);
			this.HideTabs("DR01BSR", this.Tabs[1]);
			this.HideTabs("DR01BSM", this.Tabs[2]);
			this.HideTabs("DR01BSS", this.Tabs[3]);
			this.HideTabs("DR01BSP", this.Tabs[4]);
			this.HideTabs("DR01PRIROLIO", this.Tabs[5]);
			this.HideTabs("DR01ZALVITRO", this.Tabs[6]);
			this.HideTabs("DR01BSO", this.Tabs[11]);
			this.HideColumn("konto", this.Tabs[7]); /* Istotne, schowanie potencjalnej kolumny */
			this.HideColumn("id_sl_obiekt", this.Tabs[8]); /* Istotne, schowanie potencjalnej kolumny */
			this.HideColumn("kw_plan_zycz", this.Tabs[9]); /* Istotne, schowanie potencjalnej kolumny */
			this.HideColumn("kw_plan_sprz0", this.Tabs[10]); /* Istotne, schowanie potencjalnej kolumny */
			this.RefreshCounters("DR01BS");
			this.RunAlgor("COMBOSUB", 0);
			// The version is kept in _wersja, which still holds it after A01 returns.
			this._wersja = this.Wersja_RK[0];
			this.RunAlgor("MIHIDE", 0);
		}

		public void A02()
		{
			this.RefreshCounters("DR01B");
		}

		public void A03()
		{
			this.RefreshCounters("DR01BS");
		}

		public void A05()
		{
			this.RunAlgor("COMBOSUB", 3);
		}

		public void A06()
		{
			// BLOKOBIEKT runs only on panels other than DR01BS, while COMBOSUB with argument 3
			// runs on every panel.
			this.panelName = this.PanelName();
			if ((this.panelName != "DR01BS")) {
				this.RunAlgor("BLOKOBIEKT", 1);
			}
			this.RunAlgor("COMBOSUB", 3);
		}

		public void A09()
		{
			this.panelName = this.PanelName();
			if ((this.panelName != "DR01BS")) {
				this.RunAlgor("BLOKOBIEKT", 1);
			}
			this.TS = this.ReadField("id_sl_obiekt");
			// With no object chosen, nothing is copied and the current konto and sub fields stay
			// as they are.
			if (!this.IsEmpty(this.TS[0])) {
				this.SqlSetCommand(" SELECT konto,sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8 FROM sl_obiekt WHERE id = :ido ", 0);
				this.SqlAddParameter("ido", this.TS[0]);
				this.SqlOpenQuery(0, null);
				this.OB = this.ReadSelect(0); /* Odczytanie pierwszego wiersza ze zbioru wynikowego zapytania */
				// OB[0] to OB[8] map by position onto konto and sub1 to sub8, matching the SELECT
				// column order.
				this.SaveField("konto", this.OB[0], "sub1", this.OB[1], "sub2", this.OB[2], "sub3", this.OB[3], "sub4", this.OB[4], "sub5", this.OB[5], "sub6", this.OB[6], "sub7", this.OB[7], "sub8", this.OB[8]);
			}
			if ((this.IdFirm() == "PEC")) {
				// For PEC an empty object blocks the save: the message is shown and result is set
				// to false.
				if ((this.IsEmpty(this.TS[0]) == true)) {
					this.ShowM("Przed zapisem proszę uzupełnić pole \'Obiekt\'", "Komunikat", 0, 2);
					this.result = false;
				}
			}
			if ((this.IdFirm() == "ODG")) {
				// TR[0] is sub3, TR[1] is sub4 and TR[2] is sub5. sub3 is used as the inspektorat
				// and sub5 as the temat_nr, but sub4 must also be filled before it can be
				// replaced.
				this.TR = this.ReadField("sub3", "sub4", "sub5", "id");
				if (!this.IsEmpty(this.TR[0]) && !this.IsEmpty(this.TR[1]) && !this.IsEmpty(this.TR[2])) {
					this.SqlSetCommand(" Select obiekt_ksiegowy from sl_temat where inspektorat=:_insc and temat_nr=:_tem ", 0);
					this.SqlAddParameter("_insc", this.TR[0]);
					this.SqlAddParameter("_tem", this.TR[2]);
					this.SqlOpenQuery(2, null);
					var PR = this.ReadSelect(2); /* Odczytanie pierwszego wiersza ze zbioru wynikowego zapytania */
					// sub4 is overwritten only when the lookup returns a row, so an unknown topic
					// leaves the entered value.
					if (this.IsSelect) {
						this.SaveField("sub4", PR[0]);
					}
				}
			}
		}

		public void A10()
		{
			this.RefreshCounters("DR01BS");
		}

		public void A11()
		{
			this.RunAlgor("BLOKOBIEKT", 1);
		}

		public void A32()
		{
			// Counters are refreshed before the grid is redrawn.
			this.RefreshCounters("DR01BS");
			this.GridRefresh("DR01BS");
		}
	}
}
