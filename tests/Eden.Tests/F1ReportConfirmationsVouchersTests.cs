/*
 * Runs report items of finance panels against seeded database rows and checks the lines the report
 * printer spools. Each test logs in a new user through EdenHost and fills the tables with SQL. It
 * then opens a panel, either by F1AlgorTests.OpenPanel or by
 * F1LedgerDocumentsStatementsTests.CashReportLines, and runs one report item through
 * EdenPanels.RunReportItem. The spooled pages are flattened in key order and matched by their
 * report and section prefixes. OpenBalances and Balance seed balance confirmations, and
 * OpenVoucher seeds one cash document and selects its first line.
 */
using System.Linq;
using Eden.Src.Utils;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's list of statutory interest rates and balance confirmations, run as the program runs it.</summary>
    [Collection("Eden")]
    public class F1ReportConfirmationsVouchersTests
    {
        [Fact]
        public void Ks06aListsTheStatutoryInterestRatesOfThePanelNumberedWithTheirDates()
        {
            EdenHost.LogInNewUser("edenodsf1", "Urszula Ustawowa", "Ust#2026wF1", "Firma Ustawowa", "Opole", "FOU", 1);
            // Both statements run in one call, so the table holds exactly these two rates when the
            // report reads it, and the expected numbering 1 and 2 follows the dates.
            EdenHost.Execute("DELETE FROM ks_ods_ust; INSERT INTO ks_ods_ust (data, procent) VALUES ('2036-01-01', 11.50), ('2036-07-15', 9.25)");
            var panel = F1AlgorTests.OpenPanel("MMF1ODSUST", "F1ODSUST");

            var printer = EdenPanels.RunReportItem(panel, "F1KS06A", false);

            // The spooler maps keys to lists of lines; ordering by key before SelectMany puts the
            // pages in sequence, so asserts see one flat list in print order.
            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            // The start marker, the two-line heading, the rates numbered in date order, dates as dd.mm.yyyy, the end marker.
            Assert.Equal(new[]
            {
                "KS06A;p07;Początek raportu;", "KS06A;p01;Lp.;Data;Procent;", "KS06A;p02;;obowiązywania;odsetek;",
                "KS06A;p03;1;01.01.2036;11.50;", "KS06A;p03;2;15.07.2036;9.25;", "KS06A;p08;Koniec raportu;",
            }, lines.Where(l => l.StartsWith("KS06A;p")));
            // The report's title line, with its font and layout fields exactly as the report
            // writes them.
            Assert.Contains("KS06A;STR;Odsetki ustawowe;Verdana;11;1;0;0;0;84.5;20;0;", lines);
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// The shipped balance confirmations panel FR06 (ks_salda, emptied first) on the module form, with the
        /// shipped template's parts between its markers (##SALDO1, ##SALDO2, ##) beside Eden.exe, no
        /// share capital; balances(party) adds the confirmations of one new party.
        /// </summary>
        private static MyControlPanel OpenBalances(string login, System.Action<object> balances)
        {
            EdenHost.LogInNewUser(login, "Sabina Saldowa", "Sal#2026wF1", "Firma Salda", "Opole", "FSA", 1);
            // Emptying the detail table before its parent avoids leftover confirmations from
            // earlier tests, and the capital is zeroed only on the newest nf_cnf row, which the
            // footer reads.
            EdenHost.Execute("DELETE FROM ks_salda_poz; DELETE FROM ks_salda; UPDATE firma SET nazwa_kontr_roz = 'kon.skrot'; UPDATE iksys.nf_cnf SET kapital = 0 WHERE id = (SELECT max(id) FROM iksys.nf_cnf)");
            // The party's short name is the login, so each test's party stays unique and the name
            // reads as, for example, "edensaldaf1 SA".
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot, nazwa1, nip) VALUES (:s, :s || ' SA', '3330004455') RETURNING id", "s", login);
            // The callback gets the new kontr_perso id before the panel opens, so the
            // confirmations it adds are already in ks_salda when FR06 loads.
            balances(EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr));
            // Opens FR06 for March 2036, the month that holds Balance's fixed date 2036-03-31.
            return F1AlgorTests.OpenPanel("MMF1FR06", "FR06", ":rokKal", (short)2036, ":mcKal", (short)3);
        }

        /// <summary>A confirmation numer (blocked or not) of the party of the documents given as SQL rows (nr, date, term, text, receivable, payable, blocked).</summary>
        private static void Balance(object party, string numer, bool blocked, string documents)
        {
            // The blocked flag goes into status, numer_lp is fixed at 1, and the new id links the
            // document rows.
            var saldo = EdenHost.Scalar("INSERT INTO ks_salda (numer, numer_lp, data, zlepr, id_kontr_perso, status) VALUES (:n, 1, '2036-03-31', 'K', :kp, :b) RETURNING id", "n", numer, "kp", party, "b", blocked);
            // The document rows are spliced into a VALUES list whose columns fill nr_dowodu
            // through status in order, and konto '201' is appended to each row. The first row
            // casts its dates with ::date so that the VALUES columns are typed as dates.
            EdenHost.Execute("INSERT INTO ks_salda_poz (id_ks_salda, nr_dowodu, d_dowodu, term_p, opis, kwota_nal, kwota_zob, status, konto) SELECT :s, x.*, '201' FROM (VALUES " + documents + ") x", "s", saldo);
        }

        [Fact]
        public void Bfr06dru1PrintsThePartysBalanceConfirmationWithItsDocumentsTotalsInWordsAndTheTemplatesText()
        {
            // One unblocked confirmation with a receivable of 500.00 on FS/31 and a payable of
            // 120.00 on FZ/9.
            var panel = OpenBalances("edensaldaf1", party => Balance(party, "S/1", false,
                "('FS/31', '2036-02-01'::date, '2036-02-15'::date, 'towar', 500.00, 0.00, false), ('FZ/9', '2036-03-01', '2036-03-15', 'usługa', 0.00, 120.00, false)"));
            // Clearing the dialogs here lets Assert.Single below see only the summary the report
            // shows.
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "F1FR06DRU1", false);

            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            // Both documents (in no set order) with the receivable or payable, each total and in
            // words, then the template's second part; no account is printed unless one is given; the footer's firm lines (no KRS or capital here) last.
            Assert.Equal(new[]
            {
                "FS/31;2036-02-01 00:00:00;2036-02-15 00:00:00;towar;0;500.00;0.00;", "FZ/9;2036-03-01 00:00:00;2036-03-15 00:00:00;usługa;0;0.00;120.00;",
            }, lines.Where(l => l.StartsWith("BFR06DRU1;p01;")).Select(l => l.Substring(l.IndexOf(';', 14) + 1)).OrderBy(l => l, System.StringComparer.Ordinal));
            Assert.Equal(new[]
            {
                "p03;;;;;;;;;", "p02;;;;;Razem;;500.00;120.00;", "e03;;Słownie należności. :;pięćset złotych;",
                "e03;;Słownie zobwiązania. :;sto dwadzieścia złotych;", "RTF;5;0;185;5;RTF2;RTF2_POLA;RTF20;0;0;", "m01;", "m01;;", "m01;;",
            }, lines.Where(l => !l.StartsWith("BFR06DRU1;p01;") && !l.StartsWith("BFR06DRU1;EMP;")).Select(l => l.Substring(10)));
            // The template's second part is spooled as a separate stream under the RTF2 key and is
            // decoded as UTF-8 text.
            var rtf2 = System.Text.Encoding.UTF8.GetString(printer.myImage.SpoolStream["RTF2"].ToArray());
            Assert.Contains("rachunek bankowy: <<numer>>", rtf2);
            Assert.DoesNotContain("<<telefon>>", rtf2);
            // The last line of the single dialog carries both totals with their exact spacing.
            Assert.Equal("Razem należności  500.00    Razem zobowiązania  120.00", Assert.Single(EdenHost.Dialogs).Split('\n').Last().Trim());
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bfr06dru1LeavesOutBlockedConfirmationsAndBlockedDocuments()
        {
            var panel = OpenBalances("edensaldabf1", party =>
            {
                // S/2 is unblocked but holds a blocked document, FS/41, so only FS/40 with 300.00
                // should print.
                Balance(party, "S/2", false, "('FS/40', '2036-02-01'::date, '2036-02-15'::date, 'towar', 300.00, 0.00, false), ('FS/41', '2036-02-02', '2036-02-16', 'towar', 70.00, 0.00, true)");
                // S/3 is blocked as a whole, so its 90.00 must not reach the totals.
                Balance(party, "S/3", true, "('FS/42', '2036-02-03'::date, '2036-02-17'::date, 'towar', 90.00, 0.00, false)");
            });
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "F1FR06DRU1", false);

            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            // The single printed document is numbered 1, which shows that the skipped rows take no
            // numbers.
            Assert.Equal(new[] { "BFR06DRU1;p01;1;FS/40;2036-02-01 00:00:00;2036-02-15 00:00:00;towar;0;300.00;0.00;" }, lines.Where(l => l.StartsWith("BFR06DRU1;p01;")));
            Assert.Contains("BFR06DRU1;p02;;;;;Razem;;300.00;0.00;", lines);
            Assert.EndsWith("Razem należności  300.00    Razem zobowiązania  0.00", Assert.Single(EdenHost.Dialogs).TrimEnd());
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// The shipped cash entries panel KR04RAP (ks_kasa_poz) below its report, on the first line of a
        /// document of kind sd (number 3, cash report 7/4 of desk kasa, a firm as party) whose lines
        /// are given as SQL rows (position, number, text, amount); the user's person code is KKA.
        /// </summary>
        private static MyControlPanel OpenVoucher(string login, string kasa, string sd, string lines, out object poz)
        {
            EdenHost.LogInNewUser(login, "Kazimiera Kasowa", "Kas#2026wF1", "Firma Kasa", "Opole", "FKA", 1);
            // The person code KKA is the value later expected in osoba_dru after printing.
            EdenHost.Execute("UPDATE iksys.users SET osoba = 'KKA' WHERE user_name = :u", "u", login);
            // The desk is found by the newest sl_kasa row with the given code, so the caller must
            // insert that code before calling.
            var rap = EdenHost.Scalar("INSERT INTO ks_kasa (id_sl_kasa, nr_rap) VALUES ((SELECT max(id) FROM sl_kasa WHERE kods = :k), 7) RETURNING id", "k", kasa);
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot, nazwa1, nr_kontr) VALUES (:s, 'Wpłacik SA', 'W1') RETURNING id", "s", login);
            var kope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            // Every line shares report position 4, the date 2036-08-02, document number 3, the
            // party and account '201'. The caller's rows supply pozyc, nr_dowodu, opis and kwota
            // in that order.
            EdenHost.Execute("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, d_dowodu, id_sl_sd, ndowo, id_kontr_perso, konto, pozyc, nr_dowodu, opis, kwota) " +
                "SELECT :r, 4, '2036-08-02', (SELECT max(id) FROM sl_sd WHERE sd = :sd), 3, :kp, '201', x.* FROM (VALUES " + lines + ") x", "r", rap, "sd", sd, "kp", kope);
            poz = EdenHost.Scalar("SELECT id FROM ks_kasa_poz WHERE id_ks_kasa = :r AND pozyc = 1", "r", rap);
            var panel = F1LedgerDocumentsStatementsTests.CashReportLines(rap);
            // Selecting the first line's row sets which document the voucher report prints.
            EdenPanels.SelectRow(panel, "id", poz);
            EdenHost.Dialogs.Clear();
            return panel;
        }

        [Fact]
        public void Bkr04rapdr1PrintsTheCashVoucherWithItsLinesAndRecordsWhoPrintedIt()
        {
            EdenHost.Connect();
            // The desk and the document kind are inserted before OpenVoucher looks them up by
            // max(id).
            EdenHost.Execute("INSERT INTO sl_kasa (kods) VALUES ('K1'); INSERT INTO sl_sd (sd) VALUES ('KP')");
            var panel = OpenVoucher("edenkasaf1", "K1", "KP", "(1, 'FS/3', 'wpłata', 300.00), (2, 'FS/4', 'dopłata', 20.50)", out var poz);

            var printer = EdenPanels.RunReportItem(panel, "F1KR04RAPDR1", false);

            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            // The original and the copy: the receipt's title, both lines of the document, its total
            // and in words; the printed entry is recorded as printed by the user.
            Assert.Equal(new[] { "BKR04RAPDR1;STR;Oryginał", "BKR04RAPDR1;STR;Kopia" }, lines.Where(l => l.Contains(";Arial;12;2;0;0;255;")).Select(l => l.Split(';').Take(3)).Select(l => string.Join(";", l)));
            Assert.Equal(2, lines.Count(l => l == "BKR04RAPDR1;m04;;Dowód wpłaty KP nr: 3 z dnia 02.08.2036 r.;"));
            // Distinct folds the lines that the original and the copy repeat, and the total is
            // 300.00 + 20.50 = 320.50.
            Assert.Equal(new[] { "BKR04RAPDR1;p03;1;FS/3;wpłata;300.00;201;", "BKR04RAPDR1;p03;2;FS/4;dopłata;20.50;201;", "BKR04RAPDR1;p04;;;RAZEM;320.50;;",
                "BKR04RAPDR1;n01;Słownie:;trzysta dwadzieścia złotych  50/100;" }, lines.Where(l => l.StartsWith("BKR04RAPDR1;p03;") || l.StartsWith("BKR04RAPDR1;p04;") || l.StartsWith("BKR04RAPDR1;n01;")).Distinct());
            // Printing writes the user's person code to the printed entry.
            Assert.Equal("KKA", EdenHost.Scalar("SELECT osoba_dru FROM ks_kasa_poz WHERE id = :p", "p", poz));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bkr04rapdr1aPrintsAPersonsPostalCodeWithItsLeadingZero()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO sl_kasa (kods) VALUES ('K3'); INSERT INTO sl_sd (sd) VALUES ('KP')");
            var panel = OpenVoucher("edenkasapf1", "K3", "KP", "(1, 'FS/5', 'wpłata', 40.00)", out var poz);
            // A person with address kind '1' from 2030 and a postal code beginning with zero.
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, nr_pridep) VALUES ('Zielna', 'Ewa', 'P7') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, kod_pocztowy, poczta, miejscowosc, ulica, nr_domu) VALUES (:p, '1', '2030-01-01', '02-123', 'Warszawa', 'Warszawa', 'Polna', '3')", "p", person);
            var kope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_perso) VALUES ('P', :p) RETURNING id", "p", person);
            // The document's party is switched from the firm to this person, so variant A prints
            // the person's name and address.
            EdenHost.Execute("UPDATE ks_kasa_poz SET id_kontr_perso = :k WHERE id = :z", "k", kope, "z", poz);

            var printer = EdenPanels.RunReportItem(panel, "F1RBKR04RAPDR1A", false);

            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            Assert.Contains("BKR04RAPDR1A;m02;;Zielna Ewa;", lines);
            // The postal code must keep its leading zero as 02-123.
            Assert.Contains("BKR04RAPDR1A;m02;;02-123 Warszawa;", lines);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bkr04rapdr1SignsAPayoutWithTheDesksSignersTheUserByName()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO sl_kasa (kods) VALUES ('K2'); INSERT INTO sl_sd (sd) VALUES ('KW')");
            // The desk K2 gets two signers for kind KW, and the first is given as 'user'.
            EdenHost.Execute("INSERT INTO ks_podpisy (id_sl_kasa, slsd, i_podpisy, opis1, podpis1, opis2, podpis2) " +
                "SELECT max(id), 'KW', 2, 'Wypłacił', 'user', 'Zatwierdził', 'Jan Szef' FROM sl_kasa WHERE kods = 'K2'");
            var panel = OpenVoucher("edenkasawf1", "K2", "KW", "(1, 'ZAL/1', 'zaliczka', 150.00)", out var poz);

            var printer = EdenPanels.RunReportItem(panel, "F1KR04RAPDR1", false);

            var lines = printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();
            // A payout's title and columns; the desk's two signers under it, the user by real name.
            Assert.Contains("BKR04RAPDR1;m04;;Dowód wypłaty KW nr: 3 z dnia 02.08.2036 r.;", lines);
            // A payout's column heading names the Ma side of the cash desk.
            Assert.Contains("BKR04RAPDR1;p01;Poz;Nr dowodu;Opis;Ma kasa zł;Wn konto;", lines);
            // The word 'user' prints as the logged-in user's full name, Kazimiera Kasowa, beside
            // the second signer.
            Assert.Equal(new[] { "BKR04RAPDR1;q02;", "BKR04RAPDR1;q02;Wypłacił;Zatwierdził;", "BKR04RAPDR1;q02;Kazimiera Kasowa;Jan Szef;" },
                lines.Where(l => l.StartsWith("BKR04RAPDR1;q02;")).Distinct());
            Assert.DoesNotContain(lines, l => l.StartsWith("BKR04RAPDR1;n02;"));
            panel.MyForm.Dispose();
        }
    }
}
