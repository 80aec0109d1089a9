using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 007's jobs: the HR statistics printed through Rtf and DruP.</summary>
    [Collection("Eden")]
    public class KosztyStatisticsAllocationTests
    {
        [Fact]
        public void KefzwolnieniPrintsEachMonthsStaffAndDismissalsByWhoEndedTheContract()
        {
            EdenHost.LogInNewUser("edenkefzw", "Anna Kadrowa", "Kadry#2031zw", "Spółdzielnia Testowa", null, "TST", 1);
            var pracodawca = EdenHost.Scalar("INSERT INTO ka_rozwiazanie (nazwa) VALUES ('Rozwiązanie przez pracodawcę') RETURNING id");
            var pracownik = EdenHost.Scalar("INSERT INTO ka_rozwiazanie (nazwa) VALUES ('Wypowiedzenie przez pracownika') RETURNING id");
            var porozumienie = EdenHost.Scalar("INSERT INTO ka_rozwiazanie (nazwa) VALUES ('Porozumienie stron') RETURNING id");
            // In 2031 (a year no other test uses): two contracts ended in March (by the employer, by the
            // employee), one by agreement in May; and a suspended one going on.
            foreach (var c in new[] { new object[] { "2031-03-10", pracodawca }, new object[] { "2031-03-31", pracownik }, new object[] { "2031-05-15", porozumienie } })
            {
                var u = EdenHost.Scalar("INSERT INTO ka_umowy (d_start, d_end) VALUES ('2031-01-01', :e::date) RETURNING id", "e", c[0]);
                EdenHost.Execute("INSERT INTO ka_umowa (id_ka_umowy, d_od, id_ka_rozwiazanie) VALUES (:u, '2031-01-01', :r)", "u", u, "r", c[1]);
            }
            EdenHost.Execute("INSERT INTO ka_umowy (d_start, zawieszenie) VALUES ('2031-01-01', 'Z')");
            var active = Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ka_umowy WHERE d_start <= '2031-03-31' AND (d_end IS NULL OR d_end >= '2031-03-31')"));

            var panel = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYOBROTY", "KOSZTYOBROTY");
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "KOSZTYKEFZWOLNIENI", false, new Dictionary<string, object> { ["rokKala"] = 2031, ["mcKala"] = 3 });

            var lines = S1ReportTests.AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(lines, l => l.StartsWith("KEFZWOLNIENI;STR;Rok 2031;"));
            var rows = lines.Where(l => l.StartsWith("KEFZWOLNIENI;p03;")).Select(l => l.Split(';')).ToList();
            Assert.Equal(Enumerable.Range(1, 12).Select(m => m.ToString()), rows.Select(r => r[2]));
            // March (on its last day): the contracts in force, of them not suspended one less; 2 dismissed, 1 by each side.
            Assert.Equal(new[] { active.ToString(), (active - 1).ToString(), "2" }, rows[2].Skip(3).Take(3));
            Assert.Equal(new[] { "1", "1" }, rows[2].Skip(7).Take(2));
            // May: one ended neither by the employer nor by the employee.
            Assert.Equal(new[] { "1", "1" }, new[] { rows[4][5], rows[4][9] });
            printer.MyForm.Dispose();
        }

        [Fact]
        public void RozkosztmirAllocatesOverheadsByTheMonthsCostsAndTransfersThemToSales()
        {
            var id = KosztyTests.LogInToF1("edenkosztzs", 3, "MIR");
            // The ledger of 2026: overheads 521 (300, of it 100 in February), the month's production costs
            // 50112 and 50125 (1000, 2000; February's 700 counts only in the balance), 555, and an account without turnover (no lines).
            EdenHost.Execute("INSERT INTO koszt.obroty (rok, mc, konto, cpa, wn, ma) VALUES (2026, 2, '52101', '01', 100, 0), (2026, 3, '52102', '01', 250, 50), " +
                "(2026, 3, '5011201', '01', 1000, 0), (2026, 2, '5012501', '02', 700, 0), (2026, 3, '5012502', '02', 2000, 0), (2026, 3, '55501', '01', 50, 0), (2026, 3, '50199', NULL, 0, 0)");

            KosztyTests.Settle("1", "7");

            Assert.Equal(new[] { "Księgowość: \nRozliczenie zakończone" }, EdenHost.Dialogs);
            var lines = EdenHost.Scalar("SELECT string_agg(d.opis || ':' || d.konto || '/' || d.strona || '=' || d.kwota, ' | ' ORDER BY d.id) FROM koszt.dekrety d " +
                "JOIN koszt.dowody w ON w.id = d.id_koszt_dowody WHERE w.id_users = :id AND w.sdowo = 'KO1' AND w.id_ks_oddzial = 7", "id", id);
            // Overheads 300 by 3000 of the month's costs (0.1) onto each 501 account; then each 501 account's balance (with them)
            // to sales 711 and 555 to 715.
            Assert.Equal("Koszty ogólne:5011210/1=100.00 | Koszty ogólne:52180/2=100.00 | Koszty ogólne:5012510/1=200.00 | Koszty ogólne:52180/2=200.00 | " +
                "Przeniesienie kosztów:71112/1=1100.00 | Przeniesienie kosztów:5011280/2=1100.00 | Przeniesienie kosztów:71125/1=2900.00 | Przeniesienie kosztów:5012580/2=2900.00 | " +
                "Przeniesienie kosztów:715/1=50.00 | Przeniesienie kosztów:55590/2=50.00", lines);
        }

        [Fact]
        public void KosztykrvinPrintsEachAccountsCumulativeAndMonthsAmountsWithGroupTotals()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edenkrvin", "Jan Kosztowy", "F1#2027krvin");
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'");
            EdenHost.Execute("INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES ('edenkrvin', 'F1', 2027, 2, 2027, 2, '0')");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Spółdzielnia Testowa', 'TST', 1)");
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn("edenkrvin", "F1#2027krvin"), string.Join(" | ", EdenHost.Dialogs));
            // The ledger of 2027 (no other test's year): 490 credited in January and February, 502 and 711 debited in February.
            EdenHost.Execute("INSERT INTO koszt.obroty (rok, mc, konto, cpa, wn, ma) VALUES (2027, 1, '49001', '', 0, 400), (2027, 2, '49002', '', 0, 250.5), " +
                "(2027, 2, '50201', '', 120, 0), (2027, 1, '71101', '', 1000, 0), (2027, 2, '71102', '', 300, 0), (2027, 3, '71101', '', 999, 0)");

            var panel = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYOBROTY", "KOSZTYOBROTY");
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "KOSZTYKOSZTYKRVIN", false, new Dictionary<string, object> { ["rokKala"] = 2027, ["mcKala"] = 2, ["arok"] = 2027, ["amc"] = 2 });

            var lines = S1ReportTests.AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("KOSZTYKRVIN;p02;;narastająco;m-c;", lines);
            // Each account: to February, and February's alone (March left out); each group's total.
            Assert.Equal(new[] { "490;650.5;250.5", "RW 649;0;0", "RM 649;0;0", "7823;0;0", "Razem:;650.5;250.5" },
                lines.Skip(lines.FindIndex(l => l.StartsWith("KOSZTYKRVIN;p03;490;"))).Take(5).Select(l => string.Join(";", l.Split(';').Skip(2).Take(3))));
            Assert.Contains("KOSZTYKRVIN;p03;502;120;120;", lines);
            Assert.Contains("KOSZTYKRVIN;p03;711;1300;300;", lines);
            Assert.Equal("KOSZTYKRVIN;p04;Razem:;1300;300;", lines.Last(l => l.Contains(";p04;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void KosztykrvinPrintsSw501sMonthsBalanceInTheMonthColumn()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edenkrsw", "Ewa Kosztowa", "F1#2043krsw");
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'");
            EdenHost.Execute("INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES ('edenkrsw', 'F1', 2043, 2, 2043, 2, '0')");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Spółdzielnia Testowa', 'TST', 1)");
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn("edenkrsw", "F1#2043krsw"), string.Join(" | ", EdenHost.Dialogs));
            // 501 debited 1000 in January of 2043 (no other test's year), 200 less 50 credited in February.
            EdenHost.Execute("INSERT INTO koszt.obroty (rok, mc, konto, cpa, wn, ma) VALUES (2043, 1, '50101', '', 1000, 0), (2043, 2, '50102', '', 200, 50)");

            var panel = EdenPanels.OpenModuleTab("MMMODKOSZTY", "MMKOSZTYOBROTY", "KOSZTYOBROTY");
            var printer = EdenPanels.RunReportItem(panel, "KOSZTYKOSZTYKRVIN", false, new Dictionary<string, object> { ["rokKala"] = 2043, ["mcKala"] = 2, ["arok"] = 2043, ["amc"] = 2 });

            // SW 501: its balance to February, and February's own.
            var lines = S1ReportTests.AllLines(printer);
            Assert.True(lines.Contains("KOSZTYKRVIN;p03;SW 501;1150;150;"), lines.FirstOrDefault(l => l.Contains(";SW 501;")));
            printer.MyForm.Dispose();
        }
    }
}
