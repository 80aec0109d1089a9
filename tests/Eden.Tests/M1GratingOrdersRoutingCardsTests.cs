/*
 * Drives the PRR07 order register, the PRR01Z order lines of an offer and the PRP03 routing-card
 * search through their controllers and tool-strip fields. The tests check the messages the panels
 * show and the values their field rules fill in. Rows are inserted first, through Id or plain SQL,
 * and then the shipped panel is opened. Each step adds, edits, deletes or types a search value,
 * and EdenHost.Dialogs is cleared before any step whose message is asserted, so only that step's
 * text can match. Field rules are started with RunAlgorCv and a kind number after SetCellValue,
 * and every test ends in finally by disposing the form and deleting its rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The grating orders' register PRR07 (its own rules and field rules) and the routing cards PRP03 searched from their tool strip.</summary>
    [Collection("Eden")]
    public class M1GratingOrdersRoutingCardsTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Reads the field for every row, turns each value into a string and sorts them before
        /// joining with spaces, so the result does not depend on grid order; rows with nr_zlec 602
        /// and 601 give "601 602".
        /// </summary>
        private static string Column(MyControlPanel panel, string field)
        {
            var c = panel.ControlPanelController;
            return string.Join(" ", Enumerable.Range(0, c.Count).Select(i => Convert.ToString(c.GetCellValue(i, field))).OrderBy(x => x));
        }

        [Fact]
        public void Prr07AddsALineOnlyInAChosenYearAndRegisterTakingTheOrdersNumberContractorAndItemAndRefusesADoneLine()
        {
            EdenHost.Connect();
            var rej = Id("INSERT INTO kraty.kr_rejestry_zamowien (rejestr) VALUES ('KR')");
            var kontr = Id("INSERT INTO kontr (skrot, blokada_ksi) VALUES ('Zablokowany', true)");
            var perso = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", kontr);
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('KR-30', 'Krata 30x30')");
            // This done line of order 7, with lporz 1, transport 'własny' and the contractor
            // perso, is what a new line of order 7 copies from, and its wykonano true makes it the
            // line that must refuse edit and delete.
            var done = Id("INSERT INTO kraty.kro_zamowienia (rok_kal, id_kr_rejestry_zamowien, lpkmk_z, lporz, id_kontr_perso, data_zamowienia, transport, wykonano) " +
                "VALUES (2026, :r, 7, 1, :p, '2026-04-01', 'własny', true)", "r", rej, "p", perso);
            var panel = M1Shipped.Open("edenprr07", "PRR07");
            var controller = panel.ControlPanelController;
            try
            {
                EdenHost.Dialogs.Clear();
                // With neither year nor register chosen, AddNew shows two messages, so two OK
                // answers are passed, and no edit starts.
                EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK", "OK");
                Assert.Contains("wybierz najpierw właściwy rok", Dialogs);
                Assert.Contains("wybierz najpierw właściwy rejestr", Dialogs);
                Assert.False(controller.IsEdit);

                ((ToolStripComboBox)EdenPanels.FindItem(panel, "PRR07_rok_kal")).ComboBox.SelectedValue = "2026";
                ((ToolStripComboBox)EdenPanels.FindItem(panel, "PRR07_id_kr_rejestry_zamowien")).ComboBox.SelectedValue = rej.ToString();
                EdenHost.Dialogs.Clear();
                // Once both tool-strip combos hold values, one OK answer is passed and the new row
                // opens in edit with rok_kal taken from the year combo.
                EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK");
                Assert.True(controller.IsEdit, Dialogs);
                Assert.Equal(2026, Convert.ToInt32(controller.GetCellValue("rok_kal")));
                // The order's number typed in its cell brings the next line number and the first line's contractor, date and transport.
                var column = panel.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(g => g.MappingName == "lpkmk_z") + 1;
                panel.Grid.CurrentCell.MoveTo(panel.Grid.Binder.PositionToRowIndex(controller.Position), column);
                controller.SetCellValue("lpkmk_z", 7);
                // Worked case: the done line of order 7 has lporz 1, so the new line gets lporz 2
                // and takes over transport 'własny' and the contractor perso.
                EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "lpkmk_z"); return true; }, "OK");
                Assert.Equal(2, Convert.ToInt32(controller.GetCellValue("lporz")));
                Assert.Equal("własny", controller.GetCellValue("transport"));
                Assert.Equal(perso, Convert.ToInt64(controller.GetCellValue("id_kontr_perso")));
                controller.SetCellValue("id_mg_slin", item);
                // The item's rule fills nazwa from the mg_slin row inserted above, 'Krata 30x30'.
                controller.RunAlgorCv(3, "id_mg_slin");
                Assert.Equal("Krata 30x30", controller.GetCellValue("nazwa"));
                // A contractor blocked from posting is dropped from a contractor's order (zlepr K).
                controller.SetCellValue("zlepr", "K");
                controller.SetCellValue("id_kontr_perso", DBNull.Value);
                // The contractor is emptied and kind 1 is run on it, and only then is it set again
                // and kind 3 run.
                controller.RunAlgorCv(1, "id_kontr_perso");
                controller.SetCellValue("id_kontr_perso", perso);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "id_kontr_perso"); return true; }, "OK");
                // kontr was inserted with blokada_ksi true, so the rule shows the blocked message
                // and leaves the field empty; both DBNull and null are accepted as empty.
                Assert.Contains("jest zablokowany do księgowania", Dialogs);
                Assert.True(controller.GetCellValue("id_kontr_perso") is DBNull || controller.GetCellValue("id_kontr_perso") == null);
                // CancelEdit drops the unsaved new line before the done line is selected.
                controller.CancelEdit();

                EdenPanels.SelectRow(panel, "id", done);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
                Assert.Contains("Pozycja zamówienia zrealizowana - nie można poprawiać", Dialogs);
                Assert.False(controller.IsEdit);
                EdenHost.Dialogs.Clear();
                // The order register's own delete (its letters' tab below has one too).
                EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(panel, panel), "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Pozycja zamówienia zrealizowana - nie można kasować", Dialogs);
                // The done row is still in the table after the refused delete.
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM kraty.kro_zamowienia WHERE id = :id", "id", done)));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Deleting by register removes the done line together with any line the test's
                // adds saved; contractor persons are deleted before their contractor.
                EdenHost.Execute("DELETE FROM kraty.kro_zamowienia WHERE id_kr_rejestry_zamowien = :r; DELETE FROM kraty.kr_rejestry_zamowien WHERE id = :r; " +
                    "DELETE FROM mg_slin WHERE id = :i; DELETE FROM kontr_perso WHERE id = :p; DELETE FROM kontr WHERE id = :k", "r", rej, "i", item, "p", perso, "k", kontr);
            }
        }

        [Fact]
        public void Prr01zListsAnOffersOrderLinesNumbersANewLineInItsOrderAndRefusesEditingADoneLine()
        {
            EdenHost.Connect();
            var rej = Id("INSERT INTO kraty.kr_rejestry_zamowien (rejestr) VALUES ('KZ')");
            var offer = Id("INSERT INTO kraty.kro_zlec (status, data_zlec) VALUES (0, current_date)");
            var done = Id("INSERT INTO kraty.kro_zamowienia (id_kro_zlec, rok_kal, id_kr_rejestry_zamowien, lpkmk_z, lporz, transport, wykonano) " +
                "VALUES (:o, 2026, :r, 9, 3, 'nasz', true)", "o", offer, "r", rej);
            var master = M1Shipped.Open("edenprr01z", "PRR01");
            try
            {
                // Spec opens the PRR01Z lines under the offer; only the done line belongs to it,
                // so Count is 1.
                var lines = M1Shipped.Spec(master, offer, "M1PRR01Z", "PRR01Z");
                var controller = lines.ControlPanelController;
                Assert.Equal(1, controller.Count);
                EdenPanels.SelectRow(lines, "id", done);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
                Assert.Contains("Pozycja zamówienia zrealizowana - nie można poprawiać", Dialogs);
                Assert.False(controller.IsEdit);

                EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK");
                Assert.True(controller.IsEdit, Dialogs);
                // A new line takes id_kro_zlec from the offer it is opened under.
                Assert.Equal(offer, Convert.ToInt64(controller.GetCellValue("id_kro_zlec")));
                var column = lines.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(g => g.MappingName == "lpkmk_z") + 1;
                lines.Grid.CurrentCell.MoveTo(lines.Grid.Binder.PositionToRowIndex(controller.Position), column);
                // Year and register are set to the done line's values before the number 9 is
                // entered and its rule runs.
                controller.SetCellValue("rok_kal", (short)2026);
                controller.SetCellValue("id_kr_rejestry_zamowien", rej);
                controller.SetCellValue("lpkmk_z", 9);
                EdenPanels.WithAnswers(() => { controller.RunAlgorCv(3, "lpkmk_z"); return true; }, "OK");
                // Worked case: the done line of order 9 has lporz 3, so the new line gets 4 and
                // takes over transport 'nasz'.
                Assert.Equal(4, Convert.ToInt32(controller.GetCellValue("lporz")));
                Assert.Equal("nasz", controller.GetCellValue("transport"));
                controller.CancelEdit();
            }
            finally
            {
                master.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kro_zamowienia WHERE id_kr_rejestry_zamowien = :r; DELETE FROM kraty.kr_rejestry_zamowien WHERE id = :r; " +
                    "DELETE FROM kraty.kro_zlec WHERE id = :o", "r", rej, "o", offer);
            }
        }

        [Fact]
        public void Prp03ListsTheRoutingCardsOfAProcessTypedOrOfAnOrderEnteredAndNoneForAnEmptyOrWrongField()
        {
            EdenHost.Connect();
            EdenHost.Execute("TRUNCATE kraty.karta_obiegowa; INSERT INTO kraty.karta_obiegowa (rok_kal, nr_zlec, nrpozycji, id_kr_procesy, zlecenie) VALUES " +
                "(2026, 601, 1, 42, '601_1'), (2026, 601, 2, 43, '601_1'), (2026, 602, 1, 42, '602_1')");
            var panel = M1Shipped.Open("edenprp03", "PRP03");
            var controller = panel.ControlPanelController;
            var process = BankRenmeVexBankRoutinesTests.ToolItem(panel, "PRP03_aid");
            var order = BankRenmeVexBankRoutinesTests.ToolItem(panel, "PRP03_azl");
            try
            {
                // The panel opens with no rows listed.
                Assert.Equal(0, controller.Count);
                // Each change of the process field runs its search (A05).
                EdenPanels.WithAnswers(() => process.Text = "0042");
                // "0042" lists the two cards of process 42, whose orders are 601 and 602, while
                // "4x" lists none.
                Assert.Equal("601 602", Column(panel, "nr_zlec"));
                EdenPanels.WithAnswers(() => process.Text = "4x");
                Assert.Equal(0, controller.Count);

                // The order field's rule is run explicitly through RunAlgorCv 3 on azl after each
                // change; "^601" lists both lines of order 601, including the one with process 43,
                // and an empty value lists none.
                order.Text = "^601";
                controller.RunAlgorCv(3, "azl");
                Assert.Equal("1 2", Column(panel, "nrpozycji"));
                order.Text = "";
                controller.RunAlgorCv(3, "azl");
                Assert.Equal(0, controller.Count);
            }
            finally
            {
                panel.MyForm.Dispose();
                // Truncates again so the table is left empty.
                EdenHost.Execute("TRUNCATE kraty.karta_obiegowa");
            }
        }
    }
}
