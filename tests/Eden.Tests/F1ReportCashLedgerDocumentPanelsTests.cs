/*
 * Runs shipped report items of the cash, ledger-document, chart-of-accounts and register panels
 * against seeded rows and compares what they spool. Each test logs in a fresh user and inserts the
 * rows it needs. It then opens a panel through F1AlgorTests.OpenPanel, with parameters where the
 * panel is filtered by year or month, and selects a row when the report prints the current one.
 * After running the item it fails on any dialog and picks its lines out by report prefix and
 * section code. Lines gathers those lines in spooler order, and OpenChart builds one chart of
 * accounts shared by the four KA01 tests.
 */
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's cash report with its balance, and the reports on the ledger panels KR02, KR03, KA02, KA05, KP01 and KP02, from their shipped items.</summary>
    [Collection("Eden")]
    public class F1ReportCashLedgerDocumentPanelsTests
    {
        /// <summary>
        /// Each test passes a login of its own; the name, password, firm, town and remaining
        /// arguments are the same for all of them.
        /// </summary>
        private static void LogIn(string login) => EdenHost.LogInNewUser(login, "Leon Księgowy", "Led#2026pF1", "Firma Księgi", "Kielce", "FKS", 1);

        /// <summary>
        /// Pages come in key order and lines keep their order within a page, so expected arrays
        /// follow print order. Callers pass the report's name with its semicolon, or more, as the
        /// prefix so they can cut it with a fixed Substring.
        /// </summary>
        private static List<string> Lines(MyPrinter printer, string prefix) =>
            printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Where(l => l.StartsWith(prefix)).ToList();

        [Fact]
        public void Bkr04dru1aBringsTheDesksBalancesUpToDateAndPrintsThePreviousAndCurrentBalance()
        {
            LogIn("edenkasarapf1");
            EdenHost.Execute("INSERT INTO sl_sd (sd) VALUES ('KP'), ('KW')");
            var kasa = EdenHost.Scalar("INSERT INTO sl_kasa (kods) VALUES ('KR-SALDO') RETURNING id");
            // March's report closed at 200; April's takes 50 in and pays 20 out, May's takes 10 in; both with a stale balance.
            var marzec = EdenHost.Scalar("INSERT INTO ks_kasa (id_sl_kasa, nr_rap, rok_kal, mc_kal, kwota) VALUES (:k, 1, 2037, 3, 200) RETURNING id", "k", kasa);
            // April starts from March's kept 200, takes 50 in and pays 20 out, reaching 230; May
            // adds 10 for 240. The stored 999 and 5 are the stale values the report must replace,
            // while March, before the selected month, keeps 200 even though its own entry is 300.
            var kwiecien = EdenHost.Scalar("INSERT INTO ks_kasa (id_sl_kasa, nr_rap, rok_kal, mc_kal, kwota, data_od, data_do) VALUES (:k, 2, 2037, 4, 999, '2037-04-01', '2037-04-30') RETURNING id", "k", kasa);
            var maj = EdenHost.Scalar("INSERT INTO ks_kasa (id_sl_kasa, nr_rap, rok_kal, mc_kal, kwota) VALUES (:k, 3, 2037, 5, 5) RETURNING id", "k", kasa);
            EdenHost.Execute("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, pozyc, d_dowodu, id_sl_sd, ndowo, nr_dowodu, opis, kwota) VALUES " +
                "(:m, 1, 1, '2037-03-02', (SELECT max(id) FROM sl_sd WHERE sd = 'KP'), 1, 'KP/1', 'wpłata', 300), " +
                "(:maj, 3, 1, '2037-05-02', (SELECT max(id) FROM sl_sd WHERE sd = 'KP'), 3, 'KP/3', 'wpłata', 10), " +
                "(:a, 2, 1, '2037-04-02', (SELECT max(id) FROM sl_sd WHERE sd = 'KP'), 2, 'KP/2', 'wpłata', 50), " +
                "(:a, 2, 2, '2037-04-03', (SELECT max(id) FROM sl_sd WHERE sd = 'KW'), 2, 'KW/2', 'zaliczka', 20)", "m", marzec, "a", kwiecien, "maj", maj);
            var panel = F1AlgorTests.OpenPanel("MMF1KR04", "KR04");
            // The selected row decides which report is printed and the month from which balances
            // are brought up to date.
            EdenPanels.SelectRow(panel, "id", kwiecien);

            // Running the item itself writes the new balances to ks_kasa, which the first
            // assertion reads back.
            var printer = EdenPanels.RunReportItem(panel, "F1RBKR04DRU1A", false);

            // Substring(11) cuts "BKR04DRU1A;". In the expected rows the previous balance 200 is
            // 230 − 50 + 20, and each side of SUMA is 250: 200 + 50 on the left, 20 + 230 on the
            // right. The descriptions come out upper-cased.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // From the printed report's month on: April closes at 230, May at 240; March stays as it was.
            Assert.Equal(new object[] { 200m, 230m, 240m }, new[] { marzec, kwiecien, maj }.Select(id => EdenHost.Scalar("SELECT kwota FROM ks_kasa WHERE id = :id", "id", id)));
            // April's entries, its turnover, the previous balance worked back from the new one, the new balance and the sums.
            Assert.Equal(new[]
            {
                "p03;2;02.04.2037;KP;2;KP/2;;WPŁATA;;50.00;0;", "p03;2;03.04.2037;KW;2;KW/2;;ZALICZKA;;0;20.00;",
                "p05;Podpis;;Sporządził;;;Sprawdził;Obroty;;50.00;20.00;", "p05;;;;;;;Stan kasy poprzedni;;200.00;-----------------;",
                "p06;Ilość. KP: 1;;;;;;Stan kasy obecny;;-----------------;230.00;", "p06;Ilość. KW: 1;;Ilość inne: 0;;;Podpis;SUMA;;250.00;250.00;",
            }, Lines(printer, "BKR04DRU1A;").Select(l => l.Substring(11)).Where(l => new[] { "p03", "p05", "p06" }.Contains(l.Substring(0, 3))));
            printer.MyForm.Dispose();
        }
            [Fact]
        public void Bkr02druPrintsThePurchaseInvoiceWithItsPostings()
        {
            LogIn("edenkr02f1");
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('FZ') RETURNING id");
            // The document's due date is printed on every one of its lines, and its posting date
            // in the p07 footer.
            var faz = EdenHost.Scalar("INSERT INTO ks_faz (rok, rok_kal, mc_kal, id_sl_sd, ndowo, nr_dowodu, opis, d_dowodu, term_p, d_ksieg, koszty, status, osoba, osoba_dekr) " +
                "VALUES (2038, 2038, 5, :sd, 12, 'FZ/12', 'Paliwo', '2038-05-06', '2038-05-20', '2038-05-07', false, 1, 'Ala', 'Leon Księgowy') RETURNING id", "sd", sd);
            // Side 1 (opera 1) prints in the first amount column and side 2 in the second, with 0
            // in the other, so the two postings of 100 give SUMA bil 100.00 on both sides.
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_faz, lporz, opera, konto, kwota, nr_dowodu, opis, d_dowodu, term_p, poza_bil) VALUES " +
                "(:f, 1, 1, '401', 100.00, 'FZ/12', 'Paliwo', '2038-05-06', '2038-05-20', false), (:f, 2, 2, '202', 100.00, 'FZ/12', 'Dostawca', '2038-05-06', '2038-05-20', false)", "f", faz);
            // The panel is opened with the document's calendar year and month as parameters before
            // its row is selected by id.
            var panel = F1AlgorTests.OpenPanel("MMF1KR02", "KR02", ":rokKal", (short)2038, ":mcKal", (short)5);
            EdenPanels.SelectRow(panel, "id", faz);

            // Substring(9) below cuts "BKR02DRU;", which leaves the section code first for the
            // filter.
            var printer = EdenPanels.RunReportItem(panel, "F1RBKR02DRU", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The invoice's line, its postings in order, their sums, the posting date and who posted it.
            Assert.Equal(new[]
            {
                "p03;FZ;12;;FZ/12;20.05.2038;Paliwo;N;1;;;0.0;0.0;", "p05;;;;FZ/12;20.05.2038;Paliwo;1;1;06.05.2038;401;100.00;0;",
                "p05;;;;FZ/12;20.05.2038;Dostawca;2;2;06.05.2038;202;0;100.00;", "p04;;;;;;;;;;SUMA bil:;100.00;100.00;",
                "p07;;;;;;;;;;;Data księgowania:;Osoba;", "p07;;;;;;;;;;;07.05.2038;Leon Księgowy;",
            }, Lines(printer, "BKR02DRU;").Select(l => l.Substring(9)).Where(l => new[] { "p03", "p04", "p05", "p07" }.Contains(l.Substring(0, 3))));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bkr03druPrintsTheSalesDocumentWithItsPostings()
        {
            LogIn("edenkr03f1");
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('FS') RETURNING id");
            var spr = EdenHost.Scalar("INSERT INTO mg_sprzedaz (rok, rok_kal, mc_kal, id_sl_sd, ndowo, nr_dowodu, opis, d_dowodu, term_p, d_ksieg, koszty, status, osoba, osoba_update) " +
                "VALUES (2038, 2038, 6, :sd, 8, 'FS/8', 'Kraty', '2038-06-02', '2038-06-16', '2038-06-03', false, 1, 'Ala', 'Leon Księgowy') RETURNING id", "sd", sd);
            // A debit of 123 on 201 against credits of 100 and 23 gives 123 on both sums. This
            // report prints them with four decimals where KR02 prints two.
            EdenHost.Execute("INSERT INTO ks_dekret (id_mg_sprzedaz, lporz, opera, konto, kwota, nr_dowodu, opis, d_dowodu, term_p, poza_bil) VALUES " +
                "(:s, 1, 1, '201', 123.00, 'FS/8', 'Odbiorca', '2038-06-02', '2038-06-16', false), (:s, 2, 2, '701', 100.00, 'FS/8', 'Sprzedaż', '2038-06-02', '2038-06-16', false), " +
                "(:s, 3, 2, '222', 23.00, 'FS/8', 'VAT', '2038-06-02', '2038-06-16', false)", "s", spr);
            var panel = F1AlgorTests.OpenPanel("MMF1KR03", "KR03", ":rokKal", (short)2038, ":mcKal", (short)6);
            EdenPanels.SelectRow(panel, "id", spr);

            var printer = EdenPanels.RunReportItem(panel, "F1RBKR03DRU", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(new[]
            {
                "p03;FS;8;;FS/8;16.06.2038;Kraty;N;1;;;0.0;0.0;", "p05;;;;FS/8;16.06.2038;Odbiorca;1;1;02.06.2038;201;123.00;0;",
                "p05;;;;FS/8;16.06.2038;Sprzedaż;2;2;02.06.2038;701;0;100.00;", "p05;;;;FS/8;16.06.2038;VAT;3;2;02.06.2038;222;0;23.00;",
                "p04;;;;;;;;;;SUMA bil:;123.0000;123.0000;", "p07;;;;;;;;;;;Data księgowania:;Osoba;", "p07;;;;;;;;;;;03.06.2038;Leon Księgowy;",
            }, Lines(printer, "BKR03DRU;").Select(l => l.Substring(9)).Where(l => new[] { "p03", "p04", "p05", "p07" }.Contains(l.Substring(0, 3))));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bka02druListsTheChosenAnalyticWithItsItems()
        {
            LogIn("edenka02f1");
            var anal = EdenHost.Scalar("INSERT INTO sl_anal (analityka, opis, ilosc, rok, ksiegi) VALUES ('WYDZ', 'Wydziały', 2, 2098, 1) RETURNING id");
            // Items go in with code 02 first; the expected p04 lines list them by code and number
            // them 1 and 2 in that order.
            EdenHost.Execute("INSERT INTO sl_subanal (id_sl_anal, kods, opis) VALUES (:a, '02', 'Produkcja'), (:a, '01', 'Administracja')", "a", anal);
            var panel = F1AlgorTests.OpenPanel("MMF1KA02", "KA02");
            EdenPanels.SelectRow(panel, "id", anal);

            var printer = EdenPanels.RunReportItem(panel, "F1RBKA02DRU", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The year from the panel's year combo in the title, the analytic, then its items by code.
            Assert.Contains("BKA02DRU;STR;Analityki roku 2098;Verdana;11;1;0;0;0;83.5;20;0;", Lines(printer, "BKA02DRU;STR;"));
            // p03 is the analytic's own line and p04 its items; the other p0 sections are left
            // out.
            Assert.Equal(new[] { "BKA02DRU;p03;1;WYDZ;;;Wydziały;", "BKA02DRU;p04;;;1;01;Administracja;", "BKA02DRU;p04;;;2;02;Produkcja;" },
                Lines(printer, "BKA02DRU;p0").Where(l => l.StartsWith("BKA02DRU;p03;") || l.StartsWith("BKA02DRU;p04;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bka05druListsTheYearsDocumentSymbolsWithTheirSettings()
        {
            LogIn("edenka05f1");
            // The third symbol belongs to the year before and must not print. Booleans come out as
            // TAK or NIE, a NULL rej_vat or aut_pk as an empty cell, and the letter columns as
            // stored. FZ comes before WB by symbol and so gets number 1.
            EdenHost.Execute("INSERT INTO sl_sd (sd, opis, typ_velsavik, koszty, numrm, bloka, rej_vat, zm_dat, aut_pk, rok, ksiegi) VALUES " +
                "('WB', 'Wyciąg bankowy', 'B', false, 'M', true, NULL, false, 'T', 2098, 1), ('FZ', 'Faktura zakupu', 'Z', true, 'R', false, 'Z', true, NULL, 2098, 1), " +
                "('KP', 'Inny rok', 'K', true, 'R', false, NULL, true, NULL, 2097, 1)");
            var panel = F1AlgorTests.OpenPanel("MMF1KA05", "KA05");

            var printer = EdenPanels.RunReportItem(panel, "F1RBKA05DRU", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The chosen year's symbols only, by symbol, their flags as TAK/NIE.
            Assert.Contains("BKA05DRU;STR;Symbole dowodów roku 2098;Verdana;11;1;0;0;0;73;20;0;", Lines(printer, "BKA05DRU;STR;"));
            Assert.Equal(new[] { "BKA05DRU;p03;1;FZ;Faktura zakupu;Z;TAK;R;NIE;Z;TAK;;", "BKA05DRU;p03;2;WB;Wyciąg bankowy;B;NIE;M;TAK;;NIE;T;" },
                Lines(printer, "BKA05DRU;p03;"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bkp01druListsTheMonthsPostingsWithTheirTurnoverAndBalance()
        {
            LogIn("edenkp01f1");
            // Clearing every posting from that year on leaves the period inserted here as the
            // newest, which the report picks, so the month-2 row of 999 must stay out.
            EdenHost.Execute("DELETE FROM ks_dekret WHERE rok >= 2099");
            EdenHost.Execute("INSERT INTO ks_dekret (rok, ksiegi, mc, rok_kal, mc_kal, status, koszty, kb, nr_rap, sd, ndowo, pozyc, lporz, opera, konto, kwota, nr_dowodu, d_dowodu, opis, poza_bil) VALUES " +
                "(2099, 1, 3, 2099, 3, 1, false, 'K', 4, 'KP', 1, 1, 1, 1, '100', 300.00, 'KP/1', '2099-03-02', 'wpłata', false), " +
                "(2099, 1, 3, 2099, 3, 1, false, 'K', 4, 'KP', 1, 1, 2, 2, '201', 300.00, 'KP/1', '2099-03-02', 'wpłata', false), " +
                "(2099, 1, 3, 2099, 3, 1, false, 'K', 4, 'KW', 2, 1, 1, 2, '100', 50.00, 'KW/2', '2099-03-05', 'zaliczka', false), " +
                "(2099, 1, 2, 2099, 2, 1, false, 'K', 3, 'KP', 9, 1, 1, 1, '100', 999.00, 'KP/9', '2099-02-05', 'luty', false)");
            var panel = F1AlgorTests.OpenPanel("MMF1KP01", "KP01");

            var printer = EdenPanels.RunReportItem(panel, "F1RBKP01DRU", false);

            // Worked turnover: debit 300 (side 1 of KP/1), credit 300 + 50 = 350, so the balance
            // is 50 on the credit side and 0 on the debit side.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The newest period's postings only (March 2099), then the turnover of both sides and the balance.
            Assert.Equal(new[]
            {
                "p03;1;1;False;K;4;KP;1;1;100;300.00;KP/1;;;2099-03-02 00:00:00;;;wpłata;;", "p03;2;1;False;K;4;KP;1;2;201;300.00;KP/1;;;2099-03-02 00:00:00;;;wpłata;;",
                "p03;3;1;False;K;4;KW;2;2;100;50.00;KW/2;;;2099-03-05 00:00:00;;;zaliczka;;", "n02;;300.00;;350.00;;0;;50.00;",
            }, Lines(printer, "BKP01DRU;").Select(l => l.Substring(9)).Where(l => l.StartsWith("p03;") || l.StartsWith("n02;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bkp02druListsThePostingsOfTheMonthsRange()
        {
            LogIn("edenkp02f1");
            // Both postings use an account no other test uses, so the filter finds them among
            // others. Each line starts with rok_kal × 100 + mc_kal, i.e. 209504 and 209505.
            EdenHost.Execute("INSERT INTO ks_dekret (rok, ksiegi, mc, rok_kal, mc_kal, status, koszty, kb, nr_rap, sd, ndowo, pozyc, lporz, opera, konto, kwota, nr_dowodu, d_dowodu, opis, poza_bil) VALUES " +
                "(2095, 1, 4, 2095, 4, 1, false, 'B', 7, 'WB', 3, 1, 1, 1, '130-KP02', 80.00, 'WB/3', '2095-04-02', 'wpływ', false), " +
                "(2095, 1, 5, 2095, 5, 1, false, 'B', 8, 'WB', 4, 1, 1, 2, '130-KP02', 30.00, 'WB/4', '2095-05-02', 'przelew', false)");
            var panel = F1AlgorTests.OpenPanel("MMF1KP02", "KP02");

            var printer = EdenPanels.RunReportItem(panel, "F1RBKP02DRU", false);

            // IndexOf(';', 13) skips "BKP02DRU;p03;" and the one cell after it.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Both months of the range, each with its calendar month.
            Assert.Equal(new[] { "209504;1;False;B;7;WB;3;1;130-KP02;80.00;WB/3;;;2095-04-02 00:00:00;;;wpływ;-;", "209505;1;False;B;8;WB;4;2;130-KP02;30.00;WB/4;;;2095-05-02 00:00:00;;;przelew;-;" },
                Lines(printer, "BKP02DRU;p03;").Where(l => l.Contains(";130-KP02;")).Select(l => l.Substring(l.IndexOf(';', 13) + 1)));
            printer.MyForm.Dispose();
        }
            [Fact]
        public void Bkr03dru1PrintsTheChosenSalesDocumentsPostings()
        {
            LogIn("edenkr031f1");
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('FS') RETURNING id");
            var spr = EdenHost.Scalar("INSERT INTO mg_sprzedaz (rok, rok_kal, mc_kal, id_sl_sd, ndowo, nr_dowodu, opis, d_dowodu, term_p, d_ksieg, koszty, status, osoba) " +
                "VALUES (2038, 2038, 8, :sd, 14, 'FS/14', 'Usługa', '2038-08-02', '2038-08-16', '2038-08-03', false, 1, 'Leon Księgowy') RETURNING id", "sd", sd);
            // Two postings of 50, one per side, give 50.00 on both sums. Substring(10) below cuts
            // "BKR03DRU1;".
            EdenHost.Execute("INSERT INTO ks_dekret (id_mg_sprzedaz, lporz, opera, konto, kwota, nr_dowodu, opis, d_dowodu, term_p, poza_bil) VALUES " +
                "(:s, 1, 1, '201', 50.00, 'FS/14', 'Odbiorca', '2038-08-02', '2038-08-16', false), (:s, 2, 2, '702', 50.00, 'FS/14', 'Usługa', '2038-08-02', '2038-08-16', false)", "s", spr);
            var panel = F1AlgorTests.OpenPanel("MMF1KR03", "KR03", ":rokKal", (short)2038, ":mcKal", (short)8);
            EdenPanels.SelectRow(panel, "id", spr);

            var printer = EdenPanels.RunReportItem(panel, "F1RBKR03DRU1", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The selected document, its postings and sums, the posting date and who posted it.
            Assert.Equal(new[]
            {
                "p03;FS;14;;FS/14;16.08.2038;Usługa;N;1;;;0.0;0.0;", "p05;;;;FS/14;16.08.2038;Odbiorca;1;1;02.08.2038;201;50.00;0;",
                "p05;;;;FS/14;16.08.2038;Usługa;2;2;02.08.2038;702;0;50.00;", "p04;;;;;;;;;;SUMA bil:;50.00;50.00;",
                "p07;;;;;;;;;;;Data księgowania:;Osoba;", "p07;;;;;;;;;;;03.08.2038;Leon Księgowy;",
            }, Lines(printer, "BKR03DRU1;").Select(l => l.Substring(10)).Where(l => new[] { "p03", "p04", "p05", "p07" }.Contains(l.Substring(0, 3))));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bkp01druwListsTheMonthsPostingsWithTheirCurrency()
        {
            LogIn("edenkp01wf1");
            // The same clearing as in the plain KP01 test makes this posting's period the newest.
            EdenHost.Execute("DELETE FROM ks_dekret WHERE rok >= 2099");
            var waluta = EdenHost.Scalar("INSERT INTO ks_waluta (symbw, opis) VALUES ('EUR', 'Euro') RETURNING id");
            // A currency amount of 100 at a rate of 4.3 gives 430 zł. The first n02 line holds the
            // zł turnover and the second the currency's, each with its whole amount on the debit
            // side and as the balance.
            EdenHost.Execute("INSERT INTO ks_dekret (rok, ksiegi, mc, rok_kal, mc_kal, status, koszty, kb, nr_rap, sd, ndowo, pozyc, lporz, opera, konto, kwota, kwotaw, id_ks_waluta, kurs, data_kurs, nr_tabeli, nr_dowodu, d_dowodu, opis, poza_bil) VALUES " +
                "(2099, 1, 3, 2099, 3, 1, false, 'B', 5, 'WB', 7, 1, 1, 1, '131', 430.00, 100.00, :w, 4.3000, '2099-03-01', 1, 'WB/7', '2099-03-02', 'wpływ EUR', false)", "w", waluta);
            var panel = F1AlgorTests.OpenPanel("MMF1KP01", "KP01");

            var printer = EdenPanels.RunReportItem(panel, "F1RBKP01DRUW", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The posting with its currency, rate date, table and rate and currency amount; the turnover in PLN, then in the currency.
            Assert.Equal(new[]
            {
                "p03;1;1;False;B;5;WB;7;1;131;430.00;WB/7;;;2099-03-02 00:00:00;;;wpływ EUR;EUR;2099-03-01 00:00:00;1;4.3000;100.00;-;",
                "n02;;430.00;;0;;430.00;;0;", "n02;;100.00;;0;;100.00;;0;",
            }, Lines(printer, "BKP01DRUW;").Select(l => l.Substring(10)).Where(l => l.StartsWith("p03;") || l.StartsWith("n02;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bkp02druwListsThePostingsOfTheMonthsRangeWithTheirCurrency()
        {
            LogIn("edenkp02wf1");
            var waluta = EdenHost.Scalar("INSERT INTO ks_waluta (symbw, opis) VALUES ('USD', 'Dolar') RETURNING id");
            // 100 at 3.9 gives the 390 zł posted. IndexOf(';', 14) below skips "BKP02DRUW;p03;"
            // and the cell after it.
            EdenHost.Execute("INSERT INTO ks_dekret (rok, ksiegi, mc, rok_kal, mc_kal, status, koszty, kb, nr_rap, sd, ndowo, pozyc, lporz, opera, konto, kwota, kwotaw, id_ks_waluta, kurs, data_kurs, nr_tabeli, nr_dowodu, d_dowodu, opis, poza_bil) VALUES " +
                "(2094, 1, 6, 2094, 6, 1, false, 'B', 2, 'WB', 5, 1, 1, 2, '132-KP02W', 390.00, 100.00, :w, 3.9000, '2094-06-01', 1, 'WB/5', '2094-06-03', 'przelew USD', false)", "w", waluta);
            var panel = F1AlgorTests.OpenPanel("MMF1KP02", "KP02");

            var printer = EdenPanels.RunReportItem(panel, "F1RBKP02DRUW", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The range's posting with its calendar month and currency data.
            Assert.Equal(new[] { "209406;1;False;B;2;WB;5;2;132-KP02W;390.00;WB/5;;;2094-06-03 00:00:00;;;przelew USD;USD;2094-06-01 00:00:00;1;3.9000;100.00;-;" },
                Lines(printer, "BKP02DRUW;p03;").Where(l => l.Contains(";132-KP02W;")).Select(l => l.Substring(l.IndexOf(';', 14) + 1)));
            printer.MyForm.Dispose();
        }
            /// <summary>The chart of accounts of 2097 (books 0) on KA01: a cash account, and a customers' account whose first analytic position holds the customers (codes 001, 002).</summary>
        private static MyControlPanel OpenChart(string login)
        {
            // Deleting the year's accounts first keeps the chart to the two inserted here, so the
            // reports list exactly those.
            LogIn(login);
            EdenHost.Execute("DELETE FROM ks_plan_kont WHERE rok = 2097");
            // ilosc 3 is the analytic's code length. It prints as "xxx" in DRU1, DRU5 and DRU2,
            // and as the number 3 in DRU3.
            var anal = EdenHost.Scalar("INSERT INTO sl_anal (analityka, opis, ilosc, rok, ksiegi) VALUES ('KONTR', 'Kontrahenci', 3, 2097, 0) RETURNING id");
            // Codes go in out of order, 002 before 001; every report lists them by code.
            EdenHost.Execute("INSERT INTO sl_subanal (id_sl_anal, kods, opis, bloka) VALUES (:a, '002', 'Beta', false), (:a, '001', 'Alfa', false)", "a", anal);
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, poza_bil, walutowe, akt_pas, nal_zob, kontr_prac, kontrola) VALUES " +
                "(2097, 0, '100', 'Kasa', false, false, 'A', '', '', 3), (2097, 0, '201', 'Rozrachunki z odbiorcami', false, true, 'A', 'N', 'K', 7)");
            // The structure row ties the analytic to account 201 as its first position with prefix
            // 'K', which DRU5 prints before each code.
            EdenHost.Execute("INSERT INTO ks_struk_kont (id_ks_plan_kont, id_sl_anal, nr_anal, poz_anal, pop_anal) SELECT id, :a, 1, 1, 'K' FROM ks_plan_kont WHERE rok = 2097 AND konto = '201'", "a", anal);
            var panel = F1AlgorTests.OpenPanel("MMF1KA01", "KA01");
            // Selecting 201 makes it the current account that DRU2 limits itself to; the list
            // reports still print both accounts.
            EdenPanels.SelectRow(panel, "konto", "201");
            return panel;
        }

        [Fact]
        public void Bka01dru1ListsThePanelsAccountsWithTheirAnalyticsAndCodes()
        {
            var panel = OpenChart("edenka011f1");

            // Flags print as N or T, e.g. 201's walutowe true as T, followed by akt_pas, nal_zob,
            // kontr_prac and kontrola as stored.
            var printer = EdenPanels.RunReportItem(panel, "F1RBKA01DRU1", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Each account with its flags, then its analytic (as many x as its code is long) and the analytic's codes in order.
            Assert.Equal(new[]
            {
                "p04;100;;;;;;Kasa;N;N;A;;;3;", "p04;201;;;;;;Rozrachunki z odbiorcami;N;T;A;N;K;7;", "p03;;xxx;;;;;Kontrahenci;;;;;;;", "p03;;001;;;;;Alfa;;;;;;;", "p03;;002;;;;;Beta;;;;;;;",
            }, Lines(printer, "BKA01DRU1;p0").Select(l => l.Substring(10)).Where(l => l.StartsWith("p03;") || l.StartsWith("p04;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bka01dru5ListsThePanelsAccountsWithTheirStructure()
        {
            var panel = OpenChart("edenka015f1");

            var printer = EdenPanels.RunReportItem(panel, "F1RBKA01DRU5", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // As read from the structure itself: the codes with the structure's prefix.
            Assert.Equal(new[] { "p04;100;;;;;;Kasa;N;N;A;;;3;", "p04;201;;;;;;Rozrachunki z odbiorcami;N;T;A;N;K;7;", "p03;;xxx;;;;;Kontrahenci;;;;;;;", "p03;;K:001;;;;;Alfa;;;;;;;", "p03;;K:002;;;;;Beta;;;;;;;" },
                Lines(printer, "BKA01DRU5;p0").Select(l => l.Substring(10)).Where(l => l.StartsWith("p03;") || l.StartsWith("p04;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bka01dru3ListsThePanelsAccountsWithTheirAnalyticsOnly()
        {
            var panel = OpenChart("edenka013f1");

            // DRU3 prints the analytic's symbol KONTR and its code length 3 in place of the x
            // pattern, and none of its codes.
            var printer = EdenPanels.RunReportItem(panel, "F1RBKA01DRU3", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The accounts and their analytics by name and code length, without the codes.
            Assert.Equal(new[] { "p04;100;;;;;;Kasa;N;N;A;;;3;", "p04;201;;;;;;Rozrachunki z odbiorcami;N;T;A;N;K;7;", "p03;;KONTR;;;;;Kontrahenci;;;;;;3;" },
                Lines(printer, "BKA01DRU3;p0").Select(l => l.Substring(10)).Where(l => l.StartsWith("p03;") || l.StartsWith("p04;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bka01dru2ListsTheCurrentAccountWithItsAnalytics()
        {
            var panel = OpenChart("edenka012f1");

            var printer = EdenPanels.RunReportItem(panel, "F1RBKA01DRU2", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Only the current account, with its analytic and codes.
            Assert.Equal(new[] { "p04;201;;;;;;Rozrachunki z odbiorcami;N;T;A;N;K;7;", "p03;;xxx;;;;;Kontrahenci;;;;;;;", "p03;;001;;;;;Alfa;;;;;;;", "p03;;002;;;;;Beta;;;;;;;" },
                Lines(printer, "BKA01DRU2;p0").Select(l => l.Substring(10)).Where(l => l.StartsWith("p03;") || l.StartsWith("p04;")));
            printer.MyForm.Dispose();
        }
            [Fact]
        public void Ks02sAndKs03sListTheEmployeesAndTheContractorsWithTheirLedgerNumbers()
        {
            LogIn("edenks02f1");
            // The first person has prac 'P' and an employee ledger number, the second zlec 'P' and
            // a contractor one. KS02S must print only the first and KS03S only the second; the NIP
            // prefix filter skips rows from other tests.
            EdenHost.Execute("INSERT INTO ka_perso (nip, nr_pridep, nr_pridez, nazwisko, imie, pesel, prac, zlec) VALUES " +
                "('1110000001', 'P-901', NULL, 'Zawadzka', 'Ewa', '80010112345', 'P', NULL), ('1110000002', NULL, 'Z-902', 'Zieliński', 'Adam', '81020212345', NULL, 'P')");
            var panel = F1AlgorTests.OpenPanel("MMF1KS02", "KS02");

            var printer = EdenPanels.RunReportItem(panel, "F1RKS02S", false);

            // The employees with their employee ledger number, the contractors with theirs.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // "KS02S;p03;" is 10 characters long, so IndexOf(';', 10) also drops the cell after
            // it.
            Assert.Equal(new[] { "1110000001;P-901;Zawadzka;Ewa;80010112345;" },
                Lines(printer, "KS02S;p03;").Select(l => l.Substring(l.IndexOf(';', 10) + 1)).Where(l => l.StartsWith("111000000")));
            printer.MyForm.Dispose();
            var contractors = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1KS03", "KS03"), "F1RKS03S", false);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(new[] { "1110000002;Z-902;Zieliński;Adam;81020212345;" },
                Lines(contractors, "KS03S;p03;").Select(l => l.Substring(l.IndexOf(';', 10) + 1)).Where(l => l.StartsWith("111000000")));
            contractors.MyForm.Dispose();
        }

        [Fact]
        public void Ks07sPrintsTheChosenWork()
        {
            LogIn("edenks07f1");
            var robota = EdenHost.Scalar("INSERT INTO sl_robo (nr_robo, opis, d_zawarcia, d_zakonczenia, inf_dodatkowe) VALUES ('R/7', 'Ogrodzenie', '2038-02-01', '2038-05-31', 'Etap I') RETURNING id");
            var panel = F1AlgorTests.OpenPanel("MMF1KS07", "KS07");
            EdenPanels.SelectRow(panel, "id", robota);

            var printer = EdenPanels.RunReportItem(panel, "F1RKS07S", false);

            // The STR lines hold the page's texts in print order. The four values are the ones
            // right after the last label, so any text printed between them would shift the
            // Take(4).
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The work's number, description and dates beside their labels, its notes below.
            Assert.Equal(new[] { "R/7", "Ogrodzenie", "01.02.2038", "31.05.2038" },
                Lines(printer, "KS07S;STR;").Select(l => l.Split(';')[2]).SkipWhile(t => t != "Data zakończenia:").Skip(1).Take(4));
            Assert.Contains("KS07S;p01;;;Etap I;;;", Lines(printer, "KS07S;p01;"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bks09drukListsTheOrdersWithTheirContracts()
        {
            LogIn("edenks09f1");
            var kontrakt = EdenHost.Scalar("INSERT INTO ks_kontrakt (numer) VALUES ('K/2038/4') RETURNING id");
            // The second order has no contract and must print an empty contract cell. Both order
            // numbers start with ZL-09 for the filter.
            EdenHost.Execute("INSERT INTO sl_zlece (nr_zlece, opis, id_ks_kontrakt) VALUES ('ZL-0901', 'Bramy', :k), ('ZL-0902', 'Kraty', NULL)", "k", kontrakt);
            var panel = F1AlgorTests.OpenPanel("MMF1KS09", "KS09");

            var printer = EdenPanels.RunReportItem(panel, "F1RBKS09DRUK", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(new[] { "ZL-0901;Bramy;K/2038/4;", "ZL-0902;Kraty;;" },
                Lines(printer, "BKS09DRUK;p03;").Select(l => l.Substring(l.IndexOf(';', 14) + 1)).Where(l => l.StartsWith("ZL-09")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Ks10ListsTheBranches()
        {
            LogIn("edenks10f1");
            EdenHost.Execute("INSERT INTO ks_oddzial (kod_oddz, nazwa) VALUES ('O2', 'Oddział Radom'), ('O1', 'Oddział Kielce')");
            var panel = F1AlgorTests.OpenPanel("MMF1KS10", "KS10");

            // The spooler already holds the report, so deleting the branches before the assertions
            // leaves the checked lines unchanged.
            var printer = EdenPanels.RunReportItem(panel, "F1RKS10", false);
            // Other jobs take the first branch there is as theirs: these go again.
            EdenHost.Execute("DELETE FROM ks_oddzial WHERE kod_oddz IN ('O1', 'O2')");

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Branches print by code, O1 first, although O2 was inserted first.
            Assert.Equal(new[] { "O1;Oddział Kielce;", "O2;Oddział Radom;" },
                Lines(printer, "KS10;p03;").Select(l => l.Substring(l.IndexOf(';', 9) + 1)).Where(l => l.Contains(";Oddział ")));
            printer.MyForm.Dispose();
        }
            [Fact]
        public void Gvcr03PrintsTheAdvanceRequestWithItsItemsAndTotal()
        {
            LogIn("edengvcr03f1");
            var wniosek = EdenHost.Scalar("INSERT INTO ks_wnioski (numer, rok, data, skrot, wyplata) VALUES (12, 2038, '2038-09-05', 'Jan Zaliczkowy', 'K') RETURNING id");
            // The Razem line must hold 150.00 + 49.50 = 199.50.
            EdenHost.Execute("INSERT INTO ks_wnioski_poz (id_ks_wnioski, opis, kwota) VALUES (:w, 'Paliwo', 150.00), (:w, 'Materiały biurowe', 49.50)", "w", wniosek);
            var panel = F1AlgorTests.OpenPanel("MMF1KAR03", "KAR03");
            EdenPanels.SelectRow(panel, "id", wniosek);

            var printer = EdenPanels.RunReportItem(panel, "F1RGVCR03", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The request's number and year, who asks and when, its items numbered and their total.
            var texts = Lines(printer, "GVCR03;STR;").Select(l => l.Split(';')[2]).ToList();
            Assert.Contains("WNIOSEK O ZALICZKĘ NR. 12/2038", texts);
            Assert.Contains("Jan Zaliczkowy", texts);
            Assert.Contains("05.09.2038", texts);
            // The p01 lines are filtered out; the item lines come before the total.
            Assert.Equal(new[] { "GVCR03;p03;1;Paliwo;150.00;", "GVCR03;p03;2;Materiały biurowe;49.50;", "GVCR03;p02;;Razem:;199.50;" },
                Lines(printer, "GVCR03;p0").Where(l => !l.StartsWith("GVCR03;p01;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void ZleceniePrintsThePaymentOrderOfTheChosenEmployee()
        {
            LogIn("edenzlecf1");
            var rach = EdenHost.Scalar("INSERT INTO ks_rach_bank (bank1, bank2, bank3) VALUES ('12', '1020 3040', '5060 7080 9010 1112') RETURNING id");
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac, id_ks_rach_bank) VALUES ('Wypłacka', 'Irena', 'P', :r) RETURNING id", "r", rach);
            // The three statements in one Execute share :p. The postal code is stored as 25001 and
            // expected back as 25-001 in the address text.
            EdenHost.Execute("INSERT INTO kontr_perso (kp, id_perso) VALUES ('P', :p); INSERT INTO ks_prac_anal (id_ka_perso, pride, rok, ksiegi) VALUES (:p, 'P-77', 2038, 1); " +
                "INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, kod_pocztowy, poczta, miejscowosc, ulica, nr_domu, nr_lokalu) VALUES (:p, '1', '2030-01-01', '25001', 'Kielce', 'Kielce', 'Sienkiewicza', '5', '2')", "p", perso);
            var panel = F1AlgorTests.OpenPanel("MMF1KAR03", "KAR03", ":rok", (short)2038, ":ksiegi", (short)1);

            // WarSelekt is an SQL condition on alias pa that picks the employee through its pride
            // in ks_prac_anal. The other variables fill the order's number, amount, payment way,
            // basis and title.
            var printer = EdenPanels.RunReportItem(panel, "F1RZLECENIE", false, new Dictionary<string, object>
            {
                ["WarSelekt"] = "pa.pride = 'P-77'", ["numer"] = "Z/5", ["kwota"] = 320.50m, ["sposob"] = "B", ["podstawa"] = "przedłożonych faktur", ["tytulem"] = "zaliczki",
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The order's number and the answers on their dotted lines: the employee (the selection), the address, the amount also in words, by transfer.
            var texts = Lines(printer, "ZLECENIE;STR;").Select(l => l.Split(';')[2]).ToList();
            // The two texts right after "Zlecenie" must be the order's kind line and its number.
            Assert.Equal(new[] { "przelewu NR .........", "Z/5" }, texts.SkipWhile(t => t != "Zlecenie").Skip(1).Take(2));
            foreach (var text in new[] { "przedłożonych faktur", "przelewem z banku", "Wypłacka Irena", "25-001  Kielce,  Sienkiewicza 5/2", " 320.50", "trzysta dwadzieścia złotych  50/100", "zaliczki" })
            {
                Assert.Contains(text, texts);
            }
            printer.MyForm.Dispose();
        }
            [Fact]
        public void Kszest226SumsTheBookedPostingsOfAccount226DueAfterTheChosenMonth()
        {
            LogIn("edenzest226f1");
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('FPL') RETURNING id");
            var doc = EdenHost.Scalar("INSERT INTO ks_velsavik (rok, mc) VALUES (2038, 4) RETURNING id");
            // The draft keeps status 1. The other document is given status 3 in the same batch,
            // after its postings are inserted.
            var draft = EdenHost.Scalar("INSERT INTO ks_velsavik (rok, mc, status) VALUES (2038, 4, 1) RETURNING id");
            // Booked by April 2038 and due after it: counted; due in April, booked in May, or in an unbooked document: left out.
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_velsavik, id_sl_sd, rok, mc, konto, opera, kwota, term_p) VALUES " +
                "(:d, :sd, 2038, 4, '226-01', 1, 100.00, '2038-06-15'), (:d, :sd, 2038, 3, '226-01', 2, 40.00, '2038-06-15'), (:d, :sd, 2038, 4, '226-02', 3, 5.00, '2038-07-01'), " +
                "(:d, :sd, 2038, 4, '226-01', 1, 70.00, '2038-04-30'), (:d, :sd, 2038, 5, '226-01', 1, 80.00, '2038-06-15'), (:x, :sd, 2038, 4, '226-01', 1, 90.00, '2038-06-15'); " +
                "UPDATE ks_velsavik SET status = 3 WHERE id = :d",
                "d", doc, "x", draft, "sd", sd);
            var panel = F1AlgorTests.OpenPanel("MMF1DEKRET", "F1DEKRET");

            // Worked sums: 226-01 counts 100 on side 1 and the 40 on side 2 booked a month
            // earlier. 226-02's side-3 posting of 5 shows as −5 in the debit column, so the totals
            // are 100 − 5 = 95 and 40. The 70, 80 and 90 rows are the left-out ones.
            var printer = EdenPanels.RunReportItem(panel, "F1RKSZEST226", false, new Dictionary<string, object> { ["roka"] = 2038, ["mca"] = 4, ["rokKala"] = 2038, ["mcKala"] = 4 });

            // Substring(14) below cuts "KsZest226;p01;", whose case differs from the item's name.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Per account and due date, the debit (a storno lowering it) and credit, and their total.
            Assert.Equal(new[] { "226-01;2038;4;2038-06-15 00:00:00;100.00;40.00;", "226-02;2038;4;2038-07-01 00:00:00;-5.00;0.0;", "Razem;;;;95.00;40.00;" },
                Lines(printer, "KsZest226;p01;").Select(l => l.Substring(14)));
            printer.MyForm.Dispose();
        }
    }
}
