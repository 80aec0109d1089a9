using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The M1 module's shipped panels (111_m1_panels.sql) as a user reaches them: logged in, the module
    /// form opened by its modules-form entry MMMODM1, the panel's tab by its menu item MM&lt;panel&gt;, jobs
    /// started by the panel's shipped items.
    /// </summary>
    internal static class M1Shipped
    {
        internal static MyControlPanel Open(string login, string panel, string password = "Mag#2026M1")
        {
            EdenHost.Connect();
            EdenHost.AddUser(login, "Marek Magazyn", password);
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Firma Testowa', 'DEM', 1)");
            // The kinds of the warehouse documents inserted declared on their warehouses (MA02DOK), as MR01's strip lists only those.
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_magazyny, id_mg_dowody) SELECT DISTINCT id_mg_magazyny, id_mg_dowody FROM mg_velsavik v WHERE id_mg_magazyny IS NOT NULL AND id_mg_dowody IS NOT NULL " +
                "AND NOT EXISTS (SELECT 1 FROM mg_dowody_combo c WHERE c.id_mg_magazyny = v.id_mg_magazyny AND c.id_mg_dowody = v.id_mg_dowody)");
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, password), string.Join(" | ", EdenHost.Dialogs));
            var opened = EdenPanels.OpenModuleTab("MMMODM1", "MM" + panel, panel);
            Assert.True(opened != null, string.Join(" | ", EdenHost.Dialogs));
            return opened;
        }

        /// <summary>Opens, for the user logged in, the shipped tab of the panel by its menu item MM&lt;panel&gt; (the dialogs of the definitions' reload cleared).</summary>
        internal static MyControlPanel Tab(string panel)
        {
            var opened = EdenPanels.OpenModuleTab("MMMODM1", "MM" + panel, panel);
            EdenHost.Dialogs.Clear();
            return opened;
        }

        /// <summary>Picks the value in the panel's strip combo as a user does (the dialogs of its script answered).</summary>
        internal static void Pick(MyControlPanel panel, string combo, object value)
        {
            var box = (ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, combo);
            EdenPanels.WithAnswers(() => { box.ComboBox.SelectedValue = value; return true; });
        }

        /// <summary>On MR01, which lists the documents of the warehouse and type picked on its strip, picks the document's.</summary>
        internal static void Listed(MyControlPanel panel, object document)
        {
            if (panel.Name != "MR01")
                return;
            Pick(panel, "MR01_id_mg_magazyny", EdenHost.Scalar("SELECT id_mg_magazyny FROM mg_velsavik WHERE id = :d", "d", document));
            Pick(panel, "MR01_id_mg_dowody", EdenHost.Scalar("SELECT id_mg_dowody FROM mg_velsavik WHERE id = :d", "d", document));
        }

        /// <summary>Starts the panel's item on its row whose id is given (its ids kept as a move to the row keeps them); returns the dialogs' texts.</summary>
        internal static string Run(MyControlPanel panel, object id, string item, params string[] answers)
        {
            Listed(panel, id);
            EdenPanels.SelectRow(panel, "id", id);
            panel.MyForm.RegexSaveAllIdFields(panel);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, item, answers);
            return string.Join(" | ", EdenHost.Dialogs);
        }

        /// <summary>Inserts an own order (status 0) in a register of its own (without unit conversion); returns its id.</summary>
        internal static object Order() => EdenHost.Scalar("WITH r AS (INSERT INTO mg_zam_rejestry (rejestr, mg_jmiar_przel) VALUES ('ZAM', false) RETURNING id) " +
            "INSERT INTO mg_zam_wlasne (status, id_mg_zam_rejestry) SELECT 0, id FROM r RETURNING id");

        /// <summary>Opens the own order's lines (OR01SPEC) below the order on OR01, as its OpenSpec item does.</summary>
        internal static MyControlPanel OrderLines(string login, object order, string password = "Mag#2026M1") => Spec(Open(login, "OR01", password), order, "M1OR01SPEC", "OR01SPEC");

        /// <summary>Opens the detail panel name of the master's row whose id is given by the master's OpenSpec item.</summary>
        internal static MyControlPanel Spec(MyControlPanel master, object id, string item, string name)
        {
            Listed(master, id);
            EdenPanels.SelectRow(master, "id", id);
            EdenPanels.Click(master, item);
            return master.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == name);
        }

        /// <summary>Runs the report the panel's RapGrid item names with the answers of its parameter form, as EdenHost.RunReport does.</summary>
        internal static MyPrinter Report(MyControlPanel panel, string item, Dictionary<string, object> variables, Dictionary<string, object> session = null)
        {
            var rapGrid = (IEdenClickable)EdenPanels.FindItem(panel, item);
            Assert.Equal("RapGrid", rapGrid.ClickFun);
            return EdenHost.RunReport(rapGrid.ClickPar, variables, "M1", session);
        }
    }
}
