/*
 * Runs two shipped report items from the F1 module on data inserted for otherwise unused years and
 * checks their spooled text. Each test logs in, inserts an account or an invoice, and passes the
 * report's period parameters in a dictionary to EdenPanels.RunReportItem on the panel opened
 * through F1AlgorTests. Two tests cover the monthly turnover statement ZOISZL3 and one covers
 * RAPORTA10 on ZR02. AllText joins every spooled line, and each test first checks that no dialog
 * was raised.
 */
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 015's reports from their shipped items: one whose entry routine A00 was lost, written from its own routines
    /// (ZOISZL3 on F1ZSZ), and one reading a column its table lacked (RAPORTA10 on ZR02: a purchase invoice's contract and order).
    /// </summary>
    [Collection("Eden")]
    public class F1ReportEntryRoutinesColumnsTests
    {
        /// <summary>
        /// Joins all spooled lines in key order into one text, so assertions can search across
        /// pages.
        /// </summary>
        private static string AllText(MyPrinter printer) => string.Join("\n", printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value));

        [Fact]
        public void TheMonthsTurnoverStatementPrintsTheAccountsTurnover()
        {
            F1AlgorTests.LogIn();
            // The chart-of-accounts row gives the account's description "Zużycie 86"; the ks_zsz
            // row below carries its monthly turnover.
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, poza_bil) VALUES (2086, 1, '401', 'Zużycie 86', false)");
            var account = F1AlgorTests.Id("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2086, 1, '401', 'Zużycie materiałów 86')");
            // One month-3 turnover of Wn 586 and Ma 0; the statement for March 2086 must show the
            // account and that amount.
            EdenHost.Execute("INSERT INTO ks_zsz_m (id_ks_zsz, mc, rodz, wn, ma, rok_kal, mc_kal) VALUES (:z, 3, 'M', 586.00, 0, 2086, 3)", "z", account);
            // Passed to the report as its parameters: year, month and ledger for both the booking
            // and the calendar period, with druk_full off.
            var period = new Dictionary<string, object>
            {
                ["roka"] = 2086, ["mca"] = 3, ["ksiegia"] = 1, ["rokKala"] = 2086, ["mcKala"] = 3, ["druk_full"] = false,
            };
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1RZOISZL3", false, period);
            var text = AllText(printer);
            printer.MyForm.Dispose();
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.True(text.Contains("401") && text.Contains("586"), text);
        }

        [Fact]
        public void TheMonthsTurnoverStatementKeepsTheBalanceOfATurnoverWithNoCredit()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, poza_bil) VALUES (2067, 1, '403', 'Usługi 67', false)");
            var account = F1AlgorTests.Id("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2067, 1, '403', 'Usługi obce 67')");
            // Here Ma is NULL, not 0; the expected line shows it printed as 0 while the 467 still
            // reaches the month, year-to-date and balance columns.
            EdenHost.Execute("INSERT INTO ks_zsz_m (id_ks_zsz, mc, rodz, wn, ma, rok_kal, mc_kal) VALUES (:z, 3, 'M', 467.00, NULL, 2067, 3)", "z", account);
            var period = new Dictionary<string, object>
            {
                ["roka"] = 2067, ["mca"] = 3, ["ksiegia"] = 1, ["rokKala"] = 2067, ["mcKala"] = 3, ["druk_full"] = false,
            };
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1RZOISZL3", false, period);
            var text = AllText(printer);
            printer.MyForm.Dispose();
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Wn 467 with no Ma: the month, the year to date and the debit balance all hold 467.
            Assert.Contains("ZOISZL3;p03;403;Usługi 67;0;0;467.00;0;467.00;0;467.00;0;", text);
        }

        [Fact]
        public void ThePurchaseInvoicesByContractorListAnInvoiceEntered()
        {
            F1AlgorTests.LogIn();
            var kontr = F1AlgorTests.Id("INSERT INTO kontr (skrot, nazwa1, nip) VALUES ('Hurt88', 'Hurtownia 88', '8880000088')");
            var kp = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", kontr);
            // The invoice falls in April 2088, ledger 1, and is not cancelled, so the
            // April-to-April range below takes it in.
            EdenHost.Execute("INSERT INTO ks_faz (nr_dowodu, lp_fak, rok_fak, rok_kal, mc_kal, ksiegi, zlepr, id_kontr_perso, d_dowodu, kwota, anul) " +
                "VALUES ('FZ/88/1', 1, 2088, 2088, 4, 1, 'K', :kp, '2088-04-07', 188.00, false)", "kp", kp);
            var period = new Dictionary<string, object>
            {
                ["rokKala"] = 2088, ["mcKala"] = 4, ["rokKalb"] = 2088, ["mcKalb"] = 4, ["ksiegia"] = 1, ["ksiegib"] = 1,
            };
            // The panel is opened with :rok 2088 so that it shows the year of the inserted
            // invoice.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZR02", "ZR02", ":rok", (short)2088), "F1RRAPORTA10", false, period);
            var text = AllText(printer);
            printer.MyForm.Dispose();
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.True(text.Contains("FZ/88/1") && text.Contains("Hurtownia 88"), text);
        }
    }
}
