/*
 * Runs the finance module's interest note, KPiR, bank statement and account balance reports
 * through EdenPanels.RunReportItem on their panels, then checks the semicolon-separated lines that
 * MyPrinter spools. Each test logs in as a new user, and most seed their own rows with EdenHost
 * SQL. Each runs one report item with the parameter values its form would supply and compares the
 * spooled lines, ordered by spool key through AllLines, with the expected ones. WithAnalytic adds
 * an analytic level under a synthetic account only while a report runs. OpenNotes and Note rebuild
 * the interest notes and their bank account before the FR04 panel opens, so the panel's first
 * query already sees them. Some tests remove the settings rows they add in finally blocks, so a
 * failed assertion does not leave those rows for later tests in the Eden collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Utils;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's interest notes, bank documents, KPiR and trial balances, run as the program runs them.</summary>
    [Collection("Eden")]
    public class F1ReportBalancesTaxBookNotesTests
    {
        /// <summary>
        /// Every test in this class logs in with the same person, password, firm name, town and
        /// firm code, changing only the login; the WPK test calls LogInNewUser itself to use
        /// another firm code.
        /// </summary>
        private static void LogIn(string login) => EdenHost.LogInNewUser(login, "Olga Odsetkowa", "Ods#2026wF1", "Firma Odsetki", "Opole", "FOD", 1);

        /// <summary>
        /// Spooler maps keys to lists of lines; ordering by key before flattening gives the lines
        /// in spool-key order, which the positional Assert.Equal checks rely on.
        /// </summary>
        private static List<string> AllLines(MyPrinter printer) => printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();

        /// <summary>
        /// An analytic level of ilosc characters under the synthetic konto of year rok, run with
        /// report; the level is removed afterwards (ANALITYKI1 lists every analytic dictionary).
        /// </summary>
        private static void WithAnalytic(int rok, string konto, int ilosc, Action report)
        {
            // The new dictionary's ilosc is the analytic's character count; the reports later
            // space an account such as 2010001 as "201 0001" using this length.
            var anal = EdenHost.Scalar("INSERT INTO sl_anal (ilosc, analityka) VALUES (:i, 'W15') RETURNING id", "i", ilosc);
            try
            {
                // Links the dictionary as analytic position 1 to the chart entry matching both
                // year and account; if no chart row for that year and account exists, nothing is
                // linked and the report runs without the spacing.
                EdenHost.Execute("INSERT INTO ks_struk_kont (id_ks_plan_kont, id_sl_anal, poz_anal) SELECT id, :a, 1 FROM ks_plan_kont WHERE (rok, konto) = (:r, :k)", "a", anal, "r", rok, "k", konto);
                // The report runs while the link exists, so the structure is read during the run
                // and not afterwards.
                report();
            }
            finally
            {
                // Both deletes share the :a parameter, and the structure row goes first because it
                // refers to the dictionary row.
                EdenHost.Execute("DELETE FROM ks_struk_kont WHERE id_sl_anal = :a; DELETE FROM sl_anal WHERE id = :a", "a", anal);
            }
        }

        /// <summary>
        /// The shipped interest notes panel FR04 (ks_notaods, emptied first: no other test uses it) on its
        /// module form, with the shipped template's parts between its markers (##NOTAODSETKOWA1A,
        /// ##NOTAODSETKOWA2A, ##) beside Eden.exe, a bank account, no share capital.
        /// </summary>
        private static MyControlPanel OpenNotes(Action notes)
        {
            // Positions are deleted before their notes because each position refers to its note
            // through id_ks_notaods.
            EdenHost.Execute("DELETE FROM ks_notaods_poz; DELETE FROM ks_notaods");
            // Sets the firm's nazwa_kontr_roz setting to the expression kon.skrot for the report
            // to read.
            EdenHost.Execute("UPDATE firma SET nazwa_kontr_roz = 'kon.skrot'");
            // Only the newest nf_cnf row, the one with the largest id, gets a zero share capital.
            EdenHost.Execute("UPDATE iksys.nf_cnf SET kapital = 0 WHERE id = (SELECT max(id) FROM iksys.nf_cnf)");
            // Deleting N1 before inserting it again keeps exactly one N1 account, even when an
            // earlier run left one behind.
            EdenHost.Execute("DELETE FROM sl_bank WHERE kods = 'N1'");
            EdenHost.Execute("INSERT INTO sl_bank (kods, opis, bank1, bank2, bank3) VALUES ('N1', 'Bank Noty', '55', '10201026', '0000123456789012')");
            // The caller's rows are inserted after the shared setup and before the panel opens, so
            // the panel's grid loads them.
            notes();
            return F1AlgorTests.OpenPanel("MMF1FR04", "FR04");
        }

        /// <summary>A note numer to the firm skrot (NIP nip) on the invoices given as SQL rows (nr, date, term, paid, amount, days, interest, percent).</summary>
        private static object Note(string numer, string skrot, string nip, string invoices)
        {
            // Makes a contractor whose nazwa1 is its skrot followed by " SA", with the given NIP,
            // and a 'K' kontr_perso row that lets the note point at it.
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot, nazwa1, nip) VALUES (:s, :s || ' SA', :nip) RETURNING id", "s", skrot, "nip", nip);
            var kope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            // Each note is dated 2035-02-10 with zlepr 'K' and refers to the contractor through
            // its kontr_perso row.
            var nota = EdenHost.Scalar("INSERT INTO ks_notaods (numer, data, zlepr, id_kontr_perso) VALUES (:n, '2035-02-10', 'K', :kp) RETURNING id", "n", numer, "kp", kope);
            // The invoice tuples fill the eight listed columns after id_ks_notaods in order, and
            // konto is fixed at '201'. The first tuple's ::date casts give the VALUES columns a
            // date type in PostgreSQL; without them, bare literals would resolve as text, which
            // does not convert implicitly to date on insert.
            EdenHost.Execute("INSERT INTO ks_notaods_poz (id_ks_notaods, nr_dowodu, d_dowodu, term_p, d_zaplaty, kwota, dni_zwloki, k_odsetek, procent, konto) " +
                "SELECT :n, x.*, '201' FROM (VALUES " + invoices + ") x", "n", nota);
            // The note's id is returned for callers that need it; the tests here look the note up
            // by numer instead.
            return nota;
        }

        /// <summary>
        /// FS/7 carries 5.26 interest and FS/8 carries 1.32, so the note's total is 5.26 + 1.32 =
        /// 6.58. The note's total line, its amount in words and its confirmation dialog all carry
        /// that figure.
        /// </summary>
        [Fact]
        public void Bfr04dru0PrintsThePartysInterestNoteWithItsInvoicesInterestInWordsAndTheTemplatesText()
        {
            LogIn("edennotaf1");
            var panel = OpenNotes(() =>
            {
                // The second tuple has no casts; its literals take the date type fixed by the
                // first tuple.
                Note("N/2", "Zwlekalski", "2220003344",
                    "('FS/7', '2035-01-02'::date, '2035-01-16'::date, '2035-02-05'::date, 800.00, 20, 5.26, 12.00), ('FS/8', '2035-01-05', '2035-01-19', '2035-02-08', 200.00, 20, 1.32, 12.00)");
                // A currency invoice is left out of the note; the note names its bank account.
                EdenHost.Execute("INSERT INTO ks_notaods_poz (id_ks_notaods, nr_dowodu, kwota, k_odsetek, id_ks_waluta) SELECT id, 'FE/1', 50, 1, 1 FROM ks_notaods WHERE numer = 'N/2'");
                // The subquery picks the N1 account that OpenNotes made; every note in the table
                // gets it, and N/2 is the only one.
                EdenHost.Execute("UPDATE ks_notaods SET id_sl_bank = (SELECT max(id) FROM sl_bank WHERE kods = 'N1')");
            });
            // Clears any dialogs raised during setup, so the Assert.Single further down counts
            // only the dialog raised by the report run.
            EdenHost.Dialogs.Clear();

            // One party only: a second party's note (a new page) made Mono crash at exit (libgdiplus).
            var printer = EdenPanels.RunReportItem(panel, "F1FR04DRU0", false);

            // Substring(10) drops the ten-character "BFR04DRU0;" prefix, leaving the line tag such
            // as p01 at the start.
            var lines = AllLines(printer).Select(l => l.Substring(10)).ToList();
            // The invoices with days late, percent and interest, the interest total, in words, the
            // note's bank account, the template's second part with its fields.
            Assert.Equal(new[]
            {
                "p01;1;FS/7;800.00;2035-01-02 00:00:00;2035-01-16 00:00:00;2035-02-05 00:00:00;20;12.00;5.26;",
                "p01;2;FS/8;200.00;2035-01-05 00:00:00;2035-01-19 00:00:00;2035-02-08 00:00:00;20;12.00;1.32;",
                "p02;;;;;;;Razem;;6.58;", "e03;;Słownie :;sześć złotych  58/100;",
                "k02;;Rachunek bankowy;Bank Noty  55 1020 1026 0000 1234 5678 9012;", "RTF;5;0;185;5;RTF2A;RTF2A_POLA;RTF2A0;0;0;",
            }, lines.Where(l => new[] { "p01;", "p02;", "e03;", "k02;", "RTF;" }.Any(l.StartsWith)));
            // Reads the RTF2A spool stream, the template's second part, as ASCII text to check
            // what the report wrote into it.
            var rtf2 = System.Text.Encoding.ASCII.GetString(printer.myImage.SpoolStream["RTF2A"].ToArray());
            // The <<iledni>> field marker stays in the stored template text, and "481" does not
            // appear there.
            Assert.Contains("<<iledni>> dni", rtf2);
            Assert.DoesNotContain("481", rtf2);
            // The values stored for RTF2A0, the name the RTF line above refers to.
            Assert.Equal(new object[] { "", "", "14" }, printer.myImage.SpoolVariant["RTF2A0"]);
            // The run raises exactly one dialog, and it contains the interest total.
            Assert.Contains("Razem kwota odsetek 6.58", Assert.Single(EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Without its own id_sl_bank, the note takes the firm's bank account ordered first by kods
        /// among those with no currency.
        /// </summary>
        [Fact]
        public void Bfr04dru0GivesANoteWithoutItsOwnBankTheFirmsFirstPlnAccount()
        {
            LogIn("edennotabf1");
            try
            {
                var panel = OpenNotes(() =>
                {
                    // Code 0N sorts before N1, so it is the first account and the one expected on
                    // the note.
                    EdenHost.Execute("INSERT INTO sl_bank (kods, opis, bank1, bank2, bank3) VALUES ('0N', 'Bank Domowy', '77', '11112222', '3333444455556666')");
                    Note("N/5", "Bezbanku", "5550006677", "('FS/20', '2035-03-01'::date, '2035-03-15'::date, '2035-03-25'::date, 100.00, 10, 0.33, 12.00)");
                });

                var printer = EdenPanels.RunReportItem(panel, "F1FR04DRU0", false);

                // The first account without a currency by code (0N before N1), not an empty one.
                Assert.Contains("BFR04DRU0;k02;;Rachunek bankowy;Bank Domowy  77 1111 2222 3333 4444 5555 6666;", AllLines(printer));
                panel.MyForm.Dispose();
            }
            finally
            {
                // OpenNotes removes only N1, so this test removes its own 0N row even after a
                // failed assertion; otherwise the next note test would pick up 0N instead of N1.
                EdenHost.Execute("DELETE FROM sl_bank WHERE kods = '0N'");
            }
        }

        /// <summary>
        /// Rows are inserted with position 2 before position 1, so the expected order shows that
        /// the report sorts by pozyc and not by insert order.
        /// </summary>
        [Fact]
        public void KpirPrintsTheMonthsTaxBookEntriesByPositionWithTheirParty()
        {
            LogIn("edenkpirmf1");
            // The town and street are stored in lower case and come out as "Kielce,Długa 1", each
            // part starting with a capital.
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot, miejsce, ulica) VALUES ('Hurtpol', 'kielce', 'długa 1') RETURNING id");
            var kope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Nowik', 'Jan') RETURNING id");
            var pope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_perso) VALUES ('P', :p) RETURNING id", "p", perso);
            // Two entries of March 2037 (out of position order), a stocktake and an entry of
            // February that the March book leaves out.
            EdenHost.Execute(
                "INSERT INTO ksiega (rok, mc, pozyc, data, nr_dowodu, id_kontr_perso, zlepr, opis, towary_uslugi, poz_przychody, przychod, zakup, uboczne, wynagrodzenia, poz_wydatki, wydatki) VALUES " +
                "(2037, 3, 2, '2037-03-20', 'LP/3', :pope, 'P', 'wypłata', 0, 0, 0, 0, 0, 900.00, 0, 900.00), " +
                "(2037, 3, 1, '2037-03-05', 'FS/11', :kope, 'K', 'sprzedaż towaru', 1500.00, 0, 1500.00, 0, 0, 0, 0, 0), " +
                "(2037, 3, 3, '2037-03-31', 'R/1', NULL, NULL, 'Remanent końcowy', 0, 0, 0, 5000.00, 0, 0, 0, 0), " +
                "(2037, 2, 9, '2037-02-10', 'FZ/2', NULL, NULL, 'zakup', 0, 0, 0, 300.00, 0, 0, 0, 0)", "kope", kope, "pope", pope);

            // Both the bookkeeping period (arok, amc) and the calendar period (rokKala, mcKala)
            // are set to March 2037.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1KSIEGA", "KR10"), "F1KPIR", false, new Dictionary<string, object> { ["arok"] = 2037, ["amc"] = 3, ["rokKala"] = 2037, ["mcKala"] = 3 });

            var lines = AllLines(printer);
            // Any error box raised by the report fails the test, with its texts shown in the
            // message.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // In position order: the firm by its short name and its address in capitals, the
            // person by surname and first name; the research cost column (none) last.
            Assert.Equal(new[]
            {
                "KPIR;p01;1;2037-03-05 00:00:00;FS/11;Hurtpol;Kielce,Długa 1;sprzedaż towaru;1500.00;0.00;1500.00;0.00;0.00;0.00;0.00;0.00;;;0;;",
                "KPIR;p01;2;2037-03-20 00:00:00;LP/3;Nowik Jan;;wypłata;0.00;0.00;0.00;0.00;0.00;900.00;0.00;900.00;;;0;;",
            }, lines.Where(l => l.StartsWith("KPIR;p01;")));
            // Disposing the printer's form closes the report window before the next test.
            printer.MyForm.Dispose();
        }

        [Fact]
        public void ZszsumzlListsTheMonthsAccountBalancesSpacedByTheirAnalyticsWithSyntheticSubtotals()
        {
            // Accounts 2010001 to 2010003 hang under 201 through the four-character analytic level
            // added by WithAnalytic; 130 has no analytic and prints as a synthetic account on its
            // own.
            LogIn("edenzoisf1");
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, poza_bil) VALUES (2038, 0, '201', 'Rozrachunki z odbiorcami', false), (2038, 0, '130', 'Rachunek bieżący', false)");
            // Opening balances (mc 0), February and March turnover; a customer whose March nets to
            // nothing is left out of the balances.
            var ids = new Dictionary<string, object>();
            // The ids are kept by account, so the turnover rows below can refer to each account by
            // its code.
            foreach (var konto in new[] { "2010001", "2010002", "2010003", "130" })
            {
                ids[konto] = EdenHost.Scalar("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2038, 0, :k, :n) RETURNING id", "k", konto, "n", "Konto " + konto);
            }
            EdenHost.Execute(
                "INSERT INTO ks_zsz_m (id_ks_zsz, mc, rodz, wn, ma, rok_kal, mc_kal) VALUES " +
                "(:a, 0, 'B', 500.00, 0, 2038, 0), (:a, 2, 'M', 0, 200.00, 2038, 2), (:a, 3, 'M', 100.00, 0, 2038, 3), " +
                "(:b, 3, 'M', 0, 50.00, 2038, 3), (:c, 3, 'M', 30.00, 30.00, 2038, 3), (:d, 0, 'B', 1000.00, 0, 2038, 0), (:d, 3, 'M', 0, 100.00, 2038, 3)",
                "a", ids["2010001"], "b", ids["2010002"], "c", ids["2010003"], "d", ids["130"]);

            MyPrinter printer = null;
            // The printer is assigned inside the lambda, because WithAnalytic runs the report
            // while the analytic link exists and returns nothing.
            WithAnalytic(2038, "201", 4, () => printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1ZSZSUMZL", false, new Dictionary<string, object>
            {
                ["roka"] = 2038, ["rokb"] = 2038, ["mca"] = 3, ["mcb"] = 3, ["ksiegia"] = 0, ["ksiegib"] = 0,
                ["rokKala"] = 2038, ["mcKala"] = 3, ["rokKalb"] = 2038, ["mcKalb"] = 3, ["opcja"] = 6,
            }));

            // Worked balances: 2010001 is 500 Wn - 200 Ma + 100 Wn = 400 Wn, 2010002 is 50 Ma,
            // 2010003 is 30 - 30 = 0 and is dropped, and 130 is 1000 - 100 = 900 Wn. The total is
            // 900 + 400 = 1300 Wn against 50 Ma. The filter drops blank total lines and lines
            // ending in six empty fields.
            var lines = AllLines(printer);
            // Balances (opcja 6) in account order: the synthetic 130 as its own total (p02), the
            // customers spaced by the 201 structure's analytic length (4) with the synthetic's
            // subtotal under its chart name, the nil customer left out; then the month's total.
            Assert.Equal(new[]
            {
                "p02;130;Konto 130;2038.03;900.00;0;", "p01;201 0001;Konto 2010001;2038.03;400.00;0;", "p01;201 0002;Konto 2010002;2038.03;0;50.00;",
                "p12;201;Rozrachunki z odbiorcami;2038.03;400.00;50.00;", "p12;;;2038.03;1300.00;50.00;", "p13;;Razem;;;;;",
            }, lines.Where(l => l.StartsWith("ZSZSUMZL;p") && !l.StartsWith("ZSZSUMZL;p13;;;") && !l.EndsWith(";;;;;;")).Select(l => l.Substring(9)));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void KpirsumSumsTheBookToTheMonthAndSplitsTheIncomeByThePartnersShares()
        {
            LogIn("edenkpirsf1");
            // Only these two partners exist while the report runs, so the split below has exactly
            // two rows.
            EdenHost.Execute("DELETE FROM iksys.wspolnicy");
            EdenHost.Execute("INSERT INTO iksys.wspolnicy (nazwisko, imie, udzialy) VALUES ('Nowak', 'Beata', 33.33), ('Kowal', 'Adam', 66.67)");
            // January and February 2039 with the opening and closing stocktake; March is after the month.
            EdenHost.Execute(
                "INSERT INTO ksiega (rok, mc, opis, towary_uslugi, poz_przychody, przychod, zakup, uboczne, wynagrodzenia, poz_wydatki, wydatki) VALUES " +
                "(2039, 1, 'sprzedaż', 2000.00, 0, 2000.00, 0, 0, 0, 0, 0), (2039, 1, 'zakup towaru', 0, 0, 0, 800.00, 50.00, 0, 0, 0), " +
                "(2039, 2, 'sprzedaż', 1000.00, 100.00, 1100.00, 0, 0, 0, 0, 0), (2039, 2, 'płace', 0, 0, 0, 0, 0, 300.00, 0, 300.00), " +
                "(2039, 2, 'czynsz', 0, 0, 0, 0, 0, 0, 200.00, 200.00), (2039, 1, 'Remanent BO', 0, 0, 0, 400.00, 0, 0, 0, 0), " +
                "(2039, 2, 'Remanent BZ', 0, 0, 0, 600.00, 0, 0, 0, 0), (2039, 3, 'marzec', 9999.00, 0, 9999.00, 0, 0, 0, 0, 0)");

            // February 2039 as both the book period and the calendar period; the March row lies
            // past it.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1KSIEGA", "KR10"), "F1KPIRSUM", false, new Dictionary<string, object> { ["arok"] = 2039, ["amc"] = 2, ["rokKala"] = 2039, ["mcKala"] = 2 });

            // Substring(8) drops the "KPIRSUM;" prefix.
            var lines = AllLines(printer).Where(l => l.StartsWith("KPIRSUM;p")).Select(l => l.Substring(8)).ToList();
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Each column's month and year to date (no research column without the setting), the
            // income (9 less 10 to 13), the costs (stocktake BO + 10 + 11 - BZ, then + 14), and the
            // partners by share, the larger first, the last taking the rounding rest (383.30 - 0.01).
            Assert.Equal(new[]
            {
                "p02;;7;Sprzedaż towarów i uslug;1000.00;3000.00;", "p02;;8;Pozostałe przychody;100.00;100.00;", "p02;;9;Przychody razem;1100.00;3100.00;",
                "p02;;10;Zakup towarów handlowych;0.00;800.00;", "p02;;11;Koszty uboczne zakupu;0.00;50.00;", "p02;;12;Wynagrodzenia;300.00;300.00;",
                "p02;;13;Pozostałe wydatki;200.00;200.00;", "p02;;14;Razem kol. 12 do 13;500.00;500.00;", "p03;;;Dochód;600.00;1750.00;",
            }, lines.Where(l => l.StartsWith("p02;") || l.StartsWith("p03;")));
            // Worked costs to date: 400 (BO) + 800 + 50 - 600 (BZ) = 650, plus column 14 of 500
            // gives 1150, and income 3100 - 1150 = 1950.
            Assert.Equal(new[] { "p07;;;;Razem    :;650.00;", "p07;;;;Razem    :;1150.00;", "p07;;;;Razem    :;1950.00;" }, lines.Where(l => l.StartsWith("p07;")));
            // Kowal's 66.67% of 3100 is 2066.77, and Nowak gets the rest, 3100 - 2066.77 =
            // 1033.23. Costs split the same way: 1150 - 766.71 = 383.29. Income splits as 1950 -
            // 1300.06 = 649.94.
            Assert.Equal(new[] { "p12;;1;Kowal Adam;2066.77;766.71;1300.06;", "p12;;2;Nowak Beata;1033.23;383.29;649.94;", "p13;;;;Razem;3100.00;1150.00;1950.00;" },
                lines.Where(l => l.StartsWith("p12;") || l.StartsWith("p13;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void KpirsumLeavesAStocktakeOfTheMonthOutOfThePurchasesToDateAsOutOfTheMonths()
        {
            // The 70.00 stocktake correction sits in the zakup column in February, the report
            // month.
            LogIn("edenkpirrf1");
            // A purchase in January, and in February a stocktake entry other than BO and BZ.
            EdenHost.Execute("INSERT INTO ksiega (rok, mc, opis, towary_uslugi, poz_przychody, przychod, zakup, uboczne, wynagrodzenia, poz_wydatki, wydatki) VALUES " +
                "(2048, 1, 'zakup towaru', 0, 0, 0, 800.00, 0, 0, 0, 0), (2048, 2, 'Remanent korekta', 0, 0, 0, 70.00, 0, 0, 0, 0)");

            // February 2048 as both periods, so January is to date and February is the month.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1KSIEGA", "KR10"), "F1KPIRSUM", false, new Dictionary<string, object> { ["arok"] = 2048, ["amc"] = 2, ["rokKala"] = 2048, ["mcKala"] = 2 });

            var lines = AllLines(printer).Where(l => l.StartsWith("KPIRSUM;p02;")).Select(l => l.Substring(8)).ToList();
            // The purchases line shows 0 for the month and 800.00 to date, so the 70.00 correction
            // counts in neither.
            Assert.True(lines.Contains("p02;;10;Zakup towarów handlowych;0;800.00;"), string.Join(" | ", lines.Concat(EdenHost.Dialogs)));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bkr05dru2aPrintsTheCurrencyStatementInTheCurrencyAndInPlnWithItsRates()
        {
            LogIn("edenbankwf1");
            // The statement's bank account carries the EUR currency, which switches the report to
            // its two-currency form.
            var eur = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('EUR') RETURNING id");
            var bank = EdenHost.Scalar("INSERT INTO sl_bank (kods, id_ks_waluta) VALUES ('ING-EUR', :w) RETURNING id", "w", eur);
            // The statement closes at 2150.00 PLN (kwota) and 500.00 EUR (kwotaw).
            var wyciag = EdenHost.Scalar("INSERT INTO ks_bank (id_sl_bank, nr_rap, data_od, data_do, kwota, kwotaw) VALUES (:b, 4, '2036-06-01', '2036-06-30', 2150.00, 500.00) RETURNING id", "b", bank);
            var bp = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('BP') RETURNING id");
            var bw = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('BW') RETURNING id");
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot) VALUES ('Euromex') RETURNING id");
            var kope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            // The receipt is 200 EUR at rate 4.3, which gives 200 × 4.3 = 860 PLN, with rate table
            // 105 dated the day before the document.
            var wplata = EdenHost.Scalar(
                "INSERT INTO ks_bank_poz (id_ks_bank, pozrap, pozyc, d_dowodu, id_sl_sd, ndowo, nr_dowodu, id_kontr_perso, opis, kwota, kwotaw, nr_tabeli, kurs, data_kurs) " +
                "VALUES (:w, 1, 1, '2036-06-03', :sd, 5, 'FE/9', :kp, 'zapłata', 860.00, 200.00, 105, 4.3, '2036-06-02') RETURNING id",
                "w", wyciag, "sd", bp, "kp", kope);
            EdenHost.Execute(
                "INSERT INTO ks_bank_poz (id_ks_bank, pozrap, pozyc, d_dowodu, id_sl_sd, ndowo, nr_dowodu, opis, kwota, kwotaw) " +
                "VALUES (:w, 2, 1, '2036-06-20', :sd, 6, 'PROW/1', 'prowizja', 43.00, 10.00)", "w", wyciag, "sd", bw);
            // Two postings of the receipt, Wn 132 (opera 1) and Ma 203-7 (opera 2), each of 860
            // PLN and 200 EUR; they print as p04 lines under their entry.
            EdenHost.Execute(
                "INSERT INTO ks_dekret (id_ks_bank_poz, lporz, nr_dowodu, opera, konto, kwota, kwotaw) VALUES " +
                "(:p, 1, 'FE/9', 1, '132', 860.00, 200.00), (:p, 2, 'FE/9', 2, '203-7', 860.00, 200.00)", "p", wplata);

            var panel = F1AlgorTests.OpenPanel("MMF1KR05", "KR05");
            // The report prints the statement selected in the panel's grid, so the row is selected
            // first.
            EdenPanels.SelectRow(panel, "id", wyciag);

            var printer = EdenPanels.RunReportItem(panel, "F1KR05DRU2A", false);

            var lines = AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The title names the account code, statement number 4 and the currency.
            Assert.Contains("BKR05DRU2A;STR;WYCIĄG BANKOWY ING-EUR NR:4  >>EUR<<;Verdana;11;1;0;0;0;57;20;0;", lines);
            // Each entry with its rate, rate table and date, in EUR and in PLN, its postings; the
            // previous balance in both (closing less the turnover: 500 - 200 + 10, 2150 - 860 + 43).
            Assert.Equal(new[]
            {
                "p03;1;03.06.2036;BP;5;FE/9;EUROMEX;ZAPŁATA;;105;4.3000;360602;200.00;0;860.00;0;",
                "p04;;;1;;FE/9;132;;1;;;;200.00;0;860.00;0;", "p04;;;2;;FE/9;;203-7;2;;;;0;200.00;0;860.00;",
                "p03;2;20.06.2036;BW;6;PROW/1;;PROWIZJA;;;;;0;10.00;0;43.00;",
                "p05;Podpis;;Sporządził;;;Sprawdził;Obroty;;;;;200.00;10.00;860.00;43.00;",
                "p05;;;;;;;Stan banku poprzedni;;;;;310.00;-----------------;1333.00;-----------------;",
                "p06;Ilość. BP: 1;;;;;;Stan banku obecny;;;;;-----------------;500.00;-----------------;2150.00;",
                "p06;Ilość. BW: 1;;Ilość inne: 0;;;Podpis;SUMA;;;;;510.00;510.00;2193.00;2193.00;",
            }, lines.Where(l => new[] { "p03", "p04", "p05", "p06" }.Contains(l.Split(';')[1])).Select(l => l.Substring(11)));
            // The final SUMA line adds each side: 310 + 200 = 500 + 10 = 510 in EUR, and 1333 +
            // 860 = 2150 + 43 = 2193 in PLN.
            printer.MyForm.Dispose();
        }

        [Fact]
        public void ZszsumzlClosingBalanceLeavesOutTheCostAndRevenueAccounts()
        {
            LogIn("edenzoisbzf1");
            // 401 and 701 are the cost and revenue accounts that the closing balance must leave
            // out; 131 is the balance-sheet account.
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, poza_bil) VALUES (2040, 0, '131', 'Bank', false), (2040, 0, '401', 'Zużycie materiałów', false), (2040, 0, '701', 'Sprzedaż', false)");
            var ids = new Dictionary<string, object>();
            foreach (var konto in new[] { "131", "401", "701" })
            {
                // Each account's name is its code, which is why the expected line shows "131;131".
                ids[konto] = EdenHost.Scalar("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2040, 0, :k, :k) RETURNING id", "k", konto);
            }
            EdenHost.Execute(
                "INSERT INTO ks_zsz_m (id_ks_zsz, mc, rodz, wn, ma, rok_kal, mc_kal) VALUES " +
                "(:a, 12, 'M', 700.00, 250.00, 2040, 12), (:b, 12, 'M', 250.00, 0, 2040, 12), (:c, 12, 'M', 0, 700.00, 2040, 12)",
                "a", ids["131"], "b", ids["401"], "c", ids["701"]);

            // Bilans zamknięcia (opcja 9): the balances as in opcja 6, but of balance-sheet accounts only.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1ZSZSUMZL", false, new Dictionary<string, object>
            {
                ["roka"] = 2040, ["rokb"] = 2040, ["mca"] = 12, ["mcb"] = 12, ["ksiegia"] = 0, ["ksiegib"] = 0,
                ["rokKala"] = 2040, ["mcKala"] = 12, ["rokKalb"] = 2040, ["mcKalb"] = 12, ["opcja"] = 9,
            });

            // Worked balance for 131: 700 Wn - 250 Ma = 450 Wn. With 401 and 701 dropped, 450 Wn
            // is the month's whole total.
            Assert.Equal(new[] { "p02;131;131;2040.12;450.00;0;", "p12;;;2040.12;450.00;0;" },
                AllLines(printer).Where(l => l.StartsWith("ZSZSUMZL;p02;") || l.StartsWith("ZSZSUMZL;p01;1") || l.StartsWith("ZSZSUMZL;p12;")).Select(l => l.Substring(9)));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void ZszsumzlForFirmWpkOnArchivedMonthsRunsToItsTotal()
        {
            // Firm code WPK instead of the class's usual one, with the same person and password.
            EdenHost.LogInNewUser("edenzszwpkf1", "Olga Odsetkowa", "Ods#2026wF1", "Firma Odsetki", "Opole", "WPK", 1);
            // Adds an F1 module row only when none exists, so a calendar already set by another
            // test is kept.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) SELECT 'F1', 2026, 3 WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = 'F1')");
            // Picks the year before the F1 module's calendar year, whose June the test name calls
            // archived.
            var rok = Convert.ToInt32(EdenHost.Scalar("SELECT rok_kal - 1 FROM iksys.moduly WHERE modul = 'F1' LIMIT 1"));

            // WPK with both months archived switches the buffer off, though only DALROZA gets its check box.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1ZSZSUMZL", false, new Dictionary<string, object>
            {
                ["roka"] = rok, ["rokb"] = rok, ["mca"] = 6, ["mcb"] = 6, ["ksiegia"] = 0, ["ksiegib"] = 0,
                ["rokKala"] = rok, ["mcKala"] = 6, ["rokKalb"] = rok, ["mcKalb"] = 6, ["opcja"] = 6,
            });

            // Only the final total line is checked, meaning the report ran to its end.
            Assert.Contains("ZSZSUMZL;p13;;Razem;;;;;", AllLines(printer));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void KpirsumWithResearchCostsKeptListsAndDeductsThem()
        {
            LogIn("edenkpirbrf1");
            // Clearing the partners leaves the report with no partner split to print.
            EdenHost.Execute("DELETE FROM iksys.wspolnicy");
            EdenHost.Execute("INSERT INTO ksiega (rok, mc, opis, towary_uslugi, przychod, koszty_badania_rozwoj) VALUES (2041, 5, 'usługa', 1000.00, 1000.00, 0), (2041, 5, 'badania', 0, 0, 150.00)");
            // The settings row turning research costs on exists only during this report run and is
            // deleted in finally.
            var ustawienia = EdenHost.Scalar("INSERT INTO ksiega_ustawienia (sprzedaz_rodzaj, koszty_badania_rozwoj) VALUES ('T', true) RETURNING id");
            try
            {
                var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1KSIEGA", "KR10"), "F1KPIRSUM", false, new Dictionary<string, object> { ["arok"] = 2041, ["amc"] = 5, ["rokKala"] = 2041, ["mcKala"] = 5 });

                var lines = AllLines(printer).Where(l => l.StartsWith("KPIRSUM;p")).Select(l => l.Substring(8)).ToList();
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // Column 16 is listed, taken off the income and added to the costs.
                Assert.Contains("p02;;16;Koszty działalności Bad.-Roz.;150.00;150.00;", lines);
                // Worked income: 1000 sales - 150 research costs = 850.
                Assert.Contains("p03;;;Dochód;850.00;850.00;", lines);
                Assert.Contains("p06;;;Koszty działalności Bad.-Roz.;+  kol. 16:;150.00;", lines);
                // The costs run 0 before column 16, then 150 after it, and the income line gives
                // 1000 - 150 = 850.
                Assert.Equal(new[] { "p07;;;;Razem    :;0;", "p07;;;;Razem    :;150.00;", "p07;;;;Razem    :;850.00;" }, lines.Where(l => l.StartsWith("p07;")));
                printer.MyForm.Dispose();
            }
            finally
            {
                // Removing the setting keeps the research column out of the other KPiR tests.
                EdenHost.Execute("DELETE FROM ksiega_ustawienia WHERE id = :id", "id", ustawienia);
            }
        }

        [Fact]
        public void Analkontzl3ListsEachAccountsPostingsOfTheMonthWithItsTurnoverAndTheSyntheticsTotals()
        {
            LogIn("edenanalf1");
            // The chart entry gives the synthetic 201 the name that heads its totals.
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, poza_bil) VALUES (2042, 0, '201', 'Rozrachunki z odbiorcami', false)");
            // The account 2010001 is named Hurtex, which prints on its e02 line.
            var zsz = EdenHost.Scalar("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2042, 0, '2010001', 'Hurtex') RETURNING id");
            // Opening Wn 100, April Wn 50, May Wn 300 and Ma 120 in the turnover; May's two postings
            // (an April one is not May's).
            EdenHost.Execute(
                "INSERT INTO ks_zsz_m (id_ks_zsz, mc, rodz, wn, ma, rok_kal, mc_kal) VALUES " +
                "(:z, 0, 'B', 100.00, 0, 2042, 0), (:z, 4, 'M', 50.00, 0, 2042, 4), (:z, 5, 'M', 300.00, 120.00, 2042, 5)", "z", zsz);
            EdenHost.Execute(
                "INSERT INTO ks_dekret (rok, ksiegi, mc, rok_kal, mc_kal, konto, sd, ndowo, lporz, d_dowodu, nr_dowodu, opis, opera, kwota, osoba) VALUES " +
                "(2042, 0, 5, 2042, 5, '2010001', 'FS', 12, 1, '2042-05-06', 'FS/12', 'towar', 1, 300.00, 'ania'), " +
                "(2042, 0, 5, 2042, 5, '2010001', 'KP', 3, 2, '2042-05-20', 'KP/3', 'wpłata', 2, 120.00, 'jan'), " +
                "(2042, 0, 4, 2042, 4, '2010001', 'FS', 9, 1, '2042-04-02', 'FS/9', 'kwiecień', 1, 50.00, 'ania')");

            MyPrinter printer = null;
            // The analytic level of four characters makes the account print as "201 0001".
            WithAnalytic(2042, "201", 4, () => printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1ANALKONTZL3", false, new Dictionary<string, object>
            {
                ["roka"] = 2042, ["rokb"] = 2042, ["mca"] = 5, ["mcb"] = 5, ["ksiegia"] = 0, ["ksiegib"] = 0,
                ["rokKala"] = 2042, ["mcKala"] = 5, ["rokKalb"] = 2042, ["mcKalb"] = 5,
            }));

            var lines = AllLines(printer);
            // Any error box raised by the report fails the test, with its texts shown in the
            // message.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The account spaced by its structure with the earlier turnover (P: opening + April),
            // its name, May's postings (agreeing with the turnover: no O line), May (M), to date
            // (N) and the balance (*); then the same for the synthetic 201 under its chart name.
            Assert.Equal(new[]
            {
                "p02;201 0001;;;;;;;;;;;;;;P;150.00;0.00;", "e02;;;;;;Hurtex;;;;;;;;;;;;",
                "p01;;420506;;;0;FS;12;1;;FS/12;towar;N;;ania;1;300.00;0;", "p01;;420520;;;0;KP;3;2;;KP/3;wpłata;N;;jan;2;0;120.00;",
                "p03;;;;;;;;;;;;;;;M;300.00;120.00;", "p03;;;;;;;;;;;;;;;N;450.00;120.00;", "p03;;;;;;;;;;;;;;;*;330.00;0.00;",
                "p12;;;;;;;;;;;;;;;P;150.00;0.00;", "e12;201;;;;;Rozrachunki z odbiorcami;;;;;;;;;;;;",
                "p13;;;2042.05 0;;;;;;;;;;;;M;300.00;120.00;", "p13;;;;;;;;;;;;;;;N;450.00;120.00;", "p13;;;;;;;;;;;;;;;*;330.00;0;",
            }, lines.Where(l => (l.StartsWith("ANALKONTZL3;p0") || l.StartsWith("ANALKONTZL3;p1") || l.StartsWith("ANALKONTZL3;e")) && !l.StartsWith("ANALKONTZL3;p04;") && !l.StartsWith("ANALKONTZL3;p05;")).Select(l => l.Substring(12)));
            // Worked figures: earlier turnover P is 100 + 50 = 150 Wn, to date N is 150 + 300 =
            // 450 Wn against 120 Ma, and the balance is 450 - 120 = 330 Wn.
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Analkontzl3MarksAnAccountWhosePostingsDisagreeWithItsTurnover()
        {
            LogIn("edenanalof1");
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, poza_bil) VALUES (2043, 0, '240', 'Pozostałe rozrachunki', false)");
            // Account 240 has no analytic level, so it prints unspaced.
            var zsz = EdenHost.Scalar("INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2043, 0, '240', 'Pozostałe') RETURNING id");
            // The turnover says Wn 80 in March, the postings only 50.
            EdenHost.Execute("INSERT INTO ks_zsz_m (id_ks_zsz, mc, rodz, wn, ma, rok_kal, mc_kal) VALUES (:z, 3, 'M', 80.00, 0, 2043, 3)", "z", zsz);
            // The single posting is Wn (opera 1) for 50, so the postings total 50 against a
            // turnover of 80.
            EdenHost.Execute("INSERT INTO ks_dekret (rok, ksiegi, mc, rok_kal, mc_kal, konto, sd, ndowo, lporz, nr_dowodu, opera, kwota) VALUES (2043, 0, 3, 2043, 3, '240', 'PK', 1, 1, 'PK/1', 1, 50.00)");

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1ANALKONTZL3", false, new Dictionary<string, object>
            {
                ["roka"] = 2043, ["rokb"] = 2043, ["mca"] = 3, ["mcb"] = 3, ["ksiegia"] = 0, ["ksiegib"] = 0,
                ["rokKala"] = 2043, ["mcKala"] = 3, ["rokKalb"] = 2043, ["mcKalb"] = 3,
            });

            var lines = AllLines(printer);
            // The O line carries the postings' 50.00 Wn, which differs from the turnover's 80.
            Assert.Contains("ANALKONTZL3;p03;240;;;;;;;;;;;;;;O;50.00;0.0;", lines);
            // The closing message counts one disagreeing account.
            Assert.Contains("ANALKONTZL3;m01;;O  Obroty dekretów przy wystąpieniu niezgodności O#M  Liczba błędów = 1;", lines);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Analkontzl3RefusesARangeOverTwoBooks()
        {
            LogIn("edenanalkf1");

            // The range runs from book 0 to book 1, which the report rejects before printing.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1ANALKONTZL3", false, new Dictionary<string, object>
            {
                ["roka"] = 2043, ["rokb"] = 2043, ["mca"] = 1, ["mcb"] = 2, ["ksiegia"] = 0, ["ksiegib"] = 1,
                ["rokKala"] = 2043, ["mcKala"] = 1, ["rokKalb"] = 2043, ["mcKalb"] = 2,
            });

            // Exactly one dialog is raised, and it names the single-book rule.
            Assert.Contains("Wydruk jest możliwy do zrobienia tylko w ramach jednych ksiąg", Assert.Single(EdenHost.Dialogs));
            // No p lines are spooled, so nothing was printed after the refusal.
            Assert.DoesNotContain(AllLines(printer), l => l.StartsWith("ANALKONTZL3;p"));
            printer.MyForm.Dispose();
        }
    }
}
