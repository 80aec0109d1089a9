/*
 * Drives two M1 dictionary actions through their panels and checks both the dialogs the host
 * recorded and the rows left in the database. The VAT test seeds three rates and three items and
 * chooses grid rows before clicking. The archive test seeds two archived items and answers the
 * confirmation once with No and once with Yes. Each test removes its rows in a finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The items' VAT rate change BMS01VAT on MS01 and the archived items MS02 returned to the dictionary (SLINARCHRETURN).</summary>
    [Collection("Eden")]
    public class M1ItemVatArchivedItemsTests
    {
        /// <summary>
        /// Joins every recorded dialog with bars so one assertion can search them all as a single
        /// string.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Bms01vatChangesTheChosenItemsOldRateToTheNewAndRefusesWithNoneChosen()
        {
            EdenHost.Connect();
            var v8 = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('Q8', 8)");
            var v23 = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('Q23', 23)");
            var v5 = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('Q5', 5)");
            var panel = M1Shipped.Open("edenbms01vat", "MS01");
            var aslin = ((ToolStripComboBox)EdenPanels.FindItem(panel, "MS01_id_mg_aslin")).ComboBox.SelectedValue;
            var a = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, id_sl_vat, statu) VALUES (:s, 'VQ-1', 'A', :v, false)", "s", aslin, "v", v8);
            var b = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, id_sl_vat, statu) VALUES (:s, 'VQ-2', 'B', :v, false)", "s", aslin, "v", v5);
            var c = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, id_sl_vat, statu) VALUES (:s, 'VQ-3', 'C', :v, false)", "s", aslin, "v", v8);
            try
            {
                panel.ControlPanelController.ReloadData(true, true);
                // Clearing the selection makes this click run with no row chosen, which the action
                // must refuse.
                panel.Grid.Selections.Clear();
                // Cleared before each click so the assertion sees only that click's dialogs.
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "M1BMS01VAT", "Yes", "OK");
                Assert.Contains("Nie zaznaczono żadnego indeksu.", Dialogs);

                panel.Grid.Selections.Clear();
                // Chooses a and b but not c; b carries the 5 rate, so of the chosen rows only a
                // has the old 8 rate, while c has it but is left out.
                foreach (var id in new[] { a, b })
                {
                    EdenPanels.SelectRow(panel, "id", id);
                    // Maps the controller's current position to a grid row index and adds that
                    // whole row to the selection, so both rows end up chosen together.
                    panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
                }
                EdenHost.Dialogs.Clear();
                // The answers are used in order: Yes to confirm, Q8 as the old rate, OK, Q23 as
                // the new rate, OK.
                EdenPanels.Click(panel, "M1BMS01VAT", "Yes", "Q8", "OK", "Q23", "OK");
                Assert.Contains("Zmiana zakończona.", Dialogs);
                // Only a chosen item of the old rate changes.
                Assert.Equal(v23, Convert.ToInt64(EdenHost.Scalar("SELECT id_sl_vat FROM mg_slin WHERE id = :i", "i", a)));
                // b stays at 5 because its rate was not the old one; c stays at 8 because it was
                // not chosen.
                Assert.Equal(v5, Convert.ToInt64(EdenHost.Scalar("SELECT id_sl_vat FROM mg_slin WHERE id = :i", "i", b)));
                Assert.Equal(v8, Convert.ToInt64(EdenHost.Scalar("SELECT id_sl_vat FROM mg_slin WHERE id = :i", "i", c)));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_slin WHERE id IN (:a, :b, :c); DELETE FROM sl_vat WHERE id IN (:x, :y, :z)", "a", a, "b", b, "c", c, "x", v8, "y", v23, "z", v5);
            }
        }

        [Fact]
        public void Ms02SlinarchreturnReturnsTheChosenArchivedItemOnceConfirmed()
        {
            EdenHost.Connect();
            // Both items start with statu true; returning one sets it to false, as the assertions
            // below check.
            var kept = Id("INSERT INTO mg_slin (indek, nazwa, statu) VALUES ('AQ-1', 'Stary', true)");
            var returned = Id("INSERT INTO mg_slin (indek, nazwa, statu) VALUES ('AQ-2', 'Wraca', true)");
            var panel = M1Shipped.Open("edenms02", "MS02");
            try
            {
                EdenPanels.SelectRow(panel, "id", kept);
                EdenHost.Dialogs.Clear();
                // Answering No must leave the kept item archived.
                EdenPanels.Click(panel, "M1SLINARCHRETURN", "No");
                Assert.Contains("Czy przywrócić indeks z archiwum do słownika indeksów?", Dialogs);
                EdenPanels.SelectRow(panel, "id", returned);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "M1SLINARCHRETURN", "Yes");
                // With Yes, the confirmation is the only dialog raised.
                Assert.Single(EdenHost.Dialogs);
                Assert.True((bool)EdenHost.Scalar("SELECT statu FROM mg_slin WHERE id = :i", "i", kept));
                Assert.False((bool)EdenHost.Scalar("SELECT statu FROM mg_slin WHERE id = :i", "i", returned));
                var c = panel.ControlPanelController;
                // Reads the id of every controller row: the returned item must be gone from the
                // archive list while the kept one stays.
                Assert.DoesNotContain(returned, Enumerable.Range(0, c.Count).Select(i => Convert.ToInt64(c.GetCellValue(i, "id"))));
                Assert.Contains(kept, Enumerable.Range(0, c.Count).Select(i => Convert.ToInt64(c.GetCellValue(i, "id"))));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_slin WHERE id IN (:a, :b)", "a", kept, "b", returned);
            }
        }
    }
}
