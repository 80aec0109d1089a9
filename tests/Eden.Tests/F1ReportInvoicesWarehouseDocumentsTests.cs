/*
 * Checks three shipped purchase-invoice reports on ZR02 (FAKZDOW, FAKZDOW2, FAKZDOW3) against
 * invoices inserted with or without a linked warehouse receipt. Each test inserts an invoice and
 * its items in its own year, runs the report item with the period parameters it needs, filters the
 * spooled lines by the report's p01 prefix, and asserts a single matching row. The failure message
 * joins those rows with any dialogs raised.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's statement of purchase invoices and their warehouse documents FAKZDOW2, from its item on ZR02.</summary>
    [Collection("Eden")]
    public class F1ReportInvoicesWarehouseDocumentsTests
    {
        /// <summary>
        /// An invoice of net 80 linked to a receipt of 100 with a returned line of 20: the receipt's amount
        /// prints 80 and the invoice reads as settled (T).
        /// </summary>
        [Fact]
        public void Fakzdow2SettlesAnInvoiceWithAReceiptThatHasAReturnedLine()
        {
            F1AlgorTests.LogIn();
            var sd = F1AlgorTests.Id("INSERT INTO sl_sd (sd) VALUES ('FZ')");
            var register = F1AlgorTests.Id("INSERT INTO ks_rejestry DEFAULT VALUES");
            var invoice = F1AlgorTests.Id("INSERT INTO ks_faz (lp_fak, nr_dowodu, rok_kal, mc_kal, ksiegi, id_sl_sd, ndowo, anul, id_ks_rejestry) " +
                "VALUES (1, 'FZ/77', 2057, 4, 0, :sd, 1, false, :r)", "sd", sd, "r", register);
            // roz_pz marks the net 80 item as one settled against a receipt.
            EdenHost.Execute("INSERT INTO ks_faz_poz (id_ks_faz, roz_pz, k_netto) VALUES (:f, true, 80)", "f", invoice);
            var receipt = F1AlgorTests.Id("INSERT INTO mg_velsavik (numer, rok_kal, mc_kal, id_mg_magazyny, id_mg_dowody) VALUES (7, 2057, 4, :m, :d)",
                "m", F1AlgorTests.Id("INSERT INTO mg_magazyny (magazyn) VALUES ('M7')"), "d", F1AlgorTests.Id("INSERT INTO mg_dowody (typdo) VALUES ('PZ')"));
            // Line opera 1 takes 10 at 10 (100) and line opera 2 returns 2 at 10 (20), so the
            // receipt nets 100 - 20 = 80 and matches the invoice's 80.
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, opera, ilosc, cena0, cena3) VALUES (:r, '1', 10, 10, 10), (:r, '2', 2, 10, 10)", "r", receipt);
            // Links the invoice to the receipt; this row is what the report follows from invoice
            // to warehouse document.
            EdenHost.Execute("INSERT INTO dekret_mg_fz (id_ks_faz, id_mg_velsavik) VALUES (:f, :r)", "f", invoice, "r", receipt);

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZR02", "ZR02"), "F1RFAKZDOW2", false,
                new Dictionary<string, object> { ["rokKalc"] = 2057, ["ksiegic"] = 0 });

            var rows = printer.myImage.Spooler.SelectMany(p => p.Value).Where(l => l.StartsWith("FAKZDOW2;p01;")).ToList();
            Assert.True(rows.Count == 1 && rows[0].Contains(";T;2057;4;M7;PZ;7;80.00;80.00;"), string.Join(" | ", rows.Concat(EdenHost.Dialogs)));
            printer.MyForm.Dispose();
        }

        /// <summary>FAKZDOW prints an invoice line with no warehouse document with its whole net amount as the difference.</summary>
        [Fact]
        public void FakzdowShowsTheNetAmountAsTheDifferenceOfALineWithoutAWarehouseDocument()
        {
            F1AlgorTests.LogIn();
            // No link to any warehouse document is made for this invoice, so its item has nothing
            // to settle against.
            var invoice = F1AlgorTests.Id("INSERT INTO ks_faz (lp_fak, nr_dowodu, rok_kal, mc_kal, ksiegi, anul) VALUES (4, 'FZ/94', 2061, 2, 0, false)");
            EdenHost.Execute("INSERT INTO ks_faz_poz (id_ks_faz, k_netto) VALUES (:f, 45)", "f", invoice);

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZR02", "ZR02"), "F1RFAKZDOW", false);

            // The prefix carries the invoice's lp_fak 4, and the number FZ/94 picks out this
            // test's row.
            var rows = printer.myImage.Spooler.SelectMany(p => p.Value).Where(l => l.StartsWith("FAKZDOW;p01;4;") && l.Contains("FZ/94")).ToList();
            Assert.True(rows.Count == 1 && rows[0].EndsWith(";45.00;"), string.Join(" | ", rows.Concat(EdenHost.Dialogs)));
            printer.MyForm.Dispose();
        }

        /// <summary>FAKZDOW3 lists a purchase invoice with no warehouse document at all (its receipt columns empty).</summary>
        [Fact]
        public void Fakzdow3ListsAnInvoiceWithoutAReceipt()
        {
            F1AlgorTests.LogIn();
            var invoice = F1AlgorTests.Id("INSERT INTO ks_faz (lp_fak, nr_dowodu, rok_kal, mc_kal, ksiegi, anul) VALUES (3, 'FZ/93', 2059, 6, 0, false)");
            // roz_pz is true, yet no receipt is linked, so the row must still appear with its
            // receipt columns empty.
            EdenHost.Execute("INSERT INTO ks_faz_poz (id_ks_faz, roz_pz, k_netto) VALUES (:f, true, 45)", "f", invoice);

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZR02", "ZR02"), "F1RFAKZDOW3", false,
                new Dictionary<string, object> { ["rokKala"] = 2059, ["ksiegia"] = 0, ["mcKala"] = 6, ["rokKalb"] = 2059, ["ksiegib"] = 0, ["mcKalb"] = 6 });

            var rows = printer.myImage.Spooler.SelectMany(p => p.Value).Where(l => l.StartsWith("FAKZDOW3;p01;2059;")).ToList();
            Assert.True(rows.Count == 1 && rows[0].Contains(";45.00;"), string.Join(" | ", rows.Concat(EdenHost.Dialogs)));
            printer.MyForm.Dispose();
        }
    }
}
