/*
 * Seeds employee, contract and related rows with SQL, runs one report item from the P1 report
 * panel with fixed parameter values, and checks the printed lines. Each test logs in first, builds
 * its rows through Contract and EdenHost.Execute, then calls Run, which passes the item name and
 * variables to EdenPanels.RunReportItem and wraps the printer and its lines in a MyPrinterRun.
 * Assertions compare exact semicolon-separated lines, chosen by report code and line tag such as
 * p01 or n07, and use the whole output as the failure message. Every test also requires that no
 * dialog is left open, and disposes the printer's form at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 016's loan, time-clock and termination reports, started by their items on the P1 module form's report panel.</summary>
    [Collection("Eden")]
    public class H1ReportLoansTimeClockTests
    {
        /// <summary>
        /// Every test in the class calls this first, with the same user, firm and place values.
        /// </summary>
        private static void LogIn() => EdenHost.LogInNewUser("edenraph3", "Halina Kadrowa", "Rap#2026ortH3", "Firma Kadrowa", "Rzeszów", "DEM", 1);

        /// <summary>
        /// Inserts a person flagged 'P' and one contract for that person, and returns the contract
        /// id that later inserts use as id_ka_umowy.
        /// </summary>
        private static long Contract(string number, string surname, string name, string dzial = null)
        {
            // The person's id comes back through RETURNING id and goes straight into the contract
            // insert as its :perso value.
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES (:nr, :nazwisko, :imie, 'P') RETURNING id",
                "nr", number, "nazwisko", surname, "imie", name);
            // The cast to object lets the ?? choose between a string and DBNull.Value, so a null
            // department is stored as SQL NULL.
            return Convert.ToInt64(EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, dzial) VALUES (:perso, :dzial) RETURNING id",
                "perso", perso, "dzial", (object)dzial ?? DBNull.Value));
        }

        /// <summary>
        /// The item name is "TBMMP1RAP" plus the report code, so "ZESPOZYCZ" runs item
        /// "TBMMP1RAPZESPOZYCZ"; the dictionary gives the report's parameters by name, such as
        /// WarSelekt and sort.
        /// </summary>
        private static MyPrinterRun Run(string report, Dictionary<string, object> variables)
        {
            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAP" + report, false, variables);
            // The printer is kept next to its lines so a test can read a single spooler page and
            // dispose the printer's form.
            return new MyPrinterRun { Printer = printer, Lines = S1ReportTests.AllLines(printer) };
        }

        /// <summary>
        /// Holds one report run: its printer and every line it printed, in printed order.
        /// </summary>
        private class MyPrinterRun
        {
            public Eden.Src.Gui.Controls.MyPrinter Printer;
            public List<string> Lines;
            /// <summary>
            /// Matches lines whose tag starts with "p0". For ZESPOZYCZ this picks the p01 rows and
            /// the p02 total, but not n07 count lines or p21 and p22 header rows.
            /// </summary>
            public string[] Rows(string report) => Lines.Where(line => line.StartsWith(report + ";p0")).ToArray();
            /// <summary>
            /// Passed as the assertion message, so a failed comparison shows the full output.
            /// </summary>
            public string All => string.Join("\n", Lines);
        }

        [Fact]
        public void ZespozyczListsTheActiveLoansByKindWithTheirTotal()
        {
            LogIn();
            var kos = Contract("H1-0701", "Kos", "Piotr");
            var bak = Contract("H1-0702", "Bąk", "Ewa");
            EdenHost.Execute(
                "INSERT INTO ka_pozyczki (id_ka_umowy, rodzaj, d_pozyczki, k_pozyczki, k_raty, d_zakon, status) VALUES " +
                "(:kos, 'ZFŚS', DATE '2026-01-15', 3000, 250, DATE '2027-01-15', NULL), (:bak, 'MIESZK', DATE '2025-03-01', 10000, 500, DATE '2026-12-01', false), " +
                "(:kos, 'MIESZK', DATE '2024-01-01', 2000, 100, DATE '2025-08-01', true)", "kos", kos, "bak", bak);

            // Only per.nr_prac values starting with 'H1-07' are selected, which limits the run to
            // this test's two people. The expected total adds 10000 + 3000 = 13000.00 and 500 +
            // 250 = 750.00; the 2000 loan whose status is true appears in neither the rows nor the
            // total.
            var run = Run("ZESPOZYCZ", new Dictionary<string, object> { { "WarSelekt", "per.nr_prac LIKE 'H1-07%'" }, { "status_p", "A" }, { "sort", "" } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // By kind, then surname; the paid-off loan is left out of the rows and of the total.
            Assert.True(new[]
            {
                "ZESPOZYCZ;p01;1;H1-0702;Bąk Ewa;MIESZK;2025-03-01 00:00:00;10000.00;500.00;2026-12-01 00:00:00;",
                "ZESPOZYCZ;p01;2;H1-0701;Kos Piotr;ZFŚS;2026-01-15 00:00:00;3000.00;250.00;2027-01-15 00:00:00;",
                "ZESPOZYCZ;p02;;;;;Razem;13000.00;750.00;;",
            }.SequenceEqual(run.Rows("ZESPOZYCZ")), run.All);
            // Disposing the form closes the report window before the next test opens its own.
            run.Printer.MyForm.Dispose();
        }

        [Fact]
        public void ZestrcpListsEachDaysReadingsOfAnEmployeeUnderOneNumberedRow()
        {
            LogIn();
            var lis = Contract("R801", "Lis", "Jan", "PROD");
            var mak = Contract("R802", "Mak", "Ala", "ADM");
            // The CASE gives Lis card number '0012' and Mak '0033'; these show up in the expected
            // rows' number column.
            EdenHost.Execute("UPDATE ka_umowy SET nr_rcp = CASE id WHEN :lis THEN '0012' ELSE '0033' END WHERE id IN (:lis, :mak)", "lis", lis, "mak", mak);
            // Only Lis has an engagement, with category 'R'. Mak's row therefore has an empty
            // fourth field.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, kategoria) VALUES (:lis, DATE '2020-01-01', 'R')", "lis", lis);
            // A STATUS dictionary with WE and WY lets the report print each reading's status as
            // code and description, e.g. "WE - Wejście".
            var slownik = EdenHost.Scalar("INSERT INTO ka_slownik (kods) VALUES ('STATUS') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis) VALUES (:s, 'WE', 'Wejście'), (:s, 'WY', 'Wyjście')", "s", slownik);
            // The readings are inserted out of order. Lis's 07:58 reading on 2026-06-01 is
            // inserted last, yet the expected rows put it first, with the 16:02 reading of the
            // same day on the p02 row below it.
            EdenHost.Execute(
                "INSERT INTO ka_rcp (id_ka_umowy, nr_czytnika, data, czas, status) VALUES " +
                "(:lis, 'C1', DATE '2026-06-02', TIME '08:01', 'WE'), (:lis, 'C1', DATE '2026-06-01', TIME '16:02', 'WY'), " +
                "(:mak, 'C2', DATE '2026-06-01', TIME '08:10', 'WE'), (:lis, 'C1', DATE '2026-06-01', TIME '07:58', 'WE')", "lis", lis, "mak", mak);

            var run = Run("ZESTRCP", new Dictionary<string, object> { { "WarSelekt", "" }, { "sort", "E" }, { "rcpdata", new DateTime(2026, 6, 30) } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // By day and employee, the readings by time; the later ones of the same day go on continuation rows.
            Assert.True(new[]
            {
                "ZESTRCP;p01;1;R;R801;Lis Jan;PROD;C1;0012;2026-06-01 00:00:00;07:58;WE - Wejście;",
                "ZESTRCP;p02;;;;;;C1;0012;2026-06-01 00:00:00;16:02;WY - Wyjście;",
                "ZESTRCP;p01;2;;R802;Mak Ala;ADM;C2;0033;2026-06-01 00:00:00;08:10;WE - Wejście;",
                "ZESTRCP;p01;3;R;R801;Lis Jan;PROD;C1;0012;2026-06-02 00:00:00;08:01;WE - Wejście;",
            }.SequenceEqual(run.Rows("ZESTRCP")), run.All);
            run.Printer.MyForm.Dispose();
        }

        [Fact]
        public void RozumczasDrawsTheNoticeForTheActiveEmployeeWithHomeAddressAndCompletionDate()
        {
            LogIn();
            // The ROZUMZAST signature 'KD-RU' becomes the prefix of the notice number
            // "KD-RU/H1-0901/2026".
            EdenHost.Execute("INSERT INTO ka_sygnat (grupa, sygnat) VALUES ('ROZUMZAST', 'KD-RU')");
            Contract("H1-0901", "Nowak", "Jan");
            var left = Contract("H1-0902", "Gil", "Ada");
            // Gil's contract ends on 2026-05-31. The run sets aktywne to true, and the expected
            // output has no line for her.
            EdenHost.Execute("UPDATE ka_umowy SET d_end = DATE '2026-05-31' WHERE id = :id", "id", left);
            // INSERT … SELECT gives both people the same home address. Its postal code '35959' is
            // expected on the notice as "35-959".
            EdenHost.Execute(
                "INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, kod_pocztowy, poczta, miejscowosc, ulica, nr_domu, nr_lokalu) " +
                "SELECT id, '2', DATE '2025-06-01', '35959', 'Rzeszów', 'Słocina', 'Lipowa', '12', '3' FROM ka_perso WHERE nr_prac LIKE 'H1-090%'");

            // datap is expected in the header as "dn. 10.11.2026" and data_z as the completion
            // date "30.11.2026".
            var run = Run("ROZUMCZAS", new Dictionary<string, object>
            {
                { "WarSelekt", "per.nr_prac LIKE 'H1-09%'" }, { "sort", "E" }, { "datap", new DateTime(2026, 11, 10) }, { "data_z", new DateTime(2026, 11, 30) },
                { "pieczec", true }, { "aktywne", true },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Spooler[1] is the first printed page. The expected lines only need to be on it, in
            // any order, because the check uses All(page.Contains).
            var page = run.Printer.myImage.Spooler[1];
            Assert.True(new[]
            {
                "ROZUMCZAS;STR;Rzeszów, dn. 10.11.2026 r.;Verdana;10;0;0;0;0;200;8;0;1;",
                "ROZUMCZAS;STR;KD-RU/H1-0901/2026;Verdana;9;1;0;0;0;5;25;0;",
                "ROZUMCZAS;STR;Nowak Jan;Courier New;10;1;0;0;0;110;60;0;",
                "ROZUMCZAS;STR;35-959  Rzeszów;Courier New;10;1;0;0;0;110;65;0;",
                "ROZUMCZAS;STR;Słocina, Lipowa 12/3;Courier New;10;1;0;0;0;110;70;0;",
                "ROZUMCZAS;STR;30.11.2026;Courier New;10;1;0;0;0;135;95;0;",
            }.All(page.Contains), run.All);
            // The employee who has left gets no notice.
            Assert.DoesNotContain(run.Lines, line => line.Contains("Gil"));
            // The spooler must hold exactly one entry, because only Nowak gets a notice.
            Assert.Single(run.Printer.myImage.Spooler);
            run.Printer.MyForm.Dispose();
        }

        [Fact]
        public void KadrywyposazenieListsEachEmployeesEquipmentByKindWithTheCountsOfEachKind()
        {
            LogIn();
            // WarSelekt is empty in this run, so people left by earlier tests would be selected
            // too; clearing prac for everyone keeps only this test's two people.
            EdenHost.Execute("UPDATE ka_perso SET prac = NULL"); // earlier tests' employees leave
            var post = EdenHost.Scalar("INSERT INTO ka_stanowiska (kod, nazwa) VALUES ('SPW', 'Spawacz') RETURNING id");
            var kos = Contract("H1-1001", "Kos", "Piotr");
            var mak = Contract("H1-1002", "Mak", "Ala");
            // Only Kos gets the 'Spawacz' post, so the post field is empty on Mak's row.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, kategoria, id_ka_stanowiska) VALUES (:kos, DATE '2020-01-01', 'R', :post)", "kos", kos, "post", post);
            // Kos's buty 43 already has an end date, yet it is still expected, ordered by kind and
            // then issue date: buty 43, buty 44, then kurtka.
            EdenHost.Execute(
                "INSERT INTO ka_wyposazenie (id_ka_umowy, rodzaj, parametr1, d_wydania, d_do) VALUES " +
                "(:kos, 'kurtka', 'rozm. L', DATE '2025-10-01', NULL), (:kos, 'buty', '44', DATE '2025-04-01', NULL), " +
                "(:kos, 'buty', '43', DATE '2024-04-01', DATE '2025-03-31'), (:mak, 'kurtka', 'rozm. L', DATE '2026-02-01', NULL)", "kos", kos, "mak", mak);

            var run = Run("KADRYWYPOSAZENIE", new Dictionary<string, object>
            {
                { "WarSelekt", "" }, { "sort", "E" }, { "d_waznosci", "" }, { "typ_raportu", "" }, { "zawiesz", true }, { "suma", true },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Each employee's first item on a numbered row with the post, the next ones below it; then the counts by kind and note.
            Assert.True(new[]
            {
                "KADRYWYPOSAZENIE;p03;1;H1-1001;Kos;Piotr;Spawacz;buty;43;2024-04-01 00:00:00;2025-03-31 00:00:00;",
                "KADRYWYPOSAZENIE;p05;;;;;;buty;44;2025-04-01 00:00:00;;",
                "KADRYWYPOSAZENIE;p04;;;;;;kurtka;rozm. L;2025-10-01 00:00:00;;",
                "KADRYWYPOSAZENIE;p03;2;H1-1002;Mak;Ala;;kurtka;rozm. L;2026-02-01 00:00:00;;",
            }.SequenceEqual(run.Lines.Where(line => new[] { "p03", "p04", "p05" }.Contains(line.Split(';')[1]))), run.All);
            // Counts go by kind and note across all employees. Kos's and Mak's "kurtka" "rozm. L"
            // give 2, and each pair of shoes gives 1.
            Assert.True(new[] { "KADRYWYPOSAZENIE;n07;;;;;;buty;43;1;;", "KADRYWYPOSAZENIE;n07;;;;;;buty;44;1;;", "KADRYWYPOSAZENIE;n07;;;;;;kurtka;rozm. L;2;;" }
                .SequenceEqual(run.Lines.Where(line => line.StartsWith("KADRYWYPOSAZENIE;n07"))), run.All);
            run.Printer.MyForm.Dispose();
        }

        [Fact]
        public void Kadrywyposazenie1ListsOnTheDayWhoHasEquipmentAndWhoHasNone()
        {
            LogIn();
            var kos = Contract("H1-1201", "Kos", "Piotr");
            Contract("H1-1202", "Mak", "Ala");
            var slownik = EdenHost.Scalar("INSERT INTO ka_slownik (kods) VALUES ('WYPOSAZ') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis) VALUES (:s, 'BUTY', 'Buty robocze')", "s", slownik);
            EdenHost.Execute("INSERT INTO ka_wyposazenie (id_ka_umowy, rodzaj, parametr1, d_wydania, d_do) VALUES " +
                "(:kos, 'BUTY', '43', DATE '2024-01-01', DATE '2025-12-31'), (:kos, 'BUTY', '44', DATE '2026-01-10', NULL)", "kos", kos);
            // Runs the report with the given typ_raportu and disposes its form before returning
            // the p03 rows, so the two calls each open their own window.
            Func<string, string[]> rows = typ =>
            {
                var run = Run("KADRYWYPOSAZENIE1", new Dictionary<string, object>
                {
                    { "WarSelekt", "p.nr_prac LIKE 'H1-120%'" }, { "d_waznosci", new DateTime(2026, 6, 30) }, { "typ_raportu", typ }, { "suma", false },
                });
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                run.Printer.MyForm.Dispose();
                return run.Lines.Where(line => line.StartsWith("KADRYWYPOSAZENIE1;p03;")).ToArray();
            };

            // With equipment on the day: only the item then in use; without: only the one who has none.
            Assert.Equal(new[] { "KADRYWYPOSAZENIE1;p03;1;H1-1201;Kos;Piotr;;Buty robocze;44;2026-01-10 00:00:00;;" }, rows("N"));
            // With "T" only Mak, who has no equipment, is listed, and his equipment fields are
            // empty.
            Assert.Equal(new[] { "KADRYWYPOSAZENIE1;p03;1;H1-1202;Mak;Ala;;;;;;" }, rows("T"));
        }

        [Fact]
        public void KadrywyposazeniezListsAContractWorkersLatestItemOfEachKindWithTheCountsUnderTheirColumns()
        {
            LogIn();
            // A contract worker is marked by nr_zlec and zlec 'Z' and has no contract. The
            // equipment rows point to the person through id_ka_perso instead of id_ka_umowy.
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_zlec, nazwisko, imie, zlec) VALUES ('Z1301', 'Zwyposażony', 'Jan', 'Z') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_wyposazenie (id_ka_perso, rodzaj, parametr1, d_wydania, d_do) VALUES " +
                "(:p, 'BUTY', '43', DATE '2024-01-01', DATE '2025-12-31'), (:p, 'BUTY', '44', DATE '2026-01-10', NULL), (:p, 'KURTKA', 'L', DATE '2025-05-01', NULL)", "p", perso);

            // With d_waznosci 2026-06-30, BUTY 44, issued 2026-01-10, is the latest of its kind,
            // so BUTY 43 shows in neither the rows nor the counts; each kind counts 1.
            var run = Run("KADRYWYPOSAZENIEZ", new Dictionary<string, object>
            {
                { "WarSelekt", "nazwisko = 'Zwyposażony'" }, { "sort", "" }, { "d_waznosci", new DateTime(2026, 6, 30) }, { "typ_raportu", "T" }, { "suma", true },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The latest item of each kind issued by the day; the counts by kind and note stand under "Rodzaj" and "Informacja".
            Assert.True(new[]
            {
                "KADRYWYPOSAZENIEZ;p03;1;Z1301;Zwyposażony;Jan;KURTKA;L;2025-05-01 00:00:00;;",
                "KADRYWYPOSAZENIEZ;p05;;;;;BUTY;44;2026-01-10 00:00:00;;",
                "KADRYWYPOSAZENIEZ;n07;;;;;BUTY;44;1;;",
                "KADRYWYPOSAZENIEZ;n07;;;;;KURTKA;L;1;;",
            }.SequenceEqual(run.Lines.Where(line => new[] { "p03", "p04", "p05", "n07" }.Contains(line.Split(';')[1]))), run.All);
            run.Printer.MyForm.Dispose();
        }

        [Fact]
        public void Raportslakad1ListsEveryAgreementOfTheChosenEmployeesContractsByDate()
        {
            LogIn();
            var kos = Contract("H1-1101", "Kos", "Piotr");
            // Joins two VALUES rows to Kos's contract, so both agreements copy its id and
            // id_ka_perso. The NULL::date casts give the VALUES columns a date type. The July
            // agreement is inserted first, but the expected rows put January first.
            EdenHost.Execute("INSERT INTO ka_umowa (id_ka_umowy, id_ka_perso, d_umowy, numer, d_od, d_rozp, formz, d_do, d_rozwiazania) SELECT id, id_ka_perso, d, n, o, r, f, e, z FROM ka_umowy, (VALUES " +
                "(DATE '2026-07-01', '9', DATE '2026-07-01', NULL::date, 'UP', NULL::date, NULL::date), (DATE '2026-01-02', '7', DATE '2026-01-05', DATE '2026-01-05', 'UZ', DATE '2026-06-30', DATE '2026-06-30')) u (d, n, o, r, f, e, z) " +
                "WHERE id = :kos", "kos", kos);

            // Without the spreadsheet (the stand-in's workbook cannot be saved under the .xls name the report gives).
            var run = Run("RAPORTSLAKAD1", new Dictionary<string, object> { { "WarSelekt", "p.nr_prac = 'H1-1101'" }, { "nazwa_excel", false } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.True(new[]
            {
                "RAPORTSLAKAD1;p01;Piotr;Kos;H1-1101;2026-01-02 00:00:00;7;2026-01-05 00:00:00;2026-01-05 00:00:00;UZ;2026-06-30 00:00:00;2026-06-30 00:00:00;",
                "RAPORTSLAKAD1;p01;Piotr;Kos;H1-1101;2026-07-01 00:00:00;9;2026-07-01 00:00:00;;UP;;;",
            }.SequenceEqual(run.Rows("RAPORTSLAKAD1")), run.All);
            run.Printer.MyForm.Dispose();
        }

        [Fact]
        public void Raportslakad2PrintsEachEngagementsSigningAndEngagementDatesUnderTheirOwnCaptions()
        {
            LogIn();
            var kos = Contract("H1-1151", "Kos", "Piotr");
            var job = EdenHost.Scalar("INSERT INTO ka_stanowiska (nazwa) VALUES ('Tokarz') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_podpis, d_angazu, etatc, id_ka_stanowiska) VALUES (:u, DATE '2026-02-01', DATE '2026-02-15', '1/1', :s)",
                "u", kos, "s", job);

            var run = Run("RAPORTSLAKAD2", new Dictionary<string, object> { { "WarSelekt", "p.nr_prac = 'H1-1151'" }, { "nazwa_excel", false } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // A column's caption is its words in the two header rows, p22 above p21.
            var upper = run.Lines.First(line => line.StartsWith("RAPORTSLAKAD2;p22;")).Split(';');
            var lower = run.Lines.First(line => line.StartsWith("RAPORTSLAKAD2;p21;")).Split(';');
            // Assert.Single fails unless exactly one data row was printed, and returns that row to
            // split.
            var row = Assert.Single(run.Rows("RAPORTSLAKAD2")).Split(';');
            // Finds the value's field index in the data row and joins the words at that index in
            // the two header rows. For example, "2026-02-01 00:00:00" must read "Data" over "od".
            // A missing value gives index -1, which throws.
            string CaptionOf(string value) => (upper[Array.IndexOf(row, value)].Trim() + " " + lower[Array.IndexOf(row, value)].Trim()).Trim();
            Assert.Equal("Data od", CaptionOf("2026-02-01 00:00:00"));
            Assert.Equal("Data angażu", CaptionOf("2026-02-15 00:00:00"));
            run.Printer.MyForm.Dispose();
        }

        [Fact]
        public void RcpczasSumsEachEmployeesWorkedTimeOfTheMonthInHoursAndMinutes()
        {
            LogIn();
            var lis = Contract("R901", "Lis", "Jan", "PROD");
            var mak = Contract("R902", "Mak", "Ala", "ADM");
            EdenHost.Execute("UPDATE ka_umowy SET nr_rcp = CASE id WHEN :lis THEN '0012' ELSE '0033' END WHERE id IN (:lis, :mak)", "lis", lis, "mak", mak);
            // Lis works 07:58–16:02 = 8:04 and 08:00–16:30 = 8:30 in March, 16:34 in all. His 10
            // hours on 2026-04-01 fall outside month 3, and Mak's 09:00–09:45 gives 0:45.
            EdenHost.Execute(
                "INSERT INTO ka_rcp (id_ka_umowy, data, czas) VALUES (:lis, DATE '2026-03-02', TIME '07:58'), (:lis, DATE '2026-03-02', TIME '16:02'), " +
                "(:lis, DATE '2026-03-03', TIME '08:00'), (:lis, DATE '2026-03-03', TIME '16:30'), (:lis, DATE '2026-04-01', TIME '08:00'), (:lis, DATE '2026-04-01', TIME '18:00'), " +
                "(:mak, DATE '2026-03-02', TIME '09:00'), (:mak, DATE '2026-03-02', TIME '09:45')", "lis", lis, "mak", mak);

            // The condition a[2] LIKE 'R90%' keeps both of this test's people. rokKala and mcKala
            // choose March 2026, and analitycznie false gives one summed row per person.
            var run = Run("RCPCZAS", new Dictionary<string, object> { { "WarSelekt", "a[2] LIKE 'R90%'" }, { "analitycznie", false }, { "rokKala", 2026 }, { "mcKala", 3 } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // March only: 8:04 and 8:30 for Lis, 0:45 for Mak.
            Assert.True(new[] { "RCPCZAS;p01;R901;Lis;Jan;0012;;;;16:34;;;", "RCPCZAS;p01;R902;Mak;Ala;0033;;;;0:45;;;" }.SequenceEqual(run.Rows("RCPCZAS")), run.All);
            run.Printer.MyForm.Dispose();
        }
    }
}
