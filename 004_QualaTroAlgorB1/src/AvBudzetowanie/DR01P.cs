/*
 * Sets up the budgeting view for the version picked in the DR01P toolstrip, then shows or hides
 * its tabs and grid columns according to that version's flags in pr_deklaracja. Both methods run
 * the same sequence on fields inherited from AlgorBase: module set to "P", Wersja_RK built,
 * COMBOSUB run, flags queried and applied, MIHIDE run, counters refreshed.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
  using QualaTro.Algor;
  
  public class DR01P : AlgorBase
  {
	public void A00()
	{
		my_modul = "P";


		// Wersja_RK is built from the toolstrip's version and year values; only element 0 is used
		// below, as the short version parameter.
		Wersja_RK = Tabl(GetToolStripValue("DR01P", "DR01P_wersja"), GetToolStripValue("DR01P", "DR01P_rok"), 0);


		// subGrid is set before COMBOSUB runs, so that step sees it as true.
		subGrid = true;
		RunAlgor("COMBOSUB");

		// Wykreślenie wybranych kolumn

		wer = @" SELECT
                              not coalesce(show_limity,false),
                              not coalesce(show_robocizna,false),
                              not coalesce(show_materialy,false),
            	             not coalesce(show_sprzet,false),
                              not coalesce(show_podwykonawstwo,false),
            	             not coalesce(show_koszty,false),
                              not coalesce(show_sprzedaz,false),
            	             not coalesce(show_konto,false),
            	             not coalesce(show_obiekt,false),
            	             not coalesce(show_kw_plan_zycz,false),
                              not coalesce(show_kw_sprzedaz,false)	,
                              not coalesce(show_kosztyo,false)
            
                       FROM pr_deklaracja
                       WHERE wersja=:_wersja
            	    ";
		// Each column is the negated show flag, with null counting as false, so it reads true when
		// the item should be hidden. For example, a null show_sprzet gives coalesce false, then
		// not gives true, so Tabs[3] hides DR01BSS.
		SqlSetCommand(wer);
		SqlAddParameterT<short>("_wersja", Wersja_RK[0]);
		SqlOpenQuery();
		// Tabs indexes follow the SELECT order, so index 11 is show_kosztyo.
		Tabs = ReadSelect();
		HideTabs("DR01BSL", Tabs[0]);
		HideTabs("DR01BSR", Tabs[1]);
		HideTabs("DR01BSM", Tabs[2]);
		HideTabs("DR01BSS", Tabs[3]);
		HideTabs("DR01BSP", Tabs[4]);
		HideTabs("DR01PRIROLIO", Tabs[5]);
		HideTabs("DR01ZALVITRO", Tabs[6]);
		HideTabs("DR01BSO", Tabs[11]);
		// Indexes 7 to 9 hide grid columns rather than whole tabs.
		HideColumn("konto", Tabs[7]);
		HideColumn("id_sl_obiekt", Tabs[8]);
		HideColumn("kw_plan_zycz", Tabs[9]);

		// _wersja is assigned before MIHIDE runs, so the value is in place for that step.
		_wersja = Wersja_RK[0];
		RunAlgor("MIHIDE");
		RefreshCounters("DR01P");
		
	}
	/// <summary>
	/// Repeats A00 step for step, so any change to the query or to the index mapping must be made
	/// in both methods.
	/// </summary>
	public void A13()
	{
		my_modul = "P";
		Wersja_RK = Tabl(GetToolStripValue("DR01P", "DR01P_wersja"), GetToolStripValue("DR01P", "DR01P_rok"), 0);
		subGrid = true;
		RunAlgor("COMBOSUB");
		
		wer = @" SELECT
                              not coalesce(show_limity,false),
                              not coalesce(show_robocizna,false),
                              not coalesce(show_materialy,false),
            	             not coalesce(show_sprzet,false),
                              not coalesce(show_podwykonawstwo,false),
            	             not coalesce(show_koszty,false),
                              not coalesce(show_sprzedaz,false),
            	             not coalesce(show_konto,false),
            	             not coalesce(show_obiekt,false),
            	             not coalesce(show_kw_plan_zycz,false),
                              not coalesce(show_kw_sprzedaz,false)	,
                              not coalesce(show_kosztyo,false)
            
                       FROM pr_deklaracja
                       WHERE wersja=:_wersja
            	    ";
		SqlSetCommand(wer);
		SqlAddParameterT<short>("_wersja", Wersja_RK[0]);
		SqlOpenQuery();
		Tabs = ReadSelect();
		HideTabs("DR01BSL", Tabs[0]);
		HideTabs("DR01BSR", Tabs[1]);
		HideTabs("DR01BSM", Tabs[2]);
		HideTabs("DR01BSS", Tabs[3]);
		HideTabs("DR01BSP", Tabs[4]);
		HideTabs("DR01PRIROLIO", Tabs[5]);
		HideTabs("DR01ZALVITRO", Tabs[6]);
		HideTabs("DR01BSO", Tabs[11]);
		HideColumn("konto", Tabs[7]);
		HideColumn("id_sl_obiekt", Tabs[8]);
		HideColumn("kw_plan_zycz", Tabs[9]);

		_wersja = Wersja_RK[0];
		RunAlgor("MIHIDE");
		RefreshCounters("DR01P");
	}
  }
}
