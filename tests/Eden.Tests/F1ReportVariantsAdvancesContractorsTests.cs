using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's reports on F1 panels shipped by 006: the posting variants' print BSA07DRU on SA07 and the advance settlement form BKR04RAPDR1C on the cash report's lines KR04RAP, the contractors' list GVKS01 on KS01, from their shipped items.</summary>
    [Collection("Eden")]
    public class F1ReportVariantsAdvancesContractorsTests
    {
        private static List<string> Lines(MyPrinter printer) =>
            printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();

        [Fact]
        public void Bsa07druPrintsTheVariantsRowsWithTheirSymbolAndTheLegend()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("DELETE FROM dekre WHERE tdekr = 'SA7D'");
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('S7D') RETURNING id");
            EdenHost.Execute("INSERT INTO dekre (modul, tdekr, ldekr, wariant, typam, lporz, opera, konto, sklad, opis, id_sl_sd, netto_brutto) VALUES " +
                "('S', 'SA7D', 'T', '1', 'W', 1, 1, '201-7', 'brutto', 'Należność', :sd, 'B'), ('S', 'SA7D', 'T', '1', 'W', 2, 2, '731-7', 'netto', 'Przychód', NULL, 'N')", "sd", sd);
            var panel = F1AlgorTests.OpenPanel("MMF1SA07", "SA07");

            var printer = EdenPanels.RunReportItem(panel, "F1RBSA07DRU", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var lines = Lines(printer);
            // Each of the register's lines with its module, register, kind, number, side, account, scheme, description, symbol and net/gross.
            Assert.Equal(new[] { "S;SA7D;T;1;1;201-7;brutto;Należność;S7D;B;", "S;SA7D;T;2;2;731-7;netto;Przychód;;N;" },
                lines.Where(l => l.StartsWith("BSA07DRU;p03;") && l.Contains(";SA7D;")).Select(l => l.Substring(l.IndexOf(";S;") + 1)));
            Assert.Contains("BSA07DRU;l01;N/B:;Ceny netto/brutto B-brutto, N-netto;", lines);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bkr04rapdr1cPrintsTheAdvanceOfTheCashLineAndRefusesALineWithNoAdvance()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO sl_kasa (kods) VALUES ('KZC'); INSERT INTO sl_sd (sd) VALUES ('KWZ')");
            var rap = EdenHost.Scalar("INSERT INTO ks_kasa (id_sl_kasa, nr_rap) VALUES ((SELECT max(id) FROM sl_kasa WHERE kods = 'KZC'), 41) RETURNING id");
            var kope = EdenHost.Scalar("WITH p AS (INSERT INTO ka_perso (nazwisko, imie) VALUES ('Zaliczkowa', 'Zofia') RETURNING id) " +
                "INSERT INTO kontr_perso (kp, id_perso) SELECT 'P', id FROM p RETURNING id");
            // The advance's pay-out (kind 1) and a plain payment line.
            EdenHost.Execute("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, pozyc, id_sl_sd, ndowo, nr_dowodu, opis, kwota, rodz_zal) VALUES " +
                "(:r, 5, 1, (SELECT max(id) FROM sl_sd WHERE sd = 'KWZ'), 9, 'KW/9', 'zaliczka', 500, 1), (:r, 5, 2, NULL, 10, 'KP/10', 'wpłata', 30, NULL)", "r", rap);
            var zal = EdenHost.Scalar("INSERT INTO ks_zaliczka (nr_zal, rok, rodz, id_kontr_perso, d_pobrania, kwota, kwotaw, kods, nr_rap, sd, ndowo) " +
                "VALUES (77, 2036, '1', :kp, '2036-09-03', 500, 0, 'KZC', 41, 'KWZ', 9) RETURNING id", "kp", kope);
            EdenHost.Execute("INSERT INTO ks_zaliczka_roz (id_ks_zaliczka, nr_dowodu, kwota) VALUES (:z, 'FV/1', 120)", "z", zal);
            var panel = F1LedgerDocumentsStatementsTests.CashReportLines(rap);
            EdenPanels.SelectRow(panel, "id", EdenHost.Scalar("SELECT id FROM ks_kasa_poz WHERE id_ks_kasa = :r AND pozyc = 1", "r", rap));
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "F1RBKR04RAPDR1C", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var texts = Lines(printer).Where(l => l.StartsWith("BKR04RAPDR1C;STR;")).Select(l => l.Split(';')[2]).ToList();
            // The advance's number, date, taker and amount on the form; not cancelled, no foreign amount.
            Assert.Equal(new[] { "77", "03.09.2036", "Zaliczkowa Zofia", "500.00" }, new[] { "Nr zaliczki", "Dnia:", "Pan (i) :", "Zaliczka:" }.Select(label => texts[texts.IndexOf(label) + 1]));
            Assert.DoesNotContain("Zaliczka anulowana", texts);

            // A line with no advance: only the message, no form.
            EdenPanels.SelectRow(panel, "id", EdenHost.Scalar("SELECT id FROM ks_kasa_poz WHERE id_ks_kasa = :r AND pozyc = 2", "r", rap));
            EdenHost.Dialogs.Clear();
            printer = EdenPanels.RunReportItem(panel, "F1RBKR04RAPDR1C", false);
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Drukowanie rozliczenia możliwe tylko dla"));
            Assert.DoesNotContain(Lines(printer), l => l.Contains("ROZLICZENIE"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Gvks01PrintsEachContractorWithItsBankAccountsWhenAsked()
        {
            F1AlgorTests.LogIn();
            // GVKS01 groups the rows by the contractor's kontr_perso: a contractor with none (other tests' rows) ends
            // the grouping for those after it, so this one's number sorts first.
            var kontr = EdenHost.Scalar("INSERT INTO kontr (nr_kontr, skrot, nip, nazwa1, nazwa2, nazwa3, ulica, kod, poczta) " +
                "VALUES ('-GV-1', 'Gvks Sp', '555-01', 'Gvks', 'Spółka', 'z o.o.', 'Polna 2', '25-001', 'Kielce') RETURNING id");
            var kope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            EdenHost.Execute("INSERT INTO ks_rach_bank (id_kontr_perso, lp, prefix, bank1, bank2, bank3) VALUES (:p, 1, 'PL', '11', '2222', '3333'), (:p, 2, 'PL', '44', '5555', '6666')", "p", kope);
            var panel = F1AlgorTests.OpenPanel("MMF1KS01", "KS01");

            var printer = EdenPanels.RunReportItem(panel, "F1RGVKS01", false, "Yes");

            var lines = Lines(printer);
            // The contractor's line (name, street, number, NIP), then its two accounts, the first with its
            // post town and short name (a page's heading may stand between them).
            var at = lines.FindIndex(l => l.EndsWith(";Gvks Spółka z o.o.;Polna 2;-GV-1;555-01;"));
            Assert.True(at >= 0, string.Join(" | ", lines));
            Assert.Equal(new[] { "GVKS01;p05;;Nr 1-PL 1122223333;25-001 Kielce;Gvks Sp;;", "GVKS01;p06;;Nr 2-PL 4455556666;;;;" },
                lines.Skip(at + 1).Where(l => l.StartsWith("GVKS01;p05;") || l.StartsWith("GVKS01;p06;")).Take(2));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Gvks01PrintsEachOfTwoContractorsWithNoPersonOnItsOwnLine()
        {
            F1AlgorTests.LogIn();
            // Neither keeps a kontr_perso (so no accounts): the second is a contractor of its own, not an account line of the first.
            EdenHost.Execute("INSERT INTO kontr (nr_kontr, skrot, nip, nazwa1, ulica, kod, poczta) VALUES " +
                "('-GW-1', 'Gw Jeden', '555-11', 'Gw', 'Lesna 1', '25-002', 'Kielce'), ('-GW-2', 'Gw Dwa', '555-12', 'Gw', 'Lesna 2', '25-003', 'Kielce')");
            EdenHost.Execute("DELETE FROM kontr_perso WHERE id_kontr IN (SELECT id FROM kontr WHERE nr_kontr IN ('-GW-1', '-GW-2'))");
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1KS01", "KS01"), "F1RGVKS01", false, "Yes");

            var lines = Lines(printer);
            Assert.Contains(lines, l => l.StartsWith("GVKS01;p03;") && l.EndsWith(";Lesna 1;-GW-1;555-11;"));
            Assert.Contains(lines, l => l.StartsWith("GVKS01;p03;") && l.EndsWith(";Lesna 2;-GW-2;555-12;"));
            printer.MyForm.Dispose();
        }
    }
}
