/*
 * Exercises the invoice-lines panel SR01POZ against rows inserted straight into the database. Each
 * test builds a contractor, store, register, invoice, warehouse document and lines with Invoice,
 * and logs a user of its own into SR01 through M1Shipped.Open. Lines then opens the documents and,
 * below them, the lines, and the test asserts on drawn sums, recorded dialog texts or cell values
 * read back. Show moves the already open panels to another invoice, so one test can check several
 * invoices without reopening anything. Every test disposes the SR01 form in its finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>An invoice's lines SR01POZ below its warehouse documents (button "Pozycje dokumentu" on SR01VELSAVIK), with their own
    /// script (sums drawn, the add and delete refusals, renumbering after a delete) and the column rules SR01POZ_cena2w/_ilosc.</summary>
    [Collection("Eden")]
    public class M1SalesInvoiceLinesTests
    {
        /// <summary>
        /// Appends RETURNING id to the statement, so it suits only a single-row INSERT into a table
        /// with an id column; the scalar comes back as a long.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Clears the recorded dialogs first, so the returned text, joined by " | ", holds only the
        /// dialogs raised while the action ran with the queued answers.
        /// </summary>
        private static string Do(Action action, params string[] answers)
        {
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { action(); return true; }, answers);
            return string.Join(" | ", EdenHost.Dialogs);
        }

        /// <summary>
        /// Keeps only the text entries the panel's picture box would paint, trimmed of padding, so
        /// sums can be matched as plain strings such as 180.00.
        /// </summary>
        internal static string[] Drawn(MyControlPanel panel) => panel.PictureBox.PainterParams.Where(p => p.IsText).Select(p => Convert.ToString(p.TextLabel).Trim()).ToArray();

        /// <summary>Inserts an invoice (the given extra columns), its warehouse document and lines (quantity, cena1, cena2, VAT id); returns invoice, document.</summary>
        private static (long invoice, long document) Invoice(int number, string nb, string extra, params object[][] lines)
        {
            // The number seeds the contractor code, store, register code, invoice number and
            // document number, so each call in a test uses its own number. The contractor starts
            // with jmiar_przel false, the customer without unit conversions that the conversion
            // test relies on.
            var contractor = Id("INSERT INTO kontr (nr_kontr, skrot, k_zadluzenia, jmiar_przel) VALUES (:n, 'Klient', 0, false)", "n", "K" + number);
            var customer = Id("INSERT INTO kontr_perso (id_kontr, kp) VALUES (:k, 'K')", "k", contractor);
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES (:n, 'Magazyn')", "n", number.ToString());
            // The same N or B flag is written to both the register and the invoice.
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, netto_brutto) VALUES (:c, 'Faktury', :nb)", "c", "FV" + number, "nb", nb);
            var kind = Id("INSERT INTO mg_dowody (nazwa, opera, alg_pozycji) VALUES ('WZ', '2', '00')");
            // extra must name exactly one further column, which gets the literal true, as ",
            // bloka" does for the locked invoice; an empty extra adds neither column nor value.
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, rodzaj, zlepr, id_kontr_perso, id_mg_rejestry, netto_brutto" + extra + ") " +
                "VALUES (:n, 'F', 'K', :k, :r, :nb" + (extra.Length > 0 ? ", true" : "") + ")", "n", number, "k", customer, "r", register, "nb", nb);
            // Every document falls in January 2026, the month the refusal test opens in M1.
            var document = Id("INSERT INTO mg_velsavik (id_mg_sprzedaz, numer, opera, id_mg_magazyny, id_mg_dowody, rok_kal, mc_kal, ksiegi) " +
                "VALUES (:s, :n, '2', :m, :d, 2026, 1, 1)", "s", invoice, "n", number, "m", store, "d", kind);
            // Lines get lporz 1, 2, 3 in argument order, and each array is read as quantity,
            // cena1, cena2 and VAT id.
            var lp = 1;
            foreach (var l in lines)
                EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, ilosc, cena1, cena2, id_sl_vat, nazwa) VALUES (:d, :lp, :i, :c1, :c2, :v, 'Towar')",
                    "d", document, "lp", lp++, "i", l[0], "c1", l[1], "c2", l[2], "v", l[3]);
            return (invoice, document);
        }

        /// <summary>Opens the invoice's documents and the document's lines below them by their buttons.</summary>
        private static (MyControlPanel docs, MyControlPanel lines) Lines(MyControlPanel sales, long invoice, long document)
        {
            // M1Shipped.Spec selects the invoice's row, clicks the OpenSpec item and picks the
            // detail panel by its name.
            var docs = M1Shipped.Spec(sales, invoice, "M1SR01VELSAVIK", "SR01VELSAVIK");
            // Cleared here so the "Błąd" checks after Lines see only what the lines panel raised
            // while opening, each prompt answered OK.
            EdenHost.Dialogs.Clear();
            var lines = EdenPanels.WithAnswers(() => M1Shipped.Spec(docs, document, "M1SR01POZ", "SR01POZ"), "OK");
            // Pumps pending window messages so work queued by the opening runs before drawn texts
            // are read.
            Application.DoEvents();
            return (docs, lines);
        }

        /// <summary>Moves the open documents and lines to another invoice's document, as the user picks its rows, and reloads them.</summary>
        private static void Show(MyControlPanel sales, (MyControlPanel docs, MyControlPanel lines) open, long invoice, long document)
        {
            // The invoice is picked before the documents reload, and the document before the lines
            // reload, so each reload follows the row just picked above it.
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() =>
            {
                EdenPanels.SelectRow(sales, "id", invoice);
                open.docs.ControlPanelController.ReloadData(true, true);
                EdenPanels.SelectRow(open.docs, "id", document);
                open.lines.ControlPanelController.ReloadData(true, true);
                Application.DoEvents();
                return true;
            }, "OK");
            // The reload runs no panel routine; the lines' load routine (A01) is run as a load runs it.
            EdenPanels.RunAlgor(open.lines, "SR01POZ", 1, "OK");
        }

        [Fact]
        public void Sr01pozDrawsTheLineTheDocumentAndTheInvoiceNetOrGross()
        {
            EdenHost.Connect();
            // One 23% rate serves both invoices.
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var net = Invoice(22601, "N", "", new object[] { 2m, 100m, 90m, vat }, new object[] { 1m, 10m, 10m, vat });
            var gross = Invoice(22602, "B", "", new object[] { 1m, 123m, 123m, vat });
            var sales = M1Shipped.Open("edensr01poz1", "SR01");
            try
            {
                var open = Lines(sales, net.invoice, net.document);
                // No dialog may carry "Błąd" while the lines open.
                Assert.True(!EdenHost.Dialogs.Any(d => d.Contains("Błąd")), string.Join(" | ", EdenHost.Dialogs));
                var drawn = Drawn(open.lines);
                // The first line 2 x 90 = 180.00 net; the document before the discount 210.00, after it 190.00 (VAT 43.70, 233.70).
                Assert.Contains("180.00", drawn);
                Assert.Contains("210.00", drawn);
                Assert.Contains("190.00", drawn);
                Assert.Contains("233.70", drawn);
                // Closing the lines' window (A02), with no document changed, cancels no entries (its flag, set only by a
                // delete, read as false while unset). SR01's and SR01VELSAVIK's sums (their A41), which it redraws, fail
                // in this host from the lines' window and are not asserted here.
                EdenHost.Dialogs.Clear();
                EdenPanels.RunAlgor(open.lines, "SR01POZ", 2, "OK", "OK", "OK");
                // Neither a report naming routine SR01POZ,2 nor a reprint prompt may appear.
                Assert.True(!EdenHost.Dialogs.Any(d => d.Contains("SR01POZ,2") || d.Contains("ponowne wydrukowanie")), string.Join(" | ", EdenHost.Dialogs));

                // A gross invoice carves the VAT out of the gross price: 123.00 at 23% is 100.00 net, 23.00 VAT.
                Show(sales, open, gross.invoice, gross.document);
                Assert.True(!EdenHost.Dialogs.Any(d => d.Contains("Błąd")), string.Join(" | ", EdenHost.Dialogs));
                drawn = Drawn(open.lines);
                // Assert.True is used with every painted text as the message, so a failure shows
                // what was drawn.
                Assert.True(drawn.Contains("100.00"), string.Join(" ", drawn));
                Assert.Contains("23.00", drawn);
            }
            finally
            {
                // Closing the form in finally releases it even when an assertion fails.
                sales.MyForm.Dispose();
            }
        }

        [Fact]
        public void Sr01pozRefusesLinesOnALockedOrJournalledInvoiceAndRenumbersAfterADelete()
        {
            EdenHost.Connect();
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('8', 8)");
            // ", bloka" sets the invoice's bloka column to true through Invoice's extra parameter.
            var locked = Invoice(22611, "N", ", bloka", new object[] { 1m, 5m, 5m, vat });
            var journalled = Invoice(22612, "N", "", new object[] { 1m, 5m, 5m, vat });
            // A journal number lp_dz of 7 on an otherwise unlocked invoice.
            EdenHost.Execute("UPDATE mg_sprzedaz SET lp_dz = 7 WHERE id = :s", "s", journalled.invoice);
            var openInvoice = Invoice(22613, "N", "", new object[] { 1m, 5m, 5m, vat }, new object[] { 2m, 6m, 6m, vat }, new object[] { 3m, 7m, 7m, vat });
            // The invoices' month open in M1 (the month another class left there put back after).
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) SELECT 'M1', 2026, 1 WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = 'M1')");
            // Saves the current M1 month as year * 100 + month, so 2026 and 1 become 202601 for
            // the finally block to split back.
            var saved = EdenHost.Scalar("SELECT rok_kal * 100 + mc_kal FROM iksys.moduly WHERE modul = 'M1' LIMIT 1");
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 1 WHERE modul = 'M1'");
            var sales = M1Shipped.Open("edensr01poz2", "SR01");
            try
            {
                var open = Lines(sales, locked.invoice, locked.document);
                var lines = open.lines;
                // The refusal is acknowledged with OK.
                var dialogs = Do(() => lines.ControlPanelController.AddNew(), "OK");
                Assert.Contains("Faktura zablokowana - nie można dodawać!", dialogs);

                Show(sales, open, journalled.invoice, journalled.document);
                EdenPanels.SelectRow(lines, "lporz", 1);
                // The delete is confirmed with Yes and the refusal acknowledged with OK.
                dialogs = Do(() => lines.ControlPanelController.Delete(), "Yes", "OK");
                Assert.Contains("Faktura zablokowana, lp dziennika zostało ustawione !", dialogs);
                // The count staying at 1 shows the refused delete left the line in the database.
                Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d", "d", journalled.document));

                // On an open invoice the first line goes and the others are numbered 1, 2 again.
                Show(sales, open, openInvoice.invoice, openInvoice.document);
                EdenPanels.SelectRow(lines, "lporz", 1);
                dialogs = Do(() => lines.ControlPanelController.Delete(), "Yes", "OK");
                Assert.True(!dialogs.Contains("Błąd"), dialogs);
                // round(ilosc) prints whole quantities, so the two lines left, of quantities 2 and
                // 3, read "1:2,2:3" in lporz order.
                Assert.Equal("1:2,2:3", Convert.ToString(EdenHost.Scalar(
                    "SELECT string_agg(lporz || ':' || round(ilosc), ',' ORDER BY lporz) FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d", "d", openInvoice.document)));
            }
            finally
            {
                sales.MyForm.Dispose();
                // 202601 / 100 is 2026 and 202601 % 100 is 1, putting the saved month back even
                // after a failed assertion.
                EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = :s / 100, mc_kal = :s % 100 WHERE modul = 'M1'", "s", saved);
            }
        }

        [Fact]
        public void Sr01pozColumnRulesTakeTheDiscountedCurrencyPriceAndTheConversionQuantity()
        {
            EdenHost.Connect();
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('5', 5)");
            // One line of 4 at 10 with a 5% rate.
            var invoice = Invoice(22621, "N", "", new object[] { 4m, 10m, 10m, vat });
            var sales = M1Shipped.Open("edensr01poz3", "SR01");
            try
            {
                var lines = Lines(sales, invoice.invoice, invoice.document).lines;
                // The line's id, by which EditRow finds the row.
                var line = EdenHost.Scalar("SELECT id FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d", "d", invoice.document);
                // 10% off 100.00 in the currency is 90.00; no discount keeps the price.
                Assert.Equal("90", EdenPanels.EditRow(lines, line, "cena2w", false, 3, new object[] { "cena1w", 100m, "pr_rabatu", 10m }, "cena2w"));
                Assert.Equal("55.5", EdenPanels.EditRow(lines, line, "cena2w", false, 3, new object[] { "cena1w", 55.5m, "pr_rabatu", 0m }, "cena2w"));
                // The quantity is the conversion quantity too.
                Assert.Equal("6", EdenPanels.EditRow(lines, line, "ilosc", false, 2, new object[] { "ilosc", 6m }, "ilosc_przel"));
            }
            finally
            {
                sales.MyForm.Dispose();
            }
        }

        [Fact]
        public void Sr01pozConversionAndDiscountFollowTheInvoicesPriceListAndCustomer()
        {
            EdenHost.Connect();
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('0', 0)");
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('SR01POZ-K', 'Klej')");
            var box = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('kart')");
            var list = Id("INSERT INTO mg_cennik (nazwa) VALUES ('Hurt 22631')");
            // Three prices of the box on the list, starting in January, March and May, each with
            // rabat_blokada set.
            EdenHost.Execute("INSERT INTO mg_ceny (id_mg_cennik, id_mg_slin, id_mg_jmiar, cena, d_od, rabat_blokada) VALUES " +
                "(:l, :s, :j, 40, '2026-01-01', true), (:l, :s, :j, 50, '2026-03-01', true), (:l, :s, :j, 60, '2026-05-01', true)", "l", list, "s", item, "j", box);
            // One box holds 12 of the item.
            var conversion = Id("INSERT INTO mg_przeliczniki (id_mg_slin, id_mg_jmiar, przelicznik, oznaczenie) VALUES (:s, :j, 12, 12)", "s", item, "j", box);
            // A receipt, its line of 100 and a batch with stock 100 give the invoice lines a batch
            // to point to.
            var receipt = Id("INSERT INTO mg_velsavik (numer, opera) VALUES (22630, '1')");
            var receiptLine = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, ilosc) VALUES (:d, 1, :s, 100)", "d", receipt, "s", item);
            var batch = Id("INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) VALUES (:p, '1', 100)", "p", receiptLine);
            // Two identical invoices of 24 at 100; only the first customer is switched to unit
            // conversion below.
            var converting = Invoice(22631, "N", "", new object[] { 24m, 100m, 100m, vat });
            var plain = Invoice(22632, "N", "", new object[] { 24m, 100m, 100m, vat });
            // Reaches the first invoice's contractor through its customer row.
            EdenHost.Execute("UPDATE kontr SET jmiar_przel = true WHERE id = (SELECT kp.id_kontr FROM kontr_perso kp JOIN mg_sprzedaz s ON s.id_kontr_perso = kp.id WHERE s.id = :s)", "s", converting.invoice);
            // Both invoices use the list and a sale date after the second price starts and before
            // the third one does.
            EdenHost.Execute("UPDATE mg_sprzedaz SET id_mg_cennik = :l, d_sprzedazy = '2026-03-10' WHERE id IN (:a, :b)", "l", list, "a", converting.invoice, "b", plain.invoice);
            // Both invoices' lines point to the batch and the item and take opera 2, like their
            // documents.
            EdenHost.Execute("UPDATE mg_velsavik_pozycje SET id_mg_kpr = :k, id_mg_slin = :s, opera = '2' WHERE id_mg_velsavik IN (:a, :b)", "k", batch, "s", item, "a", converting.document, "b", plain.document);
            var sales = M1Shipped.Open("edensr01poz4", "SR01");
            try
            {
                var open = Lines(sales, converting.invoice, converting.document);
                var line = EdenHost.Scalar("SELECT id FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d", "d", converting.document);
                // 24 pieces are 2 boxes of 12; the box's price on the list at the date of sale (from March) is 50.
                var read = EdenPanels.EditRow(open.lines, line, "id_mg_przeliczniki", false, 3, new object[] { "id_mg_przeliczniki", conversion }, "ilosc_przel", "cena1").Split(' ');
                // Two values come back space-separated, ilosc_przel then cena1, and are parsed
                // invariantly so the decimal point does not depend on the culture.
                Assert.Equal(2m, decimal.Parse(read[0], System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal(50m, decimal.Parse(read[1], System.Globalization.CultureInfo.InvariantCulture));
                // The list forbids a discount on the item; without a discount the price after it is the price.
                EdenHost.Dialogs.Clear();
                // A 5% discount on the blocked item must be refused with the message checked
                // below.
                EdenPanels.EditRow(open.lines, line, "pr_rabatu", false, 2, new object[] { "pr_rabatu", 5m }, "pr_rabatu");
                Assert.Contains("Dla wybranego indeksu nie można stosować rabatu!", string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal("80 72", EdenPanels.EditRow(open.lines, line, "pr_rabatu", false, 3, new object[] { "cena1", 80m, "cena1w", 72m, "pr_rabatu", 0m }, "cena2", "cena2w"));
                // With 10% off, 80 becomes 72 and 72 becomes 64.8, so the discount reaches both
                // the price and its currency price.
                Assert.Equal("72 64.8", EdenPanels.EditRow(open.lines, line, "pr_rabatu", false, 3, new object[] { "cena1", 80m, "cena1w", 72m, "pr_rabatu", 10m }, "cena2", "cena2w"));

                // A customer without unit conversions: the unit is cleared and the user told.
                Show(sales, open, plain.invoice, plain.document);
                line = EdenHost.Scalar("SELECT id FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d", "d", plain.document);
                EdenHost.Dialogs.Clear();
                // The expected single space is the two read columns, both empty, joined by a
                // space.
                Assert.Equal(" ", EdenPanels.EditRow(open.lines, line, "id_mg_przeliczniki", false, 3, new object[] { "id_mg_przeliczniki", conversion }, "id_mg_przeliczniki", "ilosc_przel"));
                Assert.Contains("Przy tym kontrahencie nie występują przeliczniki jednostek miar!", string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                sales.MyForm.Dispose();
            }
        }

        /// <summary>Chooses the batch on the line as the grid does when the cell is left (routines 2 and 3); returns the read columns, the edit cancelled.</summary>
        private static string Choose(MyControlPanel lines, object line, object batch, params string[] read)
        {
            EdenPanels.SelectRow(lines, "id", line);
            EdenPanels.ChangeCell(lines, "id_mg_kpr", batch);
            // Reads each requested column invariantly formatted and joins them with spaces, so an
            // empty column leaves a trailing or doubled space.
            var text = string.Join(" ", Array.ConvertAll(read, f => Convert.ToString(lines.ControlPanelController.GetCellValue(f), System.Globalization.CultureInfo.InvariantCulture)));
            // Cancelling keeps the stored line unchanged, so each call starts from the same row.
            lines.ControlPanelController.CancelEdit();
            return text;
        }

        [Fact]
        public void Sr01pozBatchFillsTheLineTakesAStockedBatchThePriceAndTheCustomersDiscount()
        {
            EdenHost.Connect();
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('szt')");
            var listed = Id("INSERT INTO mg_slin (indek, nazwa, id_sl_vat, kod_gtu) VALUES ('SR01POZ-L', 'Listwa', :v, 'GTU_06')", "v", vat);
            var unlisted = Id("INSERT INTO mg_slin (indek, nazwa, id_sl_vat) VALUES ('SR01POZ-U', 'Uchwyt', :v)", "v", vat);
            // A net list with a 25% margin and a single price, 30 for the listed item.
            var list = Id("INSERT INTO mg_cennik (nazwa, netto_brutto, marza) VALUES ('Detal 22641', 'N', 25)");
            EdenHost.Execute("INSERT INTO mg_ceny (id_mg_cennik, id_mg_slin, cena, d_od) VALUES (:l, :s, 30, '2026-01-01')", "l", list, "s", listed);
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('22641', 'Magazyn')");
            // Receipts: the listed item's old batch is used up, a newer one holds stock; the unlisted item bought at 8.00.
            long Batch(long item, string date, decimal stock, decimal price)
            {
                // Each batch gets a receipt of its own in the store on the given date, whose line
                // holds 100 of the item at purchase price cena0; the batch's stock is set
                // separately.
                var receipt = Id("INSERT INTO mg_velsavik (numer, opera, id_mg_magazyny, data) VALUES (22640, '1', :m, :d::date)", "m", store, "d", date);
                var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, id_mg_jmiar, id_sl_vat, nazwa2, ilosc, cena0) VALUES (:r, 1, :s, :j, :v, 'partia', 100, :c)",
                    "r", receipt, "s", item, "j", unit, "v", vat, "c", price);
                return Id("INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) VALUES (:p, '1', :st)", "p", line, "st", stock);
            }
            var empty = Batch(listed, "2026-01-05", 0m, 20m);
            var stocked = Batch(listed, "2026-02-05", 40m, 21m);
            var other = Batch(unlisted, "2026-02-06", 10m, 8m);
            // Two lines at zero prices, to be filled from a batch.
            var invoice = Invoice(22641, "N", "", new object[] { 1m, 0m, 0m, vat }, new object[] { 1m, 0m, 0m, vat });
            var transfer = Id("INSERT INTO mg_spzap (spzap, opis) VALUES ('P22641', 'Przelew')");
            // The invoice gets the list, a sale date after the list price starts, and a payment
            // method.
            EdenHost.Execute("UPDATE mg_sprzedaz SET id_mg_cennik = :l, d_sprzedazy = '2026-03-10', id_mg_spzap = :z WHERE id = :s", "l", list, "z", transfer, "s", invoice.invoice);
            // The document moves to the store that holds the batches.
            EdenHost.Execute("UPDATE mg_velsavik SET id_mg_magazyny = :m WHERE id = :d", "m", store, "d", invoice.document);
            EdenHost.Execute("UPDATE mg_velsavik_pozycje SET opera = '2' WHERE id_mg_velsavik = :d", "d", invoice.document);
            // The customer gets a 7.5% discount on the listed item only, which is why the unlisted
            // item later reads no discount.
            EdenHost.Execute("INSERT INTO kontr_rabat (id_kontr_perso, id_mg_slin, p_rabatu) SELECT id_kontr_perso, :s, 7.5 FROM mg_sprzedaz WHERE id = :i", "s", listed, "i", invoice.invoice);
            var first = EdenHost.Scalar("SELECT id FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d AND lporz = 1", "d", invoice.document);
            var second = EdenHost.Scalar("SELECT id FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d AND lporz = 2", "d", invoice.document);
            // The second line already holds the stocked batch, which raises the warning when the
            // first line picks it.
            EdenHost.Execute("UPDATE mg_velsavik_pozycje SET id_mg_kpr = :k WHERE id = :p", "k", stocked, "p", second);
            var sales = M1Shipped.Open("edensr01poz5", "SR01");
            try
            {
                var lines = Lines(sales, invoice.invoice, invoice.document).lines;
                // The used-up batch gives way to the stocked one, which the other line has already: warned of.
                EdenHost.Dialogs.Clear();
                var read = Choose(lines, first, empty, "id_mg_kpr", "id_mg_slin", "nazwa2", "cena0", "id_mg_jmiar", "id_sl_vat", "kod_gtu", "cena1", "pr_rabatu");
                // The stocked batch is expected to replace the used-up one and bring its item,
                // name, purchase price 21.00, unit, VAT and GTU code, together with the list price
                // 30 and the customer's 7.50.
                Assert.True(string.Join(" ", stocked, listed, "partia", "21.00", unit, vat, "GTU_06", "30.0000", "7.50") == read, read + " | " + string.Join(" | ", EdenHost.Dialogs));
                Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("Asortyment z wybranej dostawy jest już użyty w bieżącej fakturze."), string.Join(" | ", EdenHost.Dialogs));
                // An item not on the list: the list's 25% margin on the purchase price 8.00.
                read = Choose(lines, first, other, "id_mg_slin", "cena1", "pr_rabatu");
                // 8.00 plus 25% is 10.00, and the empty pr_rabatu leaves a trailing space after
                // it.
                Assert.Equal(string.Join(" ", unlisted, "10.00", ""), read);
            }
            finally
            {
                sales.MyForm.Dispose();
            }
        }

        [Fact]
        public void Sr01pserGivesTheLastSerialNumberOfALine()
        {
            EdenHost.Connect();
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            // One line of 5 pieces.
            var invoice = Invoice(22651, "N", "", new object[] { 5m, 10m, 10m, vat });
            var line = EdenHost.Scalar("SELECT id FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :d", "d", invoice.document);
            var sales = M1Shipped.Open("edensr01pser", "SR01");
            try
            {
                var lines = Lines(sales, invoice.invoice, invoice.document).lines;
                EdenHost.Dialogs.Clear();
                // The serials panel opens below the line like the other detail panels, and no
                // dialog may appear.
                var serials = EdenPanels.WithAnswers(() => M1Shipped.Spec(lines, line, "M1SR01PSER", "SR01PSER"), "OK").ControlPanelController;
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // A new range of the line: 5 pieces from SN0098 end at SN0102.
                EdenPanels.WithAnswers(() => { serials.AddNew(); return true; }, "OK");
                // The first number and the piece count are set, then column routine 3 runs for
                // sztuk as an edit of that cell would run it.
                serials.SetCellValue("nr_seryjny_od", "SN0098");
                serials.SetCellValue("sztuk", (short)5);
                serials.RunAlgorCv(3, "sztuk");
                var last = serials.GetCellValue("nr_seryjny_do");
                // Cancelling drops the new range, so no serial row is saved.
                serials.CancelEdit();
                // SN0098 to SN0102 is five numbers counting the first, and the four digits are
                // kept.
                Assert.Equal("SN0102", last);
            }
            finally
            {
                sales.MyForm.Dispose();
            }
        }
    }
}
