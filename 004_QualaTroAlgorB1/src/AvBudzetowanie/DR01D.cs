/*
 * Drives the DR01D screen: on load (A00) and on activation (A13) it reads the year and version
 * from the toolbar, passes them through Tabl, and asks pr_deklaracja which tabs and grid columns
 * to hide for that version. It then refreshes the grid and labels and fills the object combo from
 * sl_obiekt. The open_panel_dr01d flag links the two: A00 sets it while loading, and A13 skips its
 * work and only clears the flag when it finds it set. A04, A06 and A11 refuse adding, editing and
 * deleting rows unless the table selector is "K". SmallintLiteral turns toolbar values into the
 * numbers spliced into the combo SQL.
 */
using System;
using System.Globalization;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    /// <summary>
    /// Prognoza roczna C
    /// </summary>
    public class DR01D : AlgorBase
    {
        /// <summary>
        /// ONLOAD+ I=1
        /// </summary>
        public void A00()
        {
            // Marks the load as in progress. A13 does nothing but reset this flag while it is
            // true, so the reload below is not run twice.
            this.open_panel_dr01d = true;
            this._rok = this.GetToolStripValue("DR01D", "DR01D_rok");
            this._mc = this.mc;
            this.SqlSetCommand("select :_rok::smallint");
            this.SqlAddParameterT<short>("_rok", this._rok);
            this.SqlAddParameterT<short>("_mc", this._mc);
            // Slot 14 is opened here and read back on the next line. The flags query below uses
            // slot 0, so the two result sets stay separate.
            this.SqlOpenQuery(14);
            this.RK = (object[])this.ReadSelect(14);
            this.my_modul = "P";
            this.Wersja_RK = this.Tabl(this.GetToolStripValue("DR01D", "DR01D_wersja"), this.RK[0], 0);
            this.sel_obie = "";
            // An empty first version element means no version was resolved. The method then fills
            // the combo with every object of the year, filtered by year only, and returns early,
            // leaving open_panel_dr01d true.
            if (this.Wersja_RK[0] == "")
            {
                // The year is passed through SmallintLiteral. A non-numeric value becomes
                // "rok=null", which matches no row in SQL, so the combo ends up empty instead of
                // the query failing.
                this.sel_obie = ("select id as v,pozycja||' - '||coalesce(nazwa,'') as k from sl_obiekt where rok=" + SmallintLiteral(this.GetToolStripValue("DR01D", "DR01D_rok"))) + " order by rok,wersja,lpad(pozycja::text,4,'0')";
                this.GridSetComboSelect("id_sl_obiekt", this.sel_obie);
                this.GridSetColClass("id_sl_obiekt", "ComboBox");
                return;
            }
            this.subGrid = true;
            this.RunAlgor("COMBOSUB");
            // Each column is NOT coalesce(flag,false), so a null flag counts as false and yields
            // true. Columns 0-6 and 11 feed HideTabs, and columns 7-10 feed HideColumn, in the
            // order used below.
            this.wer = @" SELECT not coalesce(show_limity,false),
            
                            not coalesce(show_robocizna,false),
                            not coalesce(show_materialy,false),
            	                not coalesce(show_sprzet,false),
                            not coalesce(show_podwykonawstwo,false),
            		            not coalesce(show_koszty,false),
                            not coalesce(show_sprzedaz,false),
            
            	                not coalesce(show_konto,false),
            	  	            not coalesce(show_obiekt,false),
              	                not coalesce(show_kw_plan_zycz,false),
                                not coalesce(show_kw_sprzedaz,false),
            		        	not coalesce(show_kosztyo,false)
            
                       FROM pr_deklaracja
                       WHERE wersja=:_wersja
            	    ";
            this.SqlSetCommand(this.wer);
            this.SqlAddParameterT<short>("_wersja", this.Wersja_RK[0]);
            this.SqlOpenQuery(0);
            // The row is indexed by position, so the indexes below must follow the column order of
            // the SELECT above.
            this.Tabs = (object[])this.ReadSelect(0);
            this.HideTabs("DR01DL", this.Tabs[0]);
            this.HideTabs("DR01DR", this.Tabs[1]);
            this.HideTabs("DR01DM", this.Tabs[2]);
            this.HideTabs("DR01DS", this.Tabs[3]);
            this.HideTabs("DR01DP", this.Tabs[4]);
            this.HideTabs("DR01DK", this.Tabs[5]);
            this.HideTabs("DR01DE", this.Tabs[6]);
            // Index 11 is the last column (show_kosztyo) and drives a tab, not a column, even
            // though columns 7-10 come before it.
            this.HideTabs("DR01DO", this.Tabs[11]);
            this.HideColumn("konto", this.Tabs[7]);
            this.HideColumn("id_sl_obiekt", this.Tabs[8]);
            this.HideColumn("kw_plan_zycz", this.Tabs[9]);
            this.HideColumn("kw_wyk_sprz0", this.Tabs[10]);
            // The grid refresh and the label reloads run only when the CBMCDR01D combo is the
            // current trigger.
            if (this.Combo == "CBMCDR01D")
            {
                this.GridRefresh("DR01D");
                this.DynamicLabelSelect("obl_rp");
                this.DynamicLabelSelect("obl_rw");
                this.DynamicLabelSelect("obl_mp");
                this.DynamicLabelSelect("obl_mw");
                this.DynamicLabelSelect("obl_sp");
                this.DynamicLabelSelect("obl_sw");
                this.DynamicLabelSelect("obl_pp");
                this.DynamicLabelSelect("obl_pw");
                this.DynamicLabelSelect("obl_kp");
                this.DynamicLabelSelect("obl_kw");
                this.DynamicLabelSelect("obl_op");
                this.DynamicLabelSelect("obl_ow");
                this.DynamicLabelSelect("obl_lp");
                this.DynamicLabelSelect("obl_lw");
                this.DynamicLabelSelect("obl2p");
                this.DynamicLabelSelect("obl2w");
                this.DynamicLabelSelect("obl_spdp");
                this.DynamicLabelSelect("obl_spdw");
                this.DynamicLabelSelect("oblsallp");
                this.DynamicLabelSelect("oblsallw");
                this.DynamicLabelSelect("wyn_pa");
                this.DynamicLabelSelect("wyn_wa");
                this.DynamicLabelSelect("wyn_ps");
                this.DynamicLabelSelect("wyn_ws");
                this.DynamicLabelSelect("obl_lim");
            }
            this.RefreshCounters("DR01D");
            // _wersja is assigned only after the flags query and before MIHIDE is run.
            this._wersja = this.Wersja_RK[0];
            this.RunAlgor("MIHIDE");
            this.rr = this.GetToolStripValue("DR01D", "DR01D_rok");
            // wer held the flags SQL text above; it is reused here for the raw toolbar version.
            this.wer = this.GetToolStripValue("DR01D", "DR01D_wersja");
            // Unlike the early-return path, this filter uses both year and version. Either value
            // failing to parse becomes null and empties the combo.
            this.sel_obie = "select id as v,pozycja||' - '||coalesce(nazwa,'') as k from sl_obiekt where rok=" + SmallintLiteral(this.rr) + " and wersja=" + SmallintLiteral(this.wer) + " order by rok,wersja,lpad(pozycja::text,4,'0')";
            this.GridSetComboSelect("id_sl_obiekt", this.sel_obie);
            this.GridSetColClass("id_sl_obiekt", "ComboBox");
            // Clears the flag on the full path, so the next activation runs A13's reload.
            this.open_panel_dr01d = false;
            return;
        }


        /// <summary>
        /// AA02
        /// </summary>
        public void A02()
        {
            // Resets the load flag so that a later A13 call performs its reload.
            this.open_panel_dr01d = false;
        }


        /// <summary>
        /// AAGRIDNEW+ I=04
        /// </summary>
        public void A04()
        {
            this.tab = this.GetToolStripValue("DR01D", "DR01D_tabela");
            // Any selector other than "K" shows a message and sets result to false. With "K",
            // result is left untouched.
            if (this.tab != "K")
            {
                this.ShowM("Tylko w tabeli 'Korekty' można dodawać rekordy", "Komunikat", 0, 2);
                this.result = false;
            }
        }


        /// <summary>
        /// AAGRIDEDIT+ I=06
        /// </summary>
        public void A06()
        {
            this.tab = this.GetToolStripValue("DR01D", "DR01D_tabela");
            // Same check as A04, applied to editing a row.
            if (this.tab != "K")
            {
                this.ShowM("Tylko w tabeli 'Korekty' można poprawiać rekordy", "Komunikat", 0, 2);
                this.result = false;
            }
        }


        /// <summary>
        /// AAGRIDDELETE+ I=11
        /// </summary>
        public void A11()
        {
            this.tab = this.GetToolStripValue("DR01D", "DR01D_tabela");
            // Same check as A04, applied to deleting a row.
            if (this.tab != "K")
            {
                this.ShowM("Tylko w tabeli 'Korekty' można kasować rekordy", "Komunikat", 0, 2);
                this.result = false;
            }
        }


        /// <summary>
        /// ONACTIVATE+ I=13
        /// </summary>
        public void A13()
        {
            // While A00 is still marked in progress, the body is skipped and only the reset at the
            // end runs. The following activation then does the reload.
            if (this.open_panel_dr01d == false)
            {
                this._rok = this.GetToolStripValue("DR01D", "DR01D_rok");
                this._mc = this.mc;
                // int2 is PostgreSQL's alias for smallint, so this matches the query in A00.
                this.SqlSetCommand("select :_rok::int2");
                this.SqlAddParameterT<short>("_rok", this._rok);
                this.SqlAddParameterT<short>("_mc", this._mc);
                this.SqlOpenQuery(14);
                this.RK = (object[])this.ReadSelect(14);
                this.my_modul = "P";
                this.Wersja_RK = this.Tabl(this.GetToolStripValue("DR01D", "DR01D_wersja"), this.RK[0], 0);
                // Unlike A00, an unresolved version leaves the combo untouched and returns. The
                // flag is already false on this path.
                if (this.Wersja_RK[0] == "")
                {
                    return;
                }
                this.subGrid = true;
                this.RunAlgor("COMBOSUB");
                // Same flag query and the same index-to-tab mapping as in A00, so a change to
                // either copy must be repeated in the other.
                this.wer = @" SELECT not coalesce(show_limity,false),
            
                                not coalesce(show_robocizna,false),
                                not coalesce(show_materialy,false),
            	                not coalesce(show_sprzet,false),
                                not coalesce(show_podwykonawstwo,false),
            		            not coalesce(show_koszty,false),
                                not coalesce(show_sprzedaz,false),
            
            	                not coalesce(show_konto,false),
            	  	            not coalesce(show_obiekt,false),
              	                not coalesce(show_kw_plan_zycz,false),
                                not coalesce(show_kw_sprzedaz,false),
            		        	not coalesce(show_kosztyo,false)
            
                       FROM pr_deklaracja
                       WHERE wersja=:_wersja
            	    ";
                this.SqlSetCommand(this.wer);
                this.SqlAddParameterT<short>("_wersja", this.Wersja_RK[0]);
                this.SqlOpenQuery(0);
                this.Tabs = (object[])this.ReadSelect(0);
                this.HideTabs("DR01DL", this.Tabs[0]);
                this.HideTabs("DR01DR", this.Tabs[1]);
                this.HideTabs("DR01DM", this.Tabs[2]);
                this.HideTabs("DR01DS", this.Tabs[3]);
                this.HideTabs("DR01DP", this.Tabs[4]);
                this.HideTabs("DR01DK", this.Tabs[5]);
                this.HideTabs("DR01DE", this.Tabs[6]);
                this.HideTabs("DR01DO", this.Tabs[11]);
                this.HideColumn("konto", this.Tabs[7]);
                this.HideColumn("id_sl_obiekt", this.Tabs[8]);
                this.HideColumn("kw_plan_zycz", this.Tabs[9]);
                this.HideColumn("kw_wyk_sprz0", this.Tabs[10]);
                if (this.Combo == "CBMCDR01D")
                {
                    this.GridRefresh("DR01D");
                    this.DynamicLabelSelect("obl_rp");
                    this.DynamicLabelSelect("obl_rw");
                    this.DynamicLabelSelect("obl_mp");
                    this.DynamicLabelSelect("obl_mw");
                    this.DynamicLabelSelect("obl_sp");
                    this.DynamicLabelSelect("obl_sw");
                    this.DynamicLabelSelect("obl_pp");
                    this.DynamicLabelSelect("obl_pw");
                    this.DynamicLabelSelect("obl_kp");
                    this.DynamicLabelSelect("obl_kw");
                    this.DynamicLabelSelect("obl_op");
                    this.DynamicLabelSelect("obl_ow");
                    this.DynamicLabelSelect("obl_lp");
                    this.DynamicLabelSelect("obl_lw");
                    this.DynamicLabelSelect("obl2p");
                    this.DynamicLabelSelect("obl2w");
                    this.DynamicLabelSelect("obl_spdp");
                    this.DynamicLabelSelect("obl_spdw");
                    this.DynamicLabelSelect("oblsallp");
                    this.DynamicLabelSelect("oblsallw");
                    this.DynamicLabelSelect("wyn_pa");
                    this.DynamicLabelSelect("wyn_wa");
                    this.DynamicLabelSelect("wyn_ps");
                    this.DynamicLabelSelect("wyn_ws");
                    this.DynamicLabelSelect("obl_lim");
                }
                this.RefreshCounters("DR01D");
                this._wersja = this.Wersja_RK[0];
                this.RunAlgor("MIHIDE");
                this.rr = this.GetToolStripValue("DR01D", "DR01D_rok");
                this.wer = this.GetToolStripValue("DR01D", "DR01D_wersja");
                // Rebuilt on every full activation from the current toolbar year and version.
                this.sel_obie = "select id as v,pozycja||' - '||coalesce(nazwa,'') as k from sl_obiekt where rok=" + SmallintLiteral(this.rr) + " and wersja=" + SmallintLiteral(this.wer) + " order by rok,wersja,lpad(pozycja::text,4,'0')";
                this.GridSetComboSelect("id_sl_obiekt", this.sel_obie);
                this.GridSetColClass("id_sl_obiekt", "ComboBox");
            }
            // Runs whether or not the body ran. This is what ends the in-progress state left by
            // A00.
            this.open_panel_dr01d = false;
        }


        /// <summary>
        /// Returns the decimal text of a value that fits a short, or the SQL word null otherwise,
        /// so only digits or "null" reach the concatenated SQL.
        /// </summary>
        private static string SmallintLiteral(object value)
        {
            short parsed;
            // Conversion and parsing use the invariant culture, and the value is trimmed first.
            // For example, " -5 " gives "-5", while "1.5", "40000" (above 32767) or a null value
            // give "null".
            if (value != null && short.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed))
            {
                // Formatting the parsed short, not the input text, drops padding and leading
                // zeros. For example, "007" gives "7".
                return parsed.ToString(CultureInfo.InvariantCulture);
            }
            return "null";
        }
    }
}
