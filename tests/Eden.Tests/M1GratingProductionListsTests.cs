/*
 * Exercises the refusal rules of the production lists PRR03, of their lines PRR03POZ and of a
 * shipment delivery's documents PRR06KDOW. Each test inserts rows whose status or links trigger a
 * rule, opens the shipped panel, and reaches a child tab through M1Shipped.Spec where needed. It
 * then tries an add, edit or delete and asserts both the message in EdenHost.Dialogs and that no
 * edit started or the row is still in the database. The finally blocks dispose the form first and
 * then delete child rows before the rows they refer to.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The gratings' production lists PRR03 (their own rules and the package's rule) and their lines PRR03POZ, a shipment delivery's documents PRR06KDOW, started from their shipped tabs and buttons.</summary>
    [Collection("Eden")]
    public class M1GratingProductionListsTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Prr03AddsAListOnlyInAChosenYearTakesThePackagesOrderAndRefusesEditingASentListOrChangingAPackageWithLines()
        {
            EdenHost.Connect();
            var order = Id("INSERT INTO kraty.kr_zlec DEFAULT VALUES");
            var package = Id("INSERT INTO kraty.kr_paczki (paczkanr, id_kr_zlec) VALUES (4, :z)", "z", order);
            var other = Id("INSERT INTO kraty.kr_paczki (paczkanr, id_kr_zlec) VALUES (5, :z)", "z", order);
            var sent = Id("INSERT INTO kraty.kr_listyproduk (rok_kal, nrlistyproduk, id_kr_paczki, status) VALUES (2026, 11, :p, 1)", "p", package);
            var open = Id("INSERT INTO kraty.kr_listyproduk (rok_kal, nrlistyproduk, id_kr_paczki, status) VALUES (2026, 12, :p, 0)", "p", package);
            // Packages 4 and 5 belong to the same order; list 11 has status 1, and list 12 has
            // status 0 and one line, which is what blocks changing its package.
            var line = Id("INSERT INTO kraty.kr_listyproduk_spec (id_kr_listyproduk) VALUES (:l)", "l", open);
            var panel = M1Shipped.Open("edenprr03", "PRR03");
            var c = panel.ControlPanelController;
            try
            {
                EdenHost.Dialogs.Clear();
                // No year is chosen yet, so AddNew is refused with a message and no edit starts.
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.Contains("Przed dodaniem nowej listy produkcyjnej wybierz najpierw właściwy rok", Dialogs);
                Assert.False(c.IsEdit);

                ((ToolStripComboBox)EdenPanels.FindItem(panel, "PRR03_rok_kal")).ComboBox.SelectedValue = "2026";
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.True(c.IsEdit, Dialogs);
                Assert.Equal(2026, Convert.ToInt32(c.GetCellValue(c.Position, "rok_kal")));
                c.SetCellValue("id_kr_paczki", package);
                c.RunAlgorCv(3, "id_kr_paczki");
                // The package rule copies the package's order into id_kr_zlec, so the new list
                // gets the order both packages were inserted under.
                Assert.Equal(order, Convert.ToInt64(c.GetCellValue("id_kr_zlec")));
                // CancelEdit drops the unsaved new list before the other lists are selected.
                c.CancelEdit();

                EdenPanels.SelectRow(panel, "id", sent);
                EdenHost.Dialogs.Clear();
                // The list with status 1 refuses BeginEdit with a message.
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                Assert.Contains("List przesłanych na produkcję nie można poprawiać", Dialogs);
                Assert.False(c.IsEdit);

                // An open list is edited; its package is not changed while it has lines.
                EdenPanels.SelectRow(panel, "id", open);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                Assert.True(c.IsEdit, Dialogs);
                // Kind 1 runs on the current package before the value changes and kind 2 after it
                // is set to package 5; the line inserted for this list makes the change refused.
                c.RunAlgorCv(1, "id_kr_paczki");
                c.SetCellValue("id_kr_paczki", other);
                EdenPanels.WithAnswers(() => { c.RunAlgorCv(2, "id_kr_paczki"); return true; }, "OK");
                Assert.Contains("Przy istniejących pozycjach na liście produkcyjnej \n nie można wykonać zmiany paczki.", Dialogs);
                c.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                // The second condition also removes any 2026 list left without a number; lines are
                // deleted before lists, and lists before packages.
                EdenHost.Execute("DELETE FROM kraty.kr_listyproduk_spec WHERE id = :s; DELETE FROM kraty.kr_listyproduk WHERE id_kr_paczki = :p OR rok_kal = 2026 AND nrlistyproduk IS NULL; " +
                    "DELETE FROM kraty.kr_paczki WHERE id_kr_zlec = :z; DELETE FROM kraty.kr_zlec WHERE id = :z", "s", line, "p", package, "z", order);
            }
        }

        [Fact]
        public void Prr03RefusesEditingAFinishedList()
        {
            EdenHost.Connect();
            var finished = Id("INSERT INTO kraty.kr_listyproduk (rok_kal, nrlistyproduk, status) VALUES (2026, 23, 3)");
            var panel = M1Shipped.Open("edenprr03fin", "PRR03");
            try
            {
                EdenPanels.SelectRow(panel, "id", finished);
                EdenHost.Dialogs.Clear();
                // BeginEdit on the list with status 3 shows the refusal and leaves the controller
                // out of edit.
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
                Assert.Contains("List zakończonych nie można poprawiać", Dialogs);
                Assert.False(panel.ControlPanelController.IsEdit);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kr_listyproduk WHERE id = :f", "f", finished);
            }
        }

        [Fact]
        public void Prr03pozRefusesAddingToACancelledListAndDeletingFromAFinishedOne()
        {
            EdenHost.Connect();
            var cancelled = Id("INSERT INTO kraty.kr_listyproduk (rok_kal, nrlistyproduk, status) VALUES (2026, 21, -1)");
            var finished = Id("INSERT INTO kraty.kr_listyproduk (rok_kal, nrlistyproduk, status) VALUES (2026, 22, 3)");
            var line = Id("INSERT INTO kraty.kr_listyproduk_spec (id_kr_listyproduk) VALUES (:l)", "l", finished);
            var master = M1Shipped.Open("edenprr03poz", "PRR03");
            try
            {
                // Spec opens the lines tab under the list with status -1, where AddNew is refused.
                var lines = M1Shipped.Spec(master, cancelled, "M1PRR03POZ", "PRR03POZ");
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { lines.ControlPanelController.AddNew(); return true; }, "OK");
                Assert.Contains("Do list anulowanych nie można dodawać", Dialogs);
                Assert.False(lines.ControlPanelController.IsEdit);

                // The tab is reopened under the list with status 3 and its one line is selected;
                // the delete is refused and the count by id stays 1.
                lines = M1Shipped.Spec(master, finished, "M1PRR03POZ", "PRR03POZ");
                EdenPanels.SelectRow(lines, "id", line);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(lines, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("W listach zakończonych nie można kasować", Dialogs);
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM kraty.kr_listyproduk_spec WHERE id = :id", "id", line)));
            }
            finally
            {
                master.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty.kr_listyproduk_spec WHERE id = :s; DELETE FROM kraty.kr_listyproduk WHERE id IN (:a, :b)", "s", line, "a", cancelled, "b", finished);
            }
        }
        [Fact]
        public void Prr06kdowRefusesDeletingADocumentOfADeliveryWithAnInvoiceAndDeletesOneOfADeliveryWithout()
        {
            EdenHost.Connect();
            var shipment = Id("INSERT INTO kraty.kr_wysylki (rok_kal, status) VALUES (2026, 0)");
            var invoiced = Id("INSERT INTO kraty.kr_wysylki_kontr (id_kr_wysylki, lporz) VALUES (:w, 1)", "w", shipment);
            var open = Id("INSERT INTO kraty.kr_wysylki_kontr (id_kr_wysylki, lporz) VALUES (:w, 2)", "w", shipment);
            var invoice = Id("INSERT INTO mg_sprzedaz DEFAULT VALUES");
            // The document of delivery 1 carries the invoice id in id_mg_sprzedaz, and the
            // document of delivery 2 has none; both point to their delivery through name_table and
            // id_table.
            var billed = Id("INSERT INTO mg_velsavik (numer, name_table, id_table, id_mg_sprzedaz) VALUES (31, 'kr_wysylki_kontr', :k, :s)", "k", invoiced, "s", invoice);
            var loose = Id("INSERT INTO mg_velsavik (numer, name_table, id_table) VALUES (32, 'kr_wysylki_kontr', :k)", "k", open);
            var panel = M1Shipped.Open("edenprr06kdow", "PRR06");
            try
            {
                var deliveries = M1Shipped.Spec(panel, shipment, "M1PRR06KSPEC", "PRR06KSPEC");
                // Two levels down: the deliveries of the shipment, then the documents of the
                // invoiced delivery, which has exactly one.
                var documents = M1Shipped.Spec(deliveries, invoiced, "M1PRR06KDOW", "PRR06KDOW");
                Assert.Equal(1, documents.ControlPanelController.Count);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(documents, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Dla danej przysyłki istnieje faktura - Kasowanie dokumentu zabronione", Dialogs);
                // The invoiced document is still in the table after the refused delete.
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_velsavik WHERE id = :id", "id", billed)));

                // The same delete under the delivery without an invoice goes through, so its
                // document row is gone.
                documents = M1Shipped.Spec(deliveries, open, "M1PRR06KDOW", "PRR06KDOW");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(documents, "TBSTDDELETE", "Yes", "OK");
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_velsavik WHERE id = :id", "id", loose)));
            }
            finally
            {
                panel.MyForm.Dispose();
                // Documents are deleted first, then the invoice, the deliveries and finally the
                // shipment.
                EdenHost.Execute("DELETE FROM mg_velsavik WHERE id IN (:a, :b); DELETE FROM mg_sprzedaz WHERE id = :s; DELETE FROM kraty.kr_wysylki_kontr WHERE id_kr_wysylki = :w; " +
                    "DELETE FROM kraty.kr_wysylki WHERE id = :w", "a", billed, "b", loose, "s", invoice, "w", shipment);
            }
        }
    }
}
