/*
 * Prints three reports from the items of their panels and checks the spooled text for values of
 * rows the test seeds. Each test inserts its own rows, opens the panel, runs the report item
 * through EdenPanels.RunReportItem with false, joins the spooled lines with AllLines, asserts that
 * no dialog appeared and that the expected strings are there, then deletes what it inserted in a
 * finally block. The third test connects instead of logging in, opens its panel through M1Shipped
 * and reaches the printed panel as a spec of the inserted sales invoice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.MyGraphics;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's prints of the purchase invoices' hand-over list RAPORTA12 (ZR01) of the purchase registers BZA01DRU (ZA01) and of the sales posting schemes BZA03DRU (M1's SPLDEKR), from their shipped items.</summary>
    [Collection("Eden")]
    public class F1RegisterPrintsTests
    {
        /// <summary>
        /// Orders the spooler's entries by their keys and concatenates each entry's lines, so text
        /// spread over several entries is checked in key order.
        /// </summary>
        private static List<string> AllLines(MyPrinter printer) => printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();

        [Fact]
        public void Raporta12ListsThePurchaseInvoicesWithTheirRegisterSupplierPaymentAndUnit()
        {
            F1AlgorTests.LogIn();
            // Each seeded value carries 87, so the strings searched for in the print can only come
            // from these rows.
            var reg = F1AlgorTests.Id("INSERT INTO ks_rejestry (rejestr, nazwa) VALUES ('ZK87', 'Zakup RAPORTA12')");
            var kontr = F1AlgorTests.Id("INSERT INTO kontr (skrot, nazwa1) VALUES ('Hurt87', 'Hurtownia Raportowa')");
            var kp = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", kontr);
            var spzap = F1AlgorTests.Id("INSERT INTO mg_spzap (spzap) VALUES ('przelew87')");
            var kom = F1AlgorTests.Id("INSERT INTO sl_kom_org (kom_org) VALUES ('DZ87')");
            // The first invoice is live and has a payment and a unit; the second is cancelled
            // (anul true, 999) and has neither, yet both must print.
            var ids = new[]
            {
                F1AlgorTests.Id("INSERT INTO ks_faz (nr_dowodu, lp_fak, lp_rej, rok_fak, id_ks_rejestry, zlepr, id_kontr_perso, id_mg_spzap, id_sl_kom_org, kwota, anul) " +
                    "VALUES ('FZ/87/1', 1, 5, 2087, :r, 'K', :kp, :s, :o, 200.00, false)", "r", reg, "kp", kp, "s", spzap, "o", kom),
                F1AlgorTests.Id("INSERT INTO ks_faz (nr_dowodu, lp_fak, lp_rej, rok_fak, id_ks_rejestry, zlepr, id_kontr_perso, kwota, anul) " +
                    "VALUES ('FZ/87/2', 2, 6, 2087, :r, 'K', :kp, 999.00, true)", "r", reg, "kp", kp),
            };
            try
            {
                // The list is drawn from the panel of ZR01, the seeded rows being found with no
                // parameters set.
                var panel = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
                var printer = EdenPanels.RunReportItem(panel, "F1RRAPORTA12", false);
                var text = string.Join("\n", AllLines(printer));
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // "ZK87 - 5" joins the register's rejestr and the invoice's lp_rej, the label the
                // next check expects at each row's start.
                Assert.True(text.Contains("FZ/87/1") && text.Contains("Hurtownia Raportowa") && text.Contains("przelew87") && text.Contains("DZ87")
                    && text.Contains("ZK87 - 5") && text.Contains("FZ/87/2"), text);
                // Each row starts with its number and register label, in the first two of the 14 columns (a cancelled one in p06).
                Assert.True(text.Contains("RAPORTA12;p03;1;ZK87 - 5;") && text.Contains("RAPORTA12;p06;2;ZK87 - 6;"), text);
                printer.MyForm.Dispose();
            }
            finally
            {
                // Deletes each row before the rows whose ids it holds: invoices first, then the
                // register, the contractor link, the contractor, the payment and the unit.
                EdenHost.Execute("DELETE FROM ks_faz WHERE id = ANY(:i)", "i", ids);
                EdenHost.Execute("DELETE FROM ks_rejestry WHERE id = :i", "i", reg);
                EdenHost.Execute("DELETE FROM kontr_perso WHERE id = :i", "i", kp);
                EdenHost.Execute("DELETE FROM kontr WHERE id = :i", "i", kontr);
                EdenHost.Execute("DELETE FROM mg_spzap WHERE id = :i", "i", spzap);
                EdenHost.Execute("DELETE FROM sl_kom_org WHERE id = :i", "i", kom);
            }
        }

        [Fact]
        public void Bza01druPrintsThePurchaseRegistersWithTheirSymbolAndDaysOfPayment()
        {
            F1AlgorTests.LogIn();
            // The register's code, sd, name and days of payment (21) are each looked for in the
            // print; nummr is set but not checked.
            var reg = F1AlgorTests.Id("INSERT INTO ks_rejestry (rejestr, sd, nazwa, nummr, i_dni_platnosci) VALUES ('ZB87', 'FZB', 'Zakup krajowy 87', 'M', 21)");
            try
            {
                // ZA01's panel lists the registers, the seeded one among them.
                var panel = F1AlgorTests.OpenPanel("MMF1ZA01", "ZA01");
                var printer = EdenPanels.RunReportItem(panel, "F1RBZA01DRU", false);
                var text = string.Join("\n", AllLines(printer));
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.True(text.Contains("ZB87") && text.Contains("FZB") && text.Contains("Zakup krajowy 87") && text.Contains("21"), text);
                printer.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ks_rejestry WHERE id = :i", "i", reg);
            }
        }

        [Fact]
        public void Bza03druPrintsTheSalesPostingSchemesOfTheInvoicesRegister()
        {
            // Connects without the log-in the other tests use.
            EdenHost.Connect();
            var register = F1AlgorTests.Id("INSERT INTO mg_rejestry (rejestr) VALUES ('SP87')");
            var invoice = F1AlgorTests.Id("INSERT INTO mg_sprzedaz (nr_faktury, id_mg_rejestry, netto_brutto) VALUES (8701, :r, 'N')", "r", register);
            // The description row's tdekr matches the register's name SP87, and its opis is
            // expected in the print.
            var kind = F1AlgorTests.Id("INSERT INTO ks_rejestry_opis (modul, tdekr, ldekr, opis) VALUES ('S', 'SP87', '01', 'Towary 87')");
            var panel = M1Shipped.Open("edenbza03", "SR01");
            try
            {
                // Opens the posting-schemes spec of the inserted sales invoice; the print runs
                // from this spec, not from the outer panel.
                var schemes = M1Shipped.Spec(panel, invoice, "M1SPLDEKR", "SPLDEKR");
                // Cleared so only dialogs raised by the print are counted.
                EdenHost.Dialogs.Clear();
                var printer = EdenPanels.RunReportItem(schemes, "F1RBZA03DRU", false);
                var text = string.Join("\n", AllLines(printer));
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // "Sprzedaż" is not seeded, so it must come from the report itself.
                Assert.True(text.Contains("Sprzedaż") && text.Contains("SP87") && text.Contains("Towary 87"), text);
            }
            finally
            {
                // Disposes the outer panel even when a check fails, then deletes the rows in
                // reverse order of their insertion.
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_rejestry_opis WHERE id = :i", "i", kind);
                EdenHost.Execute("DELETE FROM mg_sprzedaz WHERE id = :i", "i", invoice);
                EdenHost.Execute("DELETE FROM mg_rejestry WHERE id = :i", "i", register);
            }
        }
    }
}
