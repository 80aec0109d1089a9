/*
 * Drives five M1 flows through the shipped panels against a live database: a shop sale line
 * printed as a fiscal receipt, the MGSTANKPR stock report, a galvanizing receipt's contact and its
 * BOCR02DRUO print, a blocked contractor on OCR02, and the WPLATPAR parking print. Each test
 * inserts its rows with SQL through Id, opens a panel under a login whose M1 period Period sets,
 * and works it with Choose and Click. It then checks the database rows, the dialogs EdenHost
 * collected, or a printer's spooler lines, and deletes what it made in finally. Printer runs
 * FiscalPrinter.exe on a free port and writes that port into the fiscal row, so receipt printing
 * reaches it; the caller must kill the process afterwards. Period, Printer and Click are internal
 * so other test classes reuse them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// A shop sale's line of a batch picked with its unit and VAT rate printed on the fiscal receipt under the register picked
    /// on SR02's strip; a receipt's line's batch in MGSTANKPR; a galvanizing receipt's contact person on its print BOCR02DRUO;
    /// the parking takings' print WPLATPAR started from its item (351_m1_shop_sale_register_lines_galvanizing_receipt_contacts.sql).
    /// </summary>
    [Collection("Eden")]
    public class M1ShopReceiptStockGalvanizingContactsParkingTests
    {
        /// <summary>
        /// Joins the collected dialog texts so a failing assertion shows what the program said.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends RETURNING id so the insert yields the new row's key; nameValuePairs alternate
        /// parameter name and value, e.g. "m", store binds :m.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>The user's M1 period, as the module's period combo keeps it.</summary>
        internal static void Period(string login, int year, int month) => EdenHost.Execute("DELETE FROM iksys.users_mc WHERE user_name = :u; " +
            "INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES (:u, 'M1', :r, :m, :r, :m, '1')", "u", login, "r", year, "m", month);

        /// <summary>A receipt (a kind of operation 1) of 100 of the item at 2.50 into the warehouse in March 2031, as MR01SPEC saves its line; its batch's id.</summary>
        private static long Receipt(long store, long item, long unit, long vat)
        {
            // A new document kind of operation '1' is made on each call rather than using shipped
            // kinds.
            var kind = Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('PZ139', 'Przyjęcie', '1')");
            var receipt = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, data, rok, mc, ksiegi, rok_kal, mc_kal) " +
                "VALUES (:m, :k, '1', 1, DATE '2031-03-02', 2031, 3, 1, 2031, 3)", "m", store, "k", kind);
            // The test inserts no mg_kpr row itself; the query below expects one tied to this line
            // of 100 at 2.5.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, opera, nazwa2, id_mg_jmiar, id_sl_vat, ilosc, cena0) " +
                "VALUES (:d, 1, :s, '1', 'Srubka', :j, :v, 100, 2.5)", "d", receipt, "s", item, "j", unit, "v", vat);
            // The batch is found through the receipt's line, since its id is not returned by the
            // insert.
            return Convert.ToInt64(EdenHost.Scalar("SELECT k.id FROM mg_kpr k JOIN mg_velsavik_pozycje p ON p.id = k.id_mg_velsavik_pozycje WHERE p.id_mg_velsavik = :d", "d", receipt));
        }

        /// <summary>The shipped workstation's printer (fiscal, ip 127.0.0.1): the fiscal printer stand-in started at a free port, its data folder given.</summary>
        internal static Process Printer(out string data)
        {
            // Port 0 lets the system pick an unused loopback port; the listener only learns that
            // number and is stopped at once so the child process can bind it.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            EdenHost.Execute("UPDATE fiscal SET drukarka_tcp = :p WHERE ip = '127.0.0.1' AND drukarka = 10", "p", port);
            // A new folder per call means the journal.txt a test reads holds only that run's
            // prints.
            data = Path.Combine(Path.GetTempPath(), "edenfiscal-" + Guid.NewGuid());
            var output = new List<string>();
            // Runs FiscalPrinter.exe under mono with the data folder and port as arguments, each
            // path quoted in case it holds spaces.
            var printer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(LocalAppPathProvider.GetExecutableDirectory(), "FiscalPrinter.exe") + "\" \"" + data + "\" " + port)
            {
                UseShellExecute = false, RedirectStandardOutput = true,
            });
            // The handler runs off the test thread, so additions to the list are locked.
            printer.OutputDataReceived += (s, e) => { lock (output) output.Add(e.Data); };
            printer.BeginOutputReadLine();
            // Polls every 50 ms until the process has printed "listening" or 10 seconds have
            // passed; after the timeout it returns anyway.
            for (var waited = DateTime.Now; !output.Contains("listening") && DateTime.Now - waited < TimeSpan.FromSeconds(10); Thread.Sleep(50))
            {
            }
            return printer;
        }

        /// <summary>Clicks the panel's own tool-strip item with its window active, answering its dialogs.</summary>
        internal static void Click(MyControlPanel panel, string item, params string[] answers)
        {
            // The panel's form is made the active window for the click, and the finally resets it
            // even if the click throws.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                panel.Grid.Focus();
                // Prefers the form's own strip when it holds the item and otherwise searches the
                // panel; the answers are given to the dialogs the click raises.
                EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(panel, panel.MyForm) is Control strip && EdenPanels.FindItem(strip, item) != null ? strip : panel, item, answers);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
            // Pumps queued window messages so work the click posted has run before the caller
            // asserts.
            Application.DoEvents();
        }

        /// <summary>
        /// Sets the strip combo's value inside WithAnswers so any dialog the change raises is
        /// answered, then pumps messages so the panel can react to the new value.
        /// </summary>
        private static void Choose(MyControlPanel panel, string combo, object value)
        {
            var box = (ToolStripComboBox)EdenPanels.FindItem(panel, combo);
            EdenPanels.WithAnswers(() => { box.ComboBox.SelectedValue = value; return true; });
            Application.DoEvents();
        }

        /// <summary>
        /// Seeds a unit, a VAT rate, a store with its register, an item and a received batch, then
        /// adds a sale and its line in SR02, prints the receipt and checks the journal and the
        /// reloaded list.
        /// </summary>
        [Fact]
        public void ASaleLineOfABatchPickedIsPrintedOnTheReceiptWithItsUnitAndVatAndTheSalesReloadUnderTheRegisterPicked()
        {
            EdenHost.Connect();
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('sz139')");
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('S139', 'Sklep')");
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, id_mg_magazyny) VALUES ('P139', 'Sklep', :m)", "m", store);
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, id_sl_vat) VALUES ('SRUM6', 'Srubka', :j, :v)", "j", unit, "v", vat);
            var batch = Receipt(store, item, unit, vat);

            // The printer process is running before the panel opens, so the print later reaches
            // it.
            var printer = Printer(out var data);
            // The new sale takes the user's period, which is why the query below filters on
            // rok_kal 2031 and mc_kal 3.
            Period("eden139sr02", 2031, 3);
            var sales = M1Shipped.Open("eden139sr02", "SR02", "Kasa#2026M1");
            try
            {
                // The register picked on the strip, a sale added (of it, March 2031) and its line: the batch picked from its lookup
                // gives the item's name, unit and rate; the quantity and price typed.
                Choose(sales, "SR02_id_mg_rejestry", register);
                // Clearing the dialogs here leaves only those raised by adding and saving for the
                // assertion messages.
                EdenHost.Dialogs.Clear();
                Click(sales, "TBSTDADD");
                Click(sales, "TBSTDSAVE");
                // opera '2' separates the sale from the receipt, which is opera '1'.
                var sale = EdenHost.Scalar("SELECT id FROM mg_velsavik WHERE opera = '2' AND id_mg_rejestry = :r AND rok_kal = 2031 AND mc_kal = 3", "r", register);
                Assert.True(sale != null, Dialogs);
                var lines = M1Shipped.Spec(sales, sale, "M1SR02POZ", "SR02POZ");
                Click(lines, "TBSTDADD");
                M1WarehouseReceiptIssueStockTests.Pick(lines, "id_mg_kpr", "SKPRKROPKI", batch);
                // Quantity 2 and price 4 are typed; name, unit and rate are not typed but come
                // from the picked batch.
                M1WarehouseReceiptIssueStockTests.Type(lines, "ilosc", "2", "cena3", "4");
                Click(lines, "TBSTDSAVE");
                // Name, unit id and rate id must match the batch's item, while quantity and price
                // come back as 2.000 and 4.00.
                Assert.True(("Srubka|" + unit + "|" + vat + "|2.000|4.00").Equals(EdenHost.Scalar("SELECT nazwa2 || '|' || id_mg_jmiar || '|' || id_sl_vat || '|' || ilosc || '|' || cena3 " +
                    "FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :s AND id_mg_kpr = :k", "s", sale, "k", batch)), Dialogs);

                EdenHost.Dialogs.Clear();
                EdenPanels.SelectRow(sales, "id", sale);
                // M1SKLEPPARAGON prints the selected sale; no dialog is expected, and the sale
                // gets receipt number 1.
                Click(sales, "M1SKLEPPARAGON");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Equal(1, EdenHost.Scalar("SELECT nr_paragonu FROM mg_velsavik WHERE id = :s", "s", sale));
                // The line carries name, the rate's letter, quantity 2.000, price 4.00, value 8.00
                // (2 × 4), 0.00 and the unit; the receipt record carries 8.00 twice.
                Assert.Equal(new[] { "line\t1\tSrubka\tA\t2.000\t4.00\t8.00\t0.00\tsz139", "receipt\t1\t8.00\t8.00\t" }, File.ReadAllLines(Path.Combine(data, "journal.txt")));
                // The sales reloaded are the register's of the printed sale's month: it and the next sale started.
                Assert.True(sales.ControlPanelController.Find("id", sale) >= 0 && sales.ControlPanelController.Count == 2, sales.ControlPanelController.Count + " " + Dialogs);
            }
            finally
            {
                // Cleanup disposes the form and kills the printer before deleting rows, children
                // first: receipt records, sale lines, sales, then the register.
                sales.MyForm.Dispose();
                printer.Kill();
                EdenHost.Execute("DELETE FROM mg_paragony WHERE id_mg_velsavik_pozycje IN (SELECT p.id FROM mg_velsavik_pozycje p JOIN mg_velsavik v ON v.id = p.id_mg_velsavik WHERE v.id_mg_rejestry = :r); " +
                    "DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik IN (SELECT id FROM mg_velsavik WHERE id_mg_rejestry = :r); DELETE FROM mg_velsavik WHERE id_mg_rejestry = :r; DELETE FROM mg_rejestry WHERE id = :r",
                    "r", register);
                // Removes the receipt, its lines, batches and the store made by Receipt.
                M1StockCardWarehouseJobsTests.DropBatches(item);
            }
        }

        /// <summary>
        /// Runs M1MGSTANKPR from M1MAGAZYNY for the receipt's period, with WarSelekt limiting the
        /// report to warehouse K39.
        /// </summary>
        [Fact]
        public void MgstankprCountsTheStockOfAReceiptLinesBatch()
        {
            EdenHost.Connect();
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('sz139k')");
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('K39', 'Magazyn')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, id_sl_vat) VALUES ('SRUM6K', 'Srubka', :j, :v)", "j", unit, "v", vat);
            Receipt(store, item, unit, vat);
            var panel = M1Shipped.Open("eden139kpr", "M1MAGAZYNY");
            EdenHost.Dialogs.Clear();
            try
            {
                // The dictionary supplies the report's parameters by name; WarSelekt is an SQL
                // condition.
                var printer = M1Shipped.Report(panel, "M1MGSTANKPR", new Dictionary<string, object>
                {
                    ["roka"] = 2031, ["mca"] = 3, ["ksiegia"] = 1, ["rokKala"] = 2031, ["mcKala"] = 3, ["WarSelekt"] = "magazyn = 'K39'",
                });
                // Flattens the spooler's pages in key order and keeps only the lines starting
                // MGSTANKPR;p0.
                var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Where(l => l.StartsWith("MGSTANKPR;p0")).ToList();
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                // The batch row shows 100 at 2.50 for a value of 250.00 (100 × 2.50); the p03
                // total repeats those figures because only one batch is listed.
                Assert.Equal("MGSTANKPR;p02;K39;SRUM6K;Srubka;sz139k;2.50;100.000;250.00;2031.03.02;PZ139;1;;;;;\nMGSTANKPR;p03;;;Razem;;;100.000;250.00;;;;;;;;;", string.Join("\n", lines));
                printer.MyForm.Dispose();
            }
            finally
            {
                panel.MyForm.Dispose();
                M1StockCardWarehouseJobsTests.DropBatches(item);
            }
        }

        [Fact]
        public void Bocr02druoPrintsTheContactPersonOfTheContractorPickedOnANewReceipt()
        {
            EdenHost.Connect();
            // One statement with CTEs inserts the contractor, one contact person of it and its
            // kontr_perso row, and returns the kontr_perso id the receipt will reference.
            var customer = Convert.ToInt64(EdenHost.Scalar("WITH k AS (INSERT INTO kontr (skrot, nazwa1) VALUES ('ACME139', 'ACME Sp. z o.o.') RETURNING id), " +
                "o AS (INSERT INTO kontr_os_kontakt (id_kontr, imie, nazwisko, tel_kom) SELECT id, 'Jan', 'Kontaktowy', '600100139' FROM k) " +
                "INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id"));
            // The current year is used because the receipts list on the strip is filtered by
            // calendar year.
            var year = DateTime.Today.Year;
            var receipts = M1Shipped.Open("eden139oc", "OCR02");
            try
            {
                Choose(receipts, "OCR02_rok_kal", year.ToString());
                EdenHost.Dialogs.Clear();
                Click(receipts, "TBSTDADD", "OK");
                // The customer picked in the new receipt's contractor cell from the lookup it drops down ("F3 Wstaw"), as a user does.
                var column = receipts.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_kontr_perso") + 1;
                // The binder maps the controller's position to the grid row, so the current cell
                // lands on the new receipt's contractor cell.
                receipts.Grid.CurrentCell.MoveTo(receipts.Grid.Binder.PositionToRowIndex(receipts.ControlPanelController.Position), column);
                EdenPanels.WithAnswers(() => { receipts.Grid.CurrentCell.ShowDropDown(); return true; });
                // The dropdown opens the KSKONTR panel at the bottom of the selected tab; the
                // customer's row is selected there.
                var lookup = (MyControlPanel)DalvofenBuilder.FindBottomControl(receipts.MyForm.TabControl.SelectedTab, "KSKONTR");
                EdenPanels.SelectRow(lookup, "kpid", customer);
                // The insert button is found by its text "F3 Wstaw" on the lookup's first strip.
                var insert = lookup.ToolStrips[0].Items.OfType<ToolStripItem>().First(i => i.Text == "F3 Wstaw");
                EdenPanels.WithAnswers(() => { insert.PerformClick(); return true; }, "OK");
                // Tab to the next cell, the contractor's rule run as the cell is left, and Zapisz.
                EdenPanels.WithAnswers(() => receipts.Grid.CurrentCell.MoveTo(receipts.Grid.CurrentCell.RowIndex, column + 1), "OK");
                Click(receipts, "TBSTDSAVE", "OK");
                var receipt = EdenHost.Scalar("SELECT id FROM ocynk.oc_przyjecie WHERE id_kontr_perso = :k", "k", customer);
                Assert.True(receipt != null, Dialogs);
                // Exactly one oc_kontakt row must exist for the receipt, matching the one contact
                // person seeded.
                Assert.True(1L.Equals(EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_kontakt WHERE id_oc_przyjecie = :p", "p", receipt)), Dialogs);

                EdenHost.Dialogs.Clear();
                EdenPanels.SelectRow(receipts, "id", receipt);
                // The receipt row is selected first, so the print covers that receipt.
                var printer = EdenPanels.RunReportItem(receipts, "M1BOCR02DRUO", false);
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                // The print must hold a line starting BOCR02DRUO;STR; followed by the contact's
                // first and last name.
                Assert.Contains(printer.myImage.Spooler.SelectMany(p => p.Value), l => l.StartsWith("BOCR02DRUO;STR;Jan Kontaktowy;"));
            }
            finally
            {
                receipts.MyForm.Dispose();
                // Contacts are deleted before the receipts they reference; the contractor rows are
                // left in place.
                EdenHost.Execute("DELETE FROM ocynk.oc_kontakt WHERE id_oc_przyjecie IN (SELECT id FROM ocynk.oc_przyjecie WHERE id_kontr_perso = :c); " +
                    "DELETE FROM ocynk.oc_przyjecie WHERE id_kontr_perso = :c", "c", customer);
            }
        }

        /// <summary>
        /// Seeds a contractor with blokada_ksi true and one contact, enters it on a new OCR02
        /// receipt and checks that neither the receipt nor contacts reach the database.
        /// </summary>
        [Fact]
        public void OCR02LeavesANewReceiptUnsavedAndWithoutContactsWhenItsContractorIsBlocked()
        {
            EdenHost.Connect();
            var customer = Convert.ToInt64(EdenHost.Scalar("WITH k AS (INSERT INTO kontr (skrot, blokada_ksi) VALUES ('ZABL139', true) RETURNING id), " +
                "o AS (INSERT INTO kontr_os_kontakt (id_kontr, imie, nazwisko) SELECT id, 'Ewa', 'Zablokowana' FROM k) " +
                "INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id"));
            var receipts = M1Shipped.Open("eden139ocb", "OCR02");
            var controller = receipts.ControlPanelController;
            // Starts as null so the finally's delete matches nothing if adding fails before the id
            // is read.
            object receipt = null;
            try
            {
                Choose(receipts, "OCR02_rok_kal", DateTime.Today.Year.ToString());
                Click(receipts, "TBSTDADD", "OK");
                // The new row's id is read before any save, so the later counts check exactly this
                // receipt.
                receipt = controller.GetCellValue("id");
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() =>
                {
                    // The column's rule is run before and after the value is set, each call with
                    // its own stage number, and the two "OK" answers close the dialogs it raises.
                    controller.RunAlgorCv(1, "id_kontr_perso");
                    controller.SetCellValue("id_kontr_perso", customer);
                    controller.RunAlgorCv(3, "id_kontr_perso");
                    return true;
                }, "OK", "OK");
                // The message containing "jest zablokowany do księgowania" must have been shown.
                Assert.Contains("jest zablokowany do księgowania", Dialogs);
                Assert.True(0L.Equals(EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_przyjecie WHERE id = :p", "p", receipt)), Dialogs);
                Assert.True(0L.Equals(EdenHost.Scalar("SELECT count(*) FROM ocynk.oc_kontakt WHERE id_oc_przyjecie = :p", "p", receipt)), Dialogs);
                // Cancelling drops the unsaved row so closing the form does not try to keep it.
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            }
            finally
            {
                receipts.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_kontakt WHERE id_oc_przyjecie = :p; DELETE FROM ocynk.oc_przyjecie WHERE id = :p", "p", receipt);
            }
        }

        [Fact]
        public void WplatparStartedFromItsItemListsTheTakingsOfTheUsersMonth()
        {
            EdenHost.Connect();
            // Inserts a parking meter, one takings header of July 2031 with status false, and one
            // line of 150 with kwota_b 148 and a difference of 2.
            EdenHost.Execute("WITH p AS (INSERT INTO mg_parkomaty (parkomat) VALUES ('P139') RETURNING id), " +
                "w AS (INSERT INTO mg_wpl_park (data, rok, mc, status) VALUES (DATE '2031-07-17', 2031, 7, false) RETURNING id) " +
                "INSERT INTO mg_wpl_park_spec (id_mg_wpl_park, id_mg_parkomaty, lporz, numer, kwota, kwota_b, roznica) SELECT w.id, p.id, 1, 'W1', 150, 148, 2 FROM w, p");
            // The user's period is set to the takings' month, which the test name says the print
            // lists.
            Period("eden139park", 2031, 7);
            var panel = M1Shipped.Open("eden139park", "SR06");
            try
            {
                EdenHost.Dialogs.Clear();
                // The item opens a window named after the panel plus "_WPLATPAR", holding a
                // PRINTER control.
                EdenPanels.Click(panel, "M1WPLATPAR");
                var window = (MyControl)panel.MyForm.Controls.Find(panel.Name + "_WPLATPAR", true).Single();
                var printer = (MyPrinter)window.Controls.Find("PRINTER", true).Single();
                // The single line and the SUMA row show the same 150.00, 148.00 and 2.00, since
                // there is only one line.
                Assert.Equal(new[] { "WPLATPAR;p01;1;2031-07-17 00:00:00;P139;W1;150.00;148.00;2.00;", "WPLATPAR;p02;;;;SUMA;150.00;148.00;2.00;" },
                    printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Where(l => l.StartsWith("WPLATPAR;p0")));
            }
            finally
            {
                panel.MyForm.Dispose();
                // The header delete matches on year and month only, so it removes every takings
                // header of that month.
                EdenHost.Execute("DELETE FROM mg_wpl_park_spec WHERE id_mg_parkomaty IN (SELECT id FROM mg_parkomaty WHERE parkomat = 'P139'); " +
                    "DELETE FROM mg_wpl_park WHERE rok = 2031 AND mc = 7; DELETE FROM mg_parkomaty WHERE parkomat = 'P139'");
            }
        }
    }
}
