/*
 * Checks two MR01 behaviours against a throwaway warehouse W160. The strip's document-kind combo,
 * after a warehouse is picked, offers only the kinds tied to it in mg_dowody_combo. Tab out of an
 * empty item cell on a new receipt line opens the item list panel, leaves the cell empty and
 * raises no dialogs. Store seeds the data each test needs, and Clear removes it by its codes in
 * the finally block after the form is disposed.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// MR01's strip lists the document kinds declared on the warehouse picked (111's MR01_id_mg_dowody, mg_dowody_combo), and
    /// Tab out of an empty item cell of a receipt's line (MR01SPEC_id_mg_slin A02, OpenKropki) opens the item list as F4 does.
    /// </summary>
    [Collection("Eden")]
    public class M1WarehouseKindsItemListOnTabTests
    {
        /// <summary>
        /// Joins the collected dialogs into one string, used as the assertion message so a failure
        /// shows what the panels said.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>A warehouse W160 with the receipt kind PZ160 declared, the issue kind WZ160 not.</summary>
        private static long Store()
        {
            EdenHost.Connect();
            var store = M1AlgorTests.Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('W160', 'Magazyn 160')");
            var receipt = M1AlgorTests.Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('PZ160', 'Przyjęcie', '1')");
            EdenHost.Execute("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('WZ160', 'Wydanie', '2')");
            // Only the receipt kind is tied to the warehouse; WZ160 exists but is left out, so the
            // combo test can tell declared kinds from all kinds.
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_magazyny, id_mg_dowody) VALUES (:m, :d)", "m", store, "d", receipt);
            return store;
        }

        /// <summary>
        /// Deletes by codes rather than ids, in this order: the documents and kind links of W160,
        /// then kinds whose typdo is any two characters followed by 160, then the warehouse, so
        /// rows that point at others go first.
        /// </summary>
        private static void Clear() => EdenHost.Execute("DELETE FROM mg_velsavik WHERE id_mg_magazyny IN (SELECT id FROM mg_magazyny WHERE magazyn = 'W160'); " +
            "DELETE FROM mg_dowody_combo WHERE id_mg_magazyny IN (SELECT id FROM mg_magazyny WHERE magazyn = 'W160'); " +
            "DELETE FROM mg_dowody WHERE typdo LIKE '__160'; DELETE FROM mg_magazyny WHERE magazyn = 'W160'");

        /// <summary>Runs the action with the panel's window active, as a user's click has it.</summary>
        internal static void Active(MyControlPanel panel, Action action)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            // The reset in finally runs even when the action throws, so a failure does not leave
            // this form as the active window for later tests.
            try
            {
                // Any question the action raises is answered OK.
                EdenPanels.WithAnswers(() => { action(); return true; }, "OK");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
            // Processes the messages the action queued, such as a panel opened by Tab, before the
            // caller inspects the controls.
            Application.DoEvents();
        }

        [Fact]
        public void TheStripListsTheKindsDeclaredOnTheWarehousePicked()
        {
            var store = Store();
            var panel = M1Shipped.Open("edenmg160", "MR01");
            try
            {
                M1Shipped.Pick(panel, "MR01_id_mg_magazyny", store);
                var kinds = (ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "MR01_id_mg_dowody");
                // The combo's rows are DataRowViews whose k column holds the kind code; only PZ160
                // is expected because WZ160 was never tied to W160.
                Assert.Equal("PZ160", string.Join(",", kinds.ComboBox.Items.Cast<DataRowView>().Select(r => r["k"])));
            }
            finally
            {
                panel.MyForm.Dispose();
                Clear();
            }
        }

        [Fact]
        public void TabOutOfAnEmptyItemCellOpensTheItemListAndLeavesTheCellEmpty()
        {
            var store = Store();
            // INSERT ... SELECT takes its id_mg_dowody from the PZ160 row, so the receipt carries
            // the kind declared on the warehouse.
            var receipt = M1AlgorTests.Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, data, rok, mc, rok_kal, mc_kal, ksiegi) " +
                "SELECT :m, id, '1', 1, '2026-06-02', 2026, 6, 2026, 6, 1 FROM mg_dowody WHERE typdo = 'PZ160'", "m", store);
            var panel = M1Shipped.Open("edenmg160", "MR01");
            try
            {
                var lines = M1Shipped.Spec(panel, receipt, "M1MR01SPEC", "MR01SPEC");
                Active(lines, () => EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(lines, lines.MyForm), "TBSTDADD"));
                Active(lines, () => GridCellTypingTests.Click(lines.Grid, "id_mg_slin"));
                // Dialogs are cleared just before Tab, so the final check counts only what Tab
                // itself raised.
                EdenHost.Dialogs.Clear();
                Active(lines, () => GridCellTypingTests.Press(lines.Grid, Keys.Tab));

                // The item list is looked up by its name MSLINKROPKI on the form's selected tab; a
                // null or hidden result fails with the dialogs as the message.
                var items = DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "MSLINKROPKI") as MyControlPanel;
                Assert.True(items != null && items.MyControl.Visible, Dialogs);
                Assert.Equal("Kartoteka towarów", items.PanelParams.Tekst);
                Assert.Equal("", lines.Grid.CurrentCell.Renderer.ControlText);
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            }
            finally
            {
                panel.MyForm.Dispose();
                Clear();
            }
        }
    }
}
