using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's list of bank accounts BS03 (from its item on the bank accounts panel KS11) the check of the cash and bank balances SALDABANKIKASA (on the cash reports KR04) and the months' closing list KSZAMYKANIE (on the ledger documents KR01, through iksys.select_do_baz).</summary>
    [Collection("Eden")]
    public class F1ReportBankAccountsBalancesMonthClosingsTests
    {
        [Fact]
        public void Bs03ListsKs11sAccountsWithTheirContractorOrEmployee()
        {
            EdenHost.LogInNewUser("edenbs03f1", "Leon Księgowy", "Led#2026pF1", "Firma Księgi", "Kielce", "FKS", 1);
            var kontr = EdenHost.Scalar("INSERT INTO kontr (nip, skrot, kod, poczta, ulica) VALUES ('951-BS03', 'Stal BS03', '25-001', 'Kielce', 'Polna 3') RETURNING id");
            var kk = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            var prac = EdenHost.Scalar("INSERT INTO ka_perso (nip, imie, nazwisko) VALUES ('952-BS03', 'Jan', 'Bankowy') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, kod_pocztowy, poczta, ulica) VALUES (:p, '2', '26-600', 'Radom', 'Leśna 1')", "p", prac);
            var kp = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_perso) VALUES ('P', :p) RETURNING id", "p", prac);
            EdenHost.Execute("INSERT INTO ks_rach_bank (id_kontr_perso, lp, prefix, bank1, bank2, bank3) VALUES " +
                "(:k, 1, 'PL', '61', '10901014', '0000071219812874'), (:p, 2, NULL, '27', '11402004', '0000300201355387')", "k", kk, "p", kp);
            var panel = F1AlgorTests.OpenPanel("MMF1KS11", "KS11");

            var printer = EdenPanels.RunReportItem(panel, "F1RBS03", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var rows = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value)
                .Where(l => l.StartsWith("BS03;p03;") && l.Contains("-BS03;")).Select(l => l.Substring(l.IndexOf(';', 9) + 1));
            // Kind, NIP, name and address of the contractor or of the employee (his address of kind 2), the account's number among
            // his, its prefix and its number in groups of four.
            Assert.Equal(new[]
            {
                "K;951-BS03;Stal BS03;25-001 Kielce Polna 3;1;PL;61;1090 1014;0000 0712 1981 2874;",
                "P;952-BS03;Jan Bankowy;26-600 Radom Leśna 1;2;;27;1140 2004;0000 3002 0135 5387;",
            }, rows.OrderBy(l => l));
            printer.MyForm.Dispose();
        }
    
        [Fact]
        public void SaldabankikasaComparesEachReportsBalanceWithTheOneWorkedOutFromTheReportBefore()
        {
            EdenHost.LogInNewUser("edensaldakbf1", "Leon Księgowy", "Led#2026pF1", "Firma Księgi", "Kielce", "FKS", 1);
            EdenHost.Execute("INSERT INTO sl_sd (sd) VALUES ('KP'), ('KW'), ('BP'), ('BW')");
            var kasa = EdenHost.Scalar("INSERT INTO sl_kasa (kods) VALUES ('KS-WER') RETURNING id");
            var bank = EdenHost.Scalar("INSERT INTO sl_bank (kods) VALUES ('BK-WER') RETURNING id");
            // The desk closed February at 100; March's first report takes 50 in and pays 30 out (kept right at 120), its second
            // takes 10 in but keeps 200. The bank closed February at 1000 and March's statement takes 500 in, pays 200 (kept 1300).
            EdenHost.Execute("INSERT INTO ks_kasa (id_sl_kasa, nr_rap, rok_kal, mc_kal, kwota, kwotaw) VALUES (:k, 1, 2043, 2, 100, 0), (:k, 2, 2043, 3, 120, 0), (:k, 3, 2043, 3, 200, 0)", "k", kasa);
            EdenHost.Execute("INSERT INTO ks_bank (id_sl_bank, nr_rap, rok_kal, mc_kal, kwota, kwotaw) VALUES (:b, 7, 2043, 2, 1000, 0), (:b, 8, 2043, 3, 1300, 0)", "b", bank);
            EdenHost.Execute("INSERT INTO ks_kasa_poz (id_ks_kasa, id_sl_sd, kwota, kwotaw) SELECT k.id, sd.id, v.kwota, 0 FROM (VALUES (2, 'KP', 50), (2, 'KW', 30), (3, 'KP', 10)) v (nr, s, kwota) " +
                "JOIN ks_kasa k ON k.id_sl_kasa = :k AND k.nr_rap = v.nr JOIN sl_sd sd ON sd.id = (SELECT max(id) FROM sl_sd WHERE sd = v.s)", "k", kasa);
            EdenHost.Execute("INSERT INTO ks_bank_poz (id_ks_bank, id_sl_sd, kwota, kwotaw) SELECT b.id, sd.id, v.kwota, 0 FROM (VALUES ('BP', 500), ('BW', 200)) v (s, kwota) " +
                "JOIN ks_bank b ON b.id_sl_bank = :b AND b.nr_rap = 8 JOIN sl_sd sd ON sd.id = (SELECT max(id) FROM sl_sd WHERE sd = v.s)", "b", bank);
            var vars = new Dictionary<string, object> { ["roka"] = 2043, ["mca"] = 3, ["rokKala"] = 2043, ["mcKala"] = 3 };

            var all = Rows(EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1KR04", "KR04"), "F1RSALDABANKIKASA", false, new Dictionary<string, object>(vars) { ["blad"] = false }));
            var errors = Rows(EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1KR04", "KR04"), "F1RSALDABANKIKASA", false, new Dictionary<string, object>(vars) { ["blad"] = true }));

            // Symbol, number, period (none given), kept balance and the one worked out (in zł and the currency), and the verdict.
            Assert.Equal(new[] { "KS-WER;2;;;120.00;0.00;120.00;0.00;;", "KS-WER;3;;;200.00;0.00;130.00;0.00;Saldo niezgodne;", "BK-WER;8;;;1300.00;0.00;1300.00;0.00;;" }, all);
            Assert.Equal(new[] { "KS-WER;3;;;200.00;0.00;130.00;0.00;Saldo niezgodne;" }, errors);
        }

        [Fact]
        public void KszamykanieListsWhenAndByWhomEachMonthOfTheYearWasLastClosed()
        {
            EdenHost.LogInNewUser("edenzamykf1", "Leon Księgowy", "Led#2026pF1", "Firma Księgi", "Kielce", "FKS", 1);
            // January closed twice (the later state counts), February still open, the year's first closing month, and M1's January.
            EdenHost.Execute("INSERT INTO iksys.moduly_arch (modul, rok_kal, mc_kal, startdate, enddate, uzyt) VALUES " +
                "('F1', 2044, 1, '2044-01-01', '2044-02-03', 'anna'), ('F1', 2044, 1, '2044-02-04', '2044-02-10', 'jan'), ('F1', 2044, 2, '2044-02-10', NULL, 'jan'), " +
                "('F1', 2044, -101, '2044-03-01', '2045-01-20', 'ewa'), ('M1', 2044, 1, '2044-01-01', '2044-02-01', 'ola')");
            var panel = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rokKal", (short)2044, ":mcKal", (short)1);

            var printer = EdenPanels.RunReportItem(panel, "F1RKSZAMYKANIE", false, new Dictionary<string, object> { ["roka"] = 2044, ["mca"] = 1, ["rokKala"] = 2044, ["mcKala"] = 1 });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Year, month (the closing month -101 as 101), when and by whom, after the database's name.
            Assert.Equal(new[] { "2044;1;10-02-2044;jan;", "2044;101;20-01-2045;ewa;" }, printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value)
                .Where(l => l.StartsWith("KSZAMYKANIE;p01;") && l.Contains(";2044;")).Select(l => l.Substring(l.IndexOf(';', 16) + 1)));
            printer.MyForm.Dispose();
        }

        private static List<string> Rows(MyPrinter printer)
        {
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var rows = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value)
                .Where(l => l.StartsWith("SALDABANKIKASA;p0") && l.Contains("-WER;")).Select(l => l.Substring(l.IndexOf(';', 16) + 1)).ToList();
            printer.MyForm.Dispose();
            return rows;
        }
    }
}
