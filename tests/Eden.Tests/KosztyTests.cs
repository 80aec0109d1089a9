using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 007's month-end cost settlement, run from the Koszty form's settlement tab (session of module F1).</summary>
    [Collection("Eden")]
    public class KosztyTests
    {
        /// <summary>The F1 module (current period March 2026) and a user whose working month is mc of rok, of the firm idfirm.</summary>
        internal static long LogInToF1(string login, int mc, string idfirm = "TST", int rok = 2026)
        {
            EdenHost.Connect();
            EdenHost.AddUser(login, "Jan Kosztowy", "F1#2026koszty");
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'");
            var id = Convert.ToInt64(EdenHost.Scalar(
                "INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES (:u, 'F1', :rok, :mc, :rok, :mc, '0') RETURNING id",
                "u", login, "mc", mc, "rok", rok));
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES (:n, :idfirm, :stanowiska)",
                "n", "Spółdzielnia Testowa", "idfirm", idfirm, "stanowiska", 1);
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, "F1#2026koszty"), string.Join(" | ", EdenHost.Dialogs));
            return id;
        }

        /// <summary>Chooses the settlement routine r (its ks_ko_combo_koszt v) in the tab's tool-strip combo.</summary>
        internal static void Choose(Eden.Src.Gui.Controls.MyControlPanel panel, string r)
        {
            ((System.Windows.Forms.ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "KK01A_combo")).ComboBox.SelectedValue = r;
        }

        /// <summary>
        /// Runs the firm's settlement routine r for branch o as the Koszty form's settlement tab does:
        /// the routine chosen and the branch typed on its tool strip, its item (BKK01AOBL) clicked.
        /// </summary>
        internal static void Settle(string r, string o)
        {
            var panel = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYKK01A", "KK01A");
            Choose(panel, r);
            W1RegisterStocktakingTests.Type(panel, "oddzial", o);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "KOSZTYBKK01AOBL", "OK", "OK");
            panel.MyForm.Dispose();
        }

        private static long Documents(long idUsers)
        {
            return Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM koszt.dowody WHERE id_users = :id", "id", idUsers));
        }

        [Fact]
        public void RozkosztjmxPostsTheClosingDocumentOfAnOpenMonth()
        {
            var id = LogInToF1("edenkoszt3", 3, "JMX");

            Settle("1", "7");

            Assert.Equal(new[] { "Księgowość: \nRozliczenie zakończone" }, EdenHost.Dialogs);
            Assert.Equal("KOZ|" + DateTime.Today.ToString("yyyy-MM-dd") + "|7|2026|0", EdenHost.Scalar(
                "SELECT sdowo || '|' || d_dowodu || '|' || id_ks_oddzial || '|' || rok || '|' || ksiegi FROM koszt.dowody WHERE id_users = :id", "id", id));
        }

        [Fact]
        public void RozkosztjmxRefusesAnArchivedMonth()
        {
            var id = LogInToF1("edenkoszt1", 1, "JMX");

            Settle("1", "7");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("W miesiącu archiwalnym nie można rozliczać kosztów"));
            Assert.Equal(0, Documents(id));
        }
    
        [Fact]
        public void RozkosztmirDeletesTheSettlementsDocumentsOfAnOpenF1Month()
        {
            var id = LogInToF1("edenkosztmir", 3, "MIR");
            EdenHost.Execute("INSERT INTO koszt.dowody (id_users, sdowo) VALUES (:id, 'KO1'), (:id, 'KOZ')", "id", id);

            // Routine 40: delete the KO1 documents (after the archive check of A00).
            Settle("40", "7");

            Assert.Equal(new[] { "Księgowość: \nRozliczenie zakończone" }, EdenHost.Dialogs);
            Assert.Equal("KOZ", EdenHost.Scalar("SELECT string_agg(sdowo, ',') FROM koszt.dowody WHERE id_users = :id", "id", id));
        }

        [Fact]
        public void RozkosztterWithAnEmptySymbolDeletesTheSettlementsDocuments()
        {
            var id = LogInToF1("edenkoszter", 3, "TER");
            Settle("1", "7");
            EdenHost.Execute("INSERT INTO koszt.dowody (id_users, sdowo) VALUES (:id, 'PK')", "id", id);
            var panel = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYKK01A", "KK01A");
            Choose(panel, "40");
            W1RegisterStocktakingTests.Type(panel, "oddzial", "7");
            EdenHost.Dialogs.Clear();

            // Routine 40 with the symbol left empty: all the settlement's documents (40) go.
            EdenPanels.Click(panel, "KOSZTYBKK01AOBL", "", "OK", "OK");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Wszystkie dowody kosztowe zostały skasowane"));
            Assert.Equal("PK", EdenHost.Scalar("SELECT string_agg(sdowo, ',') FROM koszt.dowody WHERE id_users = :id", "id", id));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void KefsprzedazPrintsTheMonthsRegistersAndTheirTotal()
        {
            LogInToF1("edenkef", 3);
            EdenHost.Execute("INSERT INTO dane.kefirek_odchylenia (rok, mc, rejestr, opis, pw, rw, saldo) VALUES " +
                "(2026, 3, 'R01T', 'Mleko', 1200.50, 200, 1000.50), (2026, 3, 'R02T', 'Kefir', 300, 450.25, -150.25), (2026, 2, 'R01T', 'Luty', 9, 9, 0)");

            var panel = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYOBROTY", "KOSZTYOBROTY");
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "KOSZTYKEFSPRZEDAZ", false, new Dictionary<string, object> { ["rokKala"] = 2026, ["mcKala"] = 3 });

            var lines = S1ReportTests.AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("KEFSPRZEDAZ;p01;Rejestr;Opis;PW;RW;Saldo;", lines);
            // The month's rows (Rtf formats: two decimals), February's left out, and their total (DTVDru of SUMA).
            Assert.Equal(new[] { "KEFSPRZEDAZ;p03;R01T;Mleko;1200.50;200.00;1000.50;", "KEFSPRZEDAZ;p03;R02T;Kefir;300.00;450.25;-150.25;" },
                lines.Where(l => l.StartsWith("KEFSPRZEDAZ;p03;")));
            Assert.Equal(new[] { "KEFSPRZEDAZ;p04;;Razem;1500.50;650.25;850.25;" }, lines.Where(l => l.StartsWith("KEFSPRZEDAZ;p04;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void RozkoszttorTransfersEachCostAccountsMonthToSales()
        {
            var id = LogInToF1("edenkoszttor", 3, "TOR", 2035);
            // 2035's ledger (no other test's year): the 507 overhead (100), the month's costs of analytics 20 (300) and 30 (100).
            EdenHost.Execute("INSERT INTO koszt.obroty (rok, mc, konto, cpa, wn, ma) VALUES (2035, 3, '50701', '01', 100, 0), (2035, 3, '50110', '20', 300, 0), (2035, 3, '50120', '30', 100, 0)");

            Settle("1", "7");

            Assert.Equal(new[] { "Księgowość: \nRozliczenie zakończone" }, EdenHost.Dialogs);
            // The overhead spread by the month's costs (a quarter each), then each 501 account's month with it (ZSPRT) to 711.
            Assert.Equal("5011050/1=75.00 | 50799/2=75.00 | 5012050/1=25.00 | 50799/2=25.00 | 711101/1=375.00 | 5011099/2=375.00 | 711201/1=125.00 | 5012099/2=125.00", EdenHost.Scalar(
                "SELECT string_agg(d.konto || '/' || d.strona || '=' || d.kwota, ' | ' ORDER BY d.id) FROM koszt.dekrety d JOIN koszt.dowody w ON w.id = d.id_koszt_dowody WHERE w.id_users = :id AND w.sdowo = 'K40'", "id", id));
        }

        [Fact]
        public void RozkosztaugSplitsTheMonths5101CostsTwentyFiftyAndTheRest()
        {
            var id = LogInToF1("edenkosztaug", 3, "AUG", 2036);
            // 2036's ledger (no other test's year): the month's 5101 costs.
            EdenHost.Execute("INSERT INTO koszt.obroty (rok, mc, konto, cpa, wn, ma) VALUES (2036, 3, '510101', '', 100.10, 0)");

            Settle("1", "7");

            Assert.Equal(new[] { "Księgowość: \nRozliczenie zakończone" }, EdenHost.Dialogs);
            Assert.Equal("5901701/1=20.02 | 5101999/2=20.02 | 5901702/1=50.05 | 5101999/2=50.05 | 5901704/1=30.03 | 5101999/2=30.03", EdenHost.Scalar(
                "SELECT string_agg(d.konto || '/' || d.strona || '=' || d.kwota, ' | ' ORDER BY d.id) FROM koszt.dekrety d JOIN koszt.dowody w ON w.id = d.id_koszt_dowody WHERE w.id_users = :id AND w.sdowo = 'K91'", "id", id));
        }

        [Fact]
        public void RozkosztchmSpreadsTheManagementCostsOverTheMonthsProductionAndSales()
        {
            var id = LogInToF1("edenkosztchm", 3, "CHM", 2037);
            // 2037's ledger (no other test's year): management costs 555 (90), production 5001234 (200) and sales 7010000012 (100) of the month.
            EdenHost.Execute("INSERT INTO koszt.obroty (rok, mc, konto, cpa, wn, ma) VALUES (2037, 3, '555', '01', 90, 0), (2037, 3, '5001234', '01', 200, 0), (2037, 3, '7010000012', '01', 0, 100)");

            // Routine 3: the 555 costs by the shares of the month's production and sales (0.3), an option of the firm's own.
            EdenHost.Execute("INSERT INTO ks_ko_combo_koszt (v, k, blokada) VALUES ('3', 'Koszty zarządu', false)");
            Settle("3", "7");

            Assert.Equal(new[] { "Księgowość: \nRozliczenie zakończone" }, EdenHost.Dialogs);
            Assert.Equal("71012342/1=60.00 | 55599/2=60.00 | 71100000122/1=30.00 | 55599/2=30.00", EdenHost.Scalar(
                "SELECT string_agg(d.konto || '/' || d.strona || '=' || d.kwota, ' | ' ORDER BY d.id) FROM koszt.dekrety d JOIN koszt.dowody w ON w.id = d.id_koszt_dowody WHERE w.id_users = :id AND w.sdowo = 'K82'", "id", id));
        }
    }
}
