/*
 * Checks the rules the PRR06 panel applies to rows of kraty.kr_wysylki. A shipment with status 11
 * stays out of edit mode and keeps its amount, adding needs a proper year on the tool strip, a row
 * with status 1 cannot be deleted, and the creation date is copied into the shipping date. Each
 * test inserts its own rows through Id, opens the panel and drives its controller with scripted
 * dialog answers. It then checks both EdenHost.Dialogs and the database. The finally blocks
 * dispose the form before deleting the inserted rows, so a failed assertion leaves no rows behind.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The shipments to the galvanizing plant (PRR06) edited on their shipped tab: their own rules at add, edit and delete, the creation date's rule.</summary>
    [Collection("Eden")]
    public class M1GratingShipmentRulesTests
    {
        /// <summary>
        /// Joins every dialog text recorded so far with " | ". Dialogs is cleared before each
        /// action, so only that action's messages are matched or shown as the assertion message.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends RETURNING id to an INSERT and converts the scalar to long, giving the new row's
        /// key.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Prr06KeepsASentShipmentLockedWhenTheAmountAskedForIsCancelled()
        {
            EdenHost.Connect();
            var sent = Id("INSERT INTO kraty.kr_wysylki (status, rok_kal, k_cynkowania) VALUES (11, 2026, 40)");
            var panel = M1Shipped.Open("edenprr06sent", "PRR06");
            var controller = panel.ControlPanelController;
            try
            {
                EdenPanels.SelectRow(panel, "id", sent);
                EdenHost.Dialogs.Clear();
                // BeginEdit runs with "Yes" scripted for the question about changing the
                // galvanizing amount. The asserts below show that the row still stays out of edit
                // and keeps its amount of 40.
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "Yes");
                Assert.Contains("Czy chcesz zmienić kwotę cynkowania?", Dialogs);
                Assert.False(controller.IsEdit, Dialogs);
                Assert.Equal(40m, EdenHost.Scalar("SELECT k_cynkowania FROM kraty.kr_wysylki WHERE id = :id", "id", sent));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kr_wysylki WHERE id = :a", "a", sent);
            }
        }

        [Fact]
        public void Prr06RefusesAShipmentWithoutAYearAndDeletingASentOneAndTheCreationDateFillsTheShippingDate()
        {
            EdenHost.Connect();
            var sent = Id("INSERT INTO kraty.kr_wysylki (status, rok_kal) VALUES (1, 2026)");
            var open = Id("INSERT INTO kraty.kr_wysylki (status, rok_kal) VALUES (0, 2026)");
            var panel = M1Shipped.Open("edenprr06rules", "PRR06");
            var controller = panel.ControlPanelController;
            try
            {
                // A year of "." makes AddNew meet the rule asking for a proper year. The field is
                // emptied afterwards so it does not affect the later steps.
                BankRenmeVexBankRoutinesTests.ToolItem(panel, "PRR06_rok_kal").Text = ".";
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK");
                Assert.Contains("Przed dodaniem nowej wysyłki do ocynkowni wybierz najpierw właściwy rok", Dialogs);
                Assert.False(controller.IsEdit);
                BankRenmeVexBankRoutinesTests.ToolItem(panel, "PRR06_rok_kal").Text = "";

                EdenPanels.SelectRow(panel, "id", sent);
                EdenHost.Dialogs.Clear();
                // Delete is clicked with "Yes" for the confirmation and "OK" for the refusal. The
                // count of 1 below proves the status-1 row survived.
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Pozycja już wysłana do cynkowania - nie można kasować", Dialogs);
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM kraty.kr_wysylki WHERE id = :id", "id", sent)));

                EdenPanels.SelectRow(panel, "id", open);
                EdenHost.Dialogs.Clear();
                // The row with status 0 can be edited, unlike the sent one.
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
                Assert.True(controller.IsEdit, Dialogs);
                controller.SetCellValue("datautw", new DateTime(2026, 4, 7));
                // Routine 3 for datautw runs the field's change rule, which, as the next assert
                // shows, copies the same date into datawys.
                controller.RunAlgorCv(3, "datautw");
                Assert.Equal(new DateTime(2026, 4, 7), Convert.ToDateTime(controller.GetCellValue("datawys")));
                // Cancelling discards the edit, so nothing from it is saved before the cleanup
                // deletes the rows.
                controller.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kr_wysylki WHERE id IN (:a, :b)", "a", sent, "b", open);
            }
        }
    }
}
