/*
 * Exercises MS01, MR01, sales-document and MAILCONFIG jobs against seeded rows: SLINARCH archives
 * only an item whose batches net to zero stock, the SKPRKROPKI and SKPRKROPKISR03 lookups filter
 * the document warehouse's batches, BMS01PKWIU rewrites the pkwiu of selected items, and
 * MAILCONFIG shows, saves and test-sends an account's message. Batch and DropBatches are internal
 * and serve other test classes as the way to make and remove stock. Each test cleans up its rows
 * in finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The stock card view v_kpr as MgFunkcje's jobs read it: SLINARCH on MS01, the batch lookups.</summary>
    [Collection("Eden")]
    public class M1StockCardWarehouseJobsTests
    {
        /// <summary>
        /// Joins the collected dialog texts so a failing assertion shows what the program said.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends RETURNING id so the insert yields the new row's key; arguments alternate name
        /// and value.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>A receipt (opera 1) of the item in a warehouse of its own, with one batch of the stock given; returns the batch id.</summary>
        internal static long Batch(long item, string warehouse, decimal stock, decimal price = 2.5m)
        {
            // The warehouse code doubles as its name, and each call creates a new warehouse, so
            // codes differ between calls in one test.
            var mag = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES (:m, :m)", "m", warehouse);
            var doc = Id("INSERT INTO mg_velsavik (id_mg_magazyny, opera, data) VALUES (:m, '1', DATE '2026-03-02')", "m", mag);
            // The line's quantity is fixed at 10; the stock the tests rely on is the stan given to
            // the mg_kpr row below.
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, opera, nazwa2, ilosc, cena0) VALUES (:d, :s, '1', 'Partia', 10, :c)", "d", doc, "s", item, "c", price);
            return Id("INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) VALUES (:p, '1', :st)", "p", line, "st", stock);
        }

        /// <summary>
        /// The item's lines are copied with their documents and warehouses into a temp table first,
        /// because deleting the lines would lose those links; then batches, lines, documents and
        /// warehouses are deleted in that order.
        /// </summary>
        internal static void DropBatches(long item) => EdenHost.Execute(
            "CREATE TEMP TABLE dropped AS SELECT p.id AS p, p.id_mg_velsavik AS d, v.id_mg_magazyny AS m FROM mg_velsavik_pozycje p JOIN mg_velsavik v ON v.id = p.id_mg_velsavik WHERE p.id_mg_slin = :s; " +
            "DELETE FROM mg_kpr WHERE id_mg_velsavik_pozycje IN (SELECT p FROM dropped); DELETE FROM mg_velsavik_pozycje WHERE id IN (SELECT p FROM dropped); " +
            "DELETE FROM mg_velsavik WHERE id IN (SELECT d FROM dropped); DELETE FROM mg_magazyny WHERE id IN (SELECT m FROM dropped); DROP TABLE dropped", "s", item);

        [Fact]
        public void SlinarchArchivesAnItemOfZeroStockAndRefusesOneInStock()
        {
            EdenHost.Connect();
            var panel = M1Shipped.Open("edenslinarch", "MS01");
            // Uses the id_mg_aslin value chosen on the strip so the new items fall within what the
            // list shows.
            var aslin = ((ToolStripComboBox)EdenPanels.FindItem(panel, "MS01_id_mg_aslin")).ComboBox.SelectedValue;
            var empty = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, statu) VALUES (:s, 'KQ-1', 'Pusty', false)", "s", aslin);
            var stocked = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, statu) VALUES (:s, 'KQ-2', 'Pełny', false)", "s", aslin);
            // The empty item's batches of 4 and -4 net to 0, while the stocked item has 3.
            Batch(empty, "KQA", 4);
            Batch(empty, "KQB", -4);
            Batch(stocked, "KQC", 3);
            try
            {
                // Reloads so the items inserted after opening appear in the grid.
                panel.ControlPanelController.ReloadData(true, true);
                EdenPanels.SelectRow(panel, "id", stocked);
                EdenHost.Dialogs.Clear();
                // "Yes" answers the confirmation and "OK" the following message.
                EdenPanels.Click(panel, "M1SLINARCH", "Yes", "OK");
                Assert.Contains("Przeniesienie do archiwum nie nastąpi!", Dialogs);
                // The refused item keeps statu false.
                Assert.False((bool)EdenHost.Scalar("SELECT statu FROM mg_slin WHERE id = :i", "i", stocked));

                EdenPanels.SelectRow(panel, "id", empty);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "M1SLINARCH", "Yes", "OK");
                Assert.DoesNotContain("nie nastąpi", Dialogs);
                // The zero-stock item is archived, statu becoming true.
                Assert.True((bool)EdenHost.Scalar("SELECT statu FROM mg_slin WHERE id = :i", "i", empty));
            }
            finally
            {
                panel.MyForm.Dispose();
                DropBatches(empty);
                DropBatches(stocked);
                EdenHost.Execute("DELETE FROM mg_slin WHERE id IN (:a, :b)", "a", empty, "b", stocked);
            }
        }
            /// <summary>
            /// Returns every row's id in the panel, sorted ascending and comma joined, e.g. "5,9",
            /// so assertions do not depend on row order.
            /// </summary>
            private static string Ids(MyControlPanel panel)
        {
            var c = panel.ControlPanelController;
            return string.Join(",", Enumerable.Range(0, c.Count).Select(i => Convert.ToInt64(c.GetCellValue(i, "id"))).OrderBy(i => i));
        }

        [Fact]
        public void SkprkropkiListsTheDocumentWarehousesBatchesInStockAllOrIssuedToItsPartner()
        {
            EdenHost.Connect();
            var item = Id("INSERT INTO mg_slin (indek, nazwa, statu) VALUES ('KQ-9', 'Partia', false)");
            // KQD holds a batch of 5; the batch of 0 is then moved into KQD; KQF's batch of 7 lies
            // in another warehouse and is expected in no list.
            var here = Batch(item, "KQD", 5);
            var empty = Batch(item, "KQE", 0);
            EdenHost.Execute("UPDATE mg_velsavik SET id_mg_magazyny = (SELECT id FROM mg_magazyny WHERE magazyn = 'KQD') WHERE id = (SELECT p.id_mg_velsavik " +
                "FROM mg_velsavik_pozycje p JOIN mg_kpr k ON k.id_mg_velsavik_pozycje = p.id WHERE k.id = :k)", "k", empty);
            Batch(item, "KQF", 7);
            // Id adds RETURNING id to the final insert, so partner is the kontr_perso id.
            var partner = Id("WITH k AS (INSERT INTO kontr (skrot) VALUES ('KQODB') RETURNING id) INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k");
            var store = EdenHost.Scalar("SELECT id FROM mg_magazyny WHERE magazyn = 'KQD'");
            // An issue document to the partner with a line of the zero batch is what BKPRKONTR
            // later finds.
            var issued = Id("INSERT INTO mg_velsavik (id_mg_magazyny, opera, id_kontr_perso) VALUES (:m, '2', :k)", "m", store, "k", partner);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, opera, id_mg_kpr) VALUES (:d, :s, '2', :k)", "d", issued, "s", item, "k", empty);
            // The MR01 document sits in KQD with the partner and the lowest document kind, which
            // mg_dowody_combo then links to KQD.
            var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer, opera, id_mg_dowody, rok_kal, id_kontr_perso, zlepr) " +
                "VALUES (:m, 1, '1', (SELECT min(id) FROM mg_dowody), 2026, :k, 'K')", "m", store, "k", partner);
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_dowody, id_mg_magazyny) VALUES ((SELECT min(id) FROM mg_dowody), :m)", "m", store);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera) VALUES (:d, 1, '1')", "d", document);
            var lines = M1Shipped.Spec(M1Shipped.Open("edenskprkropki", "MR01"), document, "M1MR01SPEC", "MR01SPEC");
            try
            {
                EdenPanels.SelectRow(lines, "id", line);
                // The bound column's index plus 1 gives the grid column past the row header.
                var column = lines.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(g => g.MappingName == "id_mg_kpr") + 1;
                lines.Grid.CurrentCell.MoveTo(lines.Grid.Binder.PositionToRowIndex(lines.ControlPanelController.Position), column);
                EdenPanels.WithAnswers(() => { lines.Grid.CurrentCell.ShowDropDown(); return true; });
                var batches = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "SKPRKROPKI");
                EdenHost.Dialogs.Clear();
                // BKPRZEROU lists only batches in stock, so just the batch of 5.
                EdenPanels.Click(batches, "BKPRZEROU");
                Assert.Equal(here.ToString(), Ids(batches));
                // The line's batch column gets its picker (its rows may come from the program's cache of that query).
                Assert.True(lines.Grid.GetColStyleInfo("id_mg_kpr").DataSource is Eden.Src.Gui.Dict.IMyDictionary, Dialogs);
                // BKPRZEROP lists the warehouse's batches whatever their stock; here was inserted
                // first, so its id sorts first.
                EdenPanels.Click(batches, "BKPRZEROP");
                Assert.Equal(here + "," + empty, Ids(batches));
                // BKPRKONTR lists only the batch issued to the document's partner.
                EdenPanels.Click(batches, "BKPRKONTR");
                Assert.Equal(empty.ToString(), Ids(batches));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            }
            finally
            {
                lines.MyForm.Dispose();
                // The two documents' lines go before the documents; the batches and item follow.
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik IN (:a, :b); DELETE FROM mg_velsavik WHERE id IN (:a, :b)", "a", issued, "b", document);
                DropBatches(item);
                EdenHost.Execute("DELETE FROM mg_slin WHERE id = :a", "a", item);
            }
        }
            [Fact]
        public void Bms01pkwiuSetsTheChosenItemsCodeAndRefusesWithNoneChosen()
        {
            EdenHost.Connect();
            var panel = M1Shipped.Open("edenbms01pkwiu", "MS01");
            var aslin = ((ToolStripComboBox)EdenPanels.FindItem(panel, "MS01_id_mg_aslin")).ComboBox.SelectedValue;
            var chosen = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, pkwiu, statu) VALUES (:s, 'PQ-1', 'A', '1.1', false)", "s", aslin);
            var other = Id("INSERT INTO mg_slin (id_mg_aslin, indek, nazwa, pkwiu, statu) VALUES (:s, 'PQ-2', 'B', '1.1', false)", "s", aslin);
            try
            {
                panel.ControlPanelController.ReloadData(true, true);
                // With no grid selection the job must refuse with its message.
                panel.Grid.Selections.Clear();
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "M1BMS01PKWIU", "OK");
                Assert.Contains("Nie zaznaczono żadnego indeksu.", Dialogs);

                EdenPanels.SelectRow(panel, "id", chosen);
                // The job reads the grid's selection, so the whole grid row at the current
                // position is selected, not just the current row.
                panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
                EdenHost.Dialogs.Clear();
                // "25.99.29" answers the input prompt and "OK" the closing message.
                EdenPanels.Click(panel, "M1BMS01PKWIU", "25.99.29", "OK");
                Assert.Contains("Zmiana zakończona.", Dialogs);
                Assert.Equal("25.99.29", EdenHost.Scalar("SELECT pkwiu FROM mg_slin WHERE id = :i", "i", chosen));
                // The unselected item keeps its code.
                Assert.Equal("1.1", EdenHost.Scalar("SELECT pkwiu FROM mg_slin WHERE id = :i", "i", other));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_slin WHERE id IN (:a, :b)", "a", chosen, "b", other);
            }
        }
            [Fact]
        public void Skprkropkisr03ListsTheSalesDocumentWarehousesBatchesAllOrInStock()
        {
            EdenHost.Connect();
            var item = Id("INSERT INTO mg_slin (indek, nazwa, statu) VALUES ('SQ-9', 'Partia', false)");
            // SQD holds the batch of 5, the zero batch is moved there, and SQF's batch of 7 stays
            // outside the document's warehouse.
            var here = Batch(item, "SQD", 5);
            var empty = Batch(item, "SQE", 0);
            var store = EdenHost.Scalar("SELECT id FROM mg_magazyny WHERE magazyn = 'SQD'");
            EdenHost.Execute("UPDATE mg_velsavik SET id_mg_magazyny = :m WHERE id = (SELECT p.id_mg_velsavik " +
                "FROM mg_velsavik_pozycje p JOIN mg_kpr k ON k.id_mg_velsavik_pozycje = p.id WHERE k.id = :k)", "m", store, "k", empty);
            Batch(item, "SQF", 7);
            // Document from M1SalesDocumentLinesTests makes a sales document of operation '2',
            // then moved to SQD.
            var document = M1SalesDocumentLinesTests.Document("SQ", null, "2");
            EdenHost.Execute("UPDATE mg_velsavik SET id_mg_magazyny = :m WHERE id = :d", "m", store, "d", document);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera) VALUES (:d, 1, '2')", "d", document);
            var lines = M1SalesDocumentLinesTests.Lines("edenskprkropkisr03", document);
            try
            {
                EdenPanels.SelectRow(lines, "id", line);
                var column = lines.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(g => g.MappingName == "id_mg_kpr") + 1;
                lines.Grid.CurrentCell.MoveTo(lines.Grid.Binder.PositionToRowIndex(lines.ControlPanelController.Position), column);
                EdenPanels.WithAnswers(() => { lines.Grid.CurrentCell.ShowDropDown(); return true; });
                var batches = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "SKPRKROPKISR03");
                EdenHost.Dialogs.Clear();
                // BKPRSR03ZEROU shows only the batch in stock.
                EdenPanels.Click(batches, "BKPRSR03ZEROU");
                Assert.Equal(here.ToString(), Ids(batches));
                // The line's batch column gets its picker of batches by index and name (its rows may come from the program's cache of that query).
                Assert.True(lines.Grid.GetColStyleInfo("id_mg_kpr").DataSource is Eden.Src.Gui.Dict.IMyDictionary, Dialogs);
                // BKPRSR03ZEROP shows both SQD batches, ids ascending.
                EdenPanels.Click(batches, "BKPRSR03ZEROP");
                Assert.Equal(here + "," + empty, Ids(batches));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            }
            finally
            {
                lines.MyForm.Dispose();
                M1SalesDocumentLinesTests.DropDocument(document);
                DropBatches(item);
                EdenHost.Execute("DELETE FROM mg_slin WHERE id = :a", "a", item);
            }
        }
            [Fact]
        public void MailconfigShowsTheAccountsBodyInTheHtmlEditorAndSavesItsText()
        {
            EdenHost.Connect();
            var account = Id("INSERT INTO email_config (email, title, body) VALUES ('biuro@firma.test', 'Faktura', '<p>Stara</p>')");
            var panel = M1Shipped.Open("edenmailconfig", "MAILCONFIG");
            try
            {
                EdenPanels.SelectRow(panel, "id", account);
                // Panel2 is expected to hold exactly one Editor, which shows the selected
                // account's body as HTML.
                var editor = panel.Panel2.Controls.OfType<Eden.Src.Gui.Controls.Editor.Editor>().Single();
                Assert.Equal("<p>Stara</p>", editor.HtmlValue);
                var c = panel.ControlPanelController;
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                // Editing, changing the editor's text and saving happen in one WithAnswers so "OK"
                // answers the save's dialog.
                EdenPanels.WithAnswers(() => { c.BeginEdit(); editor.EditorSyntax.Text = "<p>Nowa</p>"; c.Save(panel); return true; }, "OK");
                Assert.Equal("<p>Nowa</p>", EdenHost.Scalar("SELECT body FROM email_config WHERE id = :i", "i", account));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM email_config WHERE id = :i", "i", account);
            }
        }
            [Fact]
        public void MailtestSendsATrialMessageFromTheChosenAccountToTheAddressTyped()
        {
            // The listener takes a free loopback port before the account row is written, so that
            // port can go into smtp_port.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            EdenHost.Connect();
            var account = Id("INSERT INTO email_config (email, password, smtp_server, smtp_port, title, body, person) VALUES " +
                "('biuro@firma.test', 'Tajne#2', '127.0.0.1', :p, 'Próba', '<p>Treść próbna</p>', 'Biuro')", "p", ((System.Net.IPEndPoint)listener.LocalEndpoint).Port);
            var panel = M1Shipped.Open("edenmailtest", "MAILCONFIG");
            try
            {
                // SmtpOnce runs on a background task to accept one session while the UI thread
                // sends.
                var received = System.Threading.Tasks.Task.Run(() => M1ReportStockTests.SmtpOnce(listener));
                EdenPanels.SelectRow(panel, "id", account);
                EdenHost.Dialogs.Clear();
                // The first answer is the recipient typed into the prompt, the second closes the
                // result message.
                EdenPanels.Click(panel, "M1MAILTEST", "odbiorca@klient.test", "OK");
                // Waits at most 20 seconds for the session before failing.
                Assert.True(received.Wait(TimeSpan.FromSeconds(20)), Dialogs);
                Assert.Contains("Wiadomość została wysłana.", Dialogs);
                // Item1 holds the SASL PLAIN login: an empty authorization id, then the account's
                // address and password, each after a NUL.
                Assert.Equal("\0biuro@firma.test\0Tajne#2", received.Result.Item1);
                // Item2 is parsed with MimeKit from its UTF-8 bytes to check recipient, subject
                // and HTML body.
                var mail = MimeKit.MimeMessage.Load(new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(received.Result.Item2)));
                Assert.Equal("odbiorca@klient.test", mail.To.Mailboxes.Single().Address);
                Assert.Equal("Próba", mail.Subject);
                Assert.Contains("<p>Treść próbna</p>", mail.HtmlBody);
            }
            finally
            {
                // The listener is stopped before the form is closed and the account deleted.
                listener.Stop();
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM email_config WHERE id = :i", "i", account);
            }
        }
    }
}
