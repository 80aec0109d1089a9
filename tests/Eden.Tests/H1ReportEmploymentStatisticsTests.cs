/*
 * Runs staff statistics and list reports from the module's report panel, giving their parameters
 * as a dictionary instead of answering dialogs. People, employments, engagements and related
 * records are seeded directly with SQL first. Each test narrows the report to its own
 * employee-number prefix through WarSelekt, so rows other tests leave in the database stay out. It
 * then compares the spooled lines of the chosen record kinds (p01, p02, and so on) with an exact
 * expected sequence and puts every line into the failure message. The last test also opens the
 * spreadsheet the report writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 016's employment statistics, contract list to a spreadsheet, started by their items on the P1 module form's report panel.</summary>
    [Collection("Eden")]
    public class H1ReportEmploymentStatisticsTests
    {
        /// <summary>
        /// Every test logs in first, so the reports run for the same firm.
        /// </summary>
        private static void LogIn() => EdenHost.LogInNewUser("edenraph4", "Halina Kadrowa", "Rap#2026ortH4", "Firma Kadrowa", "Rzeszów", "DEM", 1);

        /// <summary>
        /// Marks the person 'P' and gives the employment a department code and a start. A missing
        /// end is passed as DBNull.Value, because a null DateTime? boxes to null and ?? then picks
        /// DBNull, which leaves the employment open-ended. The id comes back as a long, so callers
        /// can pass arrays of ids to ANY(:ids).
        /// </summary>
        private static long Contract(string number, string surname, string name, string dzial, DateTime start, DateTime? end = null)
        {
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES (:nr, :nazwisko, :imie, 'P') RETURNING id",
                "nr", number, "nazwisko", surname, "imie", name);
            return Convert.ToInt64(EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, dzial, d_start, d_end) VALUES (:perso, :dzial, :s, :e) RETURNING id",
                "perso", perso, "dzial", dzial, "s", start, "e", (object)end ?? DBNull.Value));
        }

        /// <summary>
        /// Builds the item name from the report name, e.g. "STANZATRUDN" gives
        /// "TBMMP1RAPSTANZATRUDN". The printer is returned alongside the lines so the caller can
        /// dispose its form.
        /// </summary>
        private static (Eden.Src.Gui.Controls.MyPrinter Printer, List<string> Lines) Run(string report, Dictionary<string, object> variables)
        {
            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAP" + report, false, variables);
            return (printer, S1ReportTests.AllLines(printer));
        }

        [Fact]
        public void StanzatrudnListsTheContractsInForceOnTheDayByDepartmentWithEachDepartmentsCount()
        {
            LogIn();
            // A 'DZIAŁ' dictionary whose two positions give the department names printed on the
            // count lines.
            var slownik = EdenHost.Scalar("INSERT INTO ka_slownik (kods) VALUES ('DZIAŁ') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis) VALUES (:s, 'H2PROD', 'Produkcja'), (:s, 'H2ADM', 'Administracja')", "s", slownik);
            // Of the five contracts, H1-2001, H1-2002 and H1-2003 are in force on the report day.
            // H1-2004 ends before that day and H1-2005 starts after it, so both must be missing.
            Contract("H1-2001", "Lis", "Jan", "H2PROD", new DateTime(2020, 1, 1));
            Contract("H1-2002", "Mak", "Ala", "H2ADM", new DateTime(2024, 3, 1));
            Contract("H1-2003", "Bąk", "Ewa", "H2PROD", new DateTime(2025, 5, 1), new DateTime(2026, 12, 31));
            Contract("H1-2004", "Gil", "Ada", "H2PROD", new DateTime(2019, 1, 1), new DateTime(2026, 5, 31));
            Contract("H1-2005", "Kos", "Piotr", "H2ADM", new DateTime(2026, 7, 1));

            // Sorting by department with totals on gives one count line per department and a grand
            // total.
            var run = Run("STANZATRUDN", new Dictionary<string, object>
            {
                { "WarSelekt", "nr_prac LIKE 'H1-20%'" }, { "sort", "D" }, { "datastan", new DateTime(2026, 6, 15) },
                { "podsumowanie", true }, { "podsumowanie_only", false }, { "zawieszony", false },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The ended contract and the one not begun yet are left out; each department's line
            // counts its people and their full-time posts (fields 8, 9), the last line all of them.
            Assert.True(new[]
            {
                "STANZATRUDN;p03;1;H1-2002;Mak Ala;;;;;;H2ADM;;;2024-03-01 00:00:00;", "p04;H2ADM;Administracja;1;1",
                "STANZATRUDN;p03;2;H1-2003;Bąk Ewa;;;;;;H2PROD;;;2025-05-01 00:00:00;",
                "STANZATRUDN;p03;3;H1-2001;Lis Jan;;;;;;H2PROD;;;2020-01-01 00:00:00;", "p04;H2PROD;Produkcja;2;2",
                "STANZATRUDN;p05;;;;RAZEM;;;3;3;;;;;",
            }.SequenceEqual(run.Lines.Where(line => new[] { "p03", "p04", "p05" }.Contains(line.Split(';')[1]))
                .Select(line => line.Split(';')[1] == "p04" ? "p04;" + string.Join(";", line.Split(';').Skip(3).Take(2)) + ";" + line.Split(';')[8] + ";" + line.Split(';')[9] : line)), string.Join("\n", run.Lines));
            run.Printer.MyForm.Dispose();
        }

        [Fact]
        public void SzczegniepelnoListsThePeopleWithASpecialDisabilityInTheMonthByGroupWithTheirPosts()
        {
            LogIn();
            // Four contracts with no department; their ids are used in the array order to seed the
            // records below.
            var people = new[] { ("H1-2501", "Lis", "Jan"), ("H1-2502", "Mak", "Ala"), ("H1-2503", "Bąk", "Ewa"), ("H1-2504", "Gil", "Ada") }
                .Select(p => Contract(p.Item1, p.Item2, p.Item3, null, new DateTime(2020, 1, 1))).ToArray();
            // Every engagement is one full post except H1-2502's half post.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, etatn) SELECT id, DATE '2020-01-01', CASE WHEN id = :mak THEN 0.5 ELSE 1 END FROM ka_umowy WHERE id = ANY(:ids)",
                "mak", people[1], "ids", people);
            // Each person gets a 'P' agreement whose end is the last column of the expected lines.
            EdenHost.Execute("INSERT INTO ka_umowa (id_ka_umowy, id_ka_perso, rodzaj_um, d_od, d_do) SELECT id, id_ka_perso, 'P', DATE '2020-01-01', DATE '2027-12-31' FROM ka_umowy WHERE id = ANY(:ids)", "ids", people);
            // The i + 1 is needed because PostgreSQL arrays start at 1, so i = 0 picks the first
            // id. H1-2501 gets an open-ended special record and H1-2502 a K record with a degree.
            // H1-2503's record is not special, and H1-2504's ends before the month.
            EdenHost.Execute(
                "INSERT INTO ka_niepelnosprawnosc (id_ka_perso, rodzaj, grupa, stopien, schorzenie, d_wpisu, d_szczeg_n, d_do, szczeg_n) " +
                "SELECT u.id_ka_perso, n.rodzaj, n.grupa, n.stopien, n.schorzenie, DATE '2025-01-01', n.od, n.dd, n.szczeg FROM ka_umowy u JOIN (VALUES " +
                "(0, 'S', 'II', NULL, '05-R', DATE '2025-02-01', DATE '2050-12-31', true), (1, 'K', 'III', 'umiarkowany', '10-N', DATE '2025-03-01', DATE '2027-06-30', true), " +
                "(2, 'S', 'II', NULL, '07-S', DATE '2025-02-01', DATE '2050-12-31', false), (3, 'S', 'I', NULL, '05-R', DATE '2025-02-01', DATE '2026-02-28', true)) " +
                "n (i, rodzaj, grupa, stopien, schorzenie, od, dd, szczeg) ON u.id = (:ids)[n.i + 1]", "ids", people);

            // The month is April; both the report's month and the calendar month are given the
            // same value.
            var run = Run("SZCZEGNIEPELNO", new Dictionary<string, object> { { "WarSelekt", "nr_prac LIKE 'H1-25%'" }, { "arok", 2026 }, { "amc", 4 }, { "rokKala", 2026 }, { "mcKala", 4 } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Only the special disabilities in force in April (not the ordinary one, not the one ended in
            // February); an open end shows as permanent, kind K shows its degree; the people and posts summed.
            Assert.True(new[]
            {
                "SZCZEGNIEPELNO;p01;1;H1-2501;Lis Jan;2025-02-01 00:00:00;STAŁA;II;05-R;1;2020-01-01 00:00:00;31.12.2027;",
                "SZCZEGNIEPELNO;p01;2;H1-2502;Mak Ala;2025-03-01 00:00:00;30.06.2027;umiarkowany;10-N;0.5;2020-01-01 00:00:00;31.12.2027;",
                "SZCZEGNIEPELNO;p02;;;;Łącznie;Osoby:;2;Etaty:;1.5;;;",
            }.SequenceEqual(run.Lines.Where(line => line.StartsWith("SZCZEGNIEPELNO;p0"))), string.Join("\n", run.Lines));
            run.Printer.MyForm.Dispose();
        }

        [Fact]
        public void SzczegniepelnoCountsThePostOfAPersonWithTwoSpecialDisabilitiesOnce()
        {
            LogIn();
            // One person on a half post with two special records in force in the month.
            var contract = Contract("H1-2701", "Wilk", "Ida", null, new DateTime(2020, 1, 1));
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, etatn) VALUES (:u, DATE '2020-01-01', 0.5)", "u", contract);
            EdenHost.Execute("INSERT INTO ka_umowa (id_ka_umowy, id_ka_perso, rodzaj_um, d_od, d_do) SELECT id, id_ka_perso, 'P', DATE '2020-01-01', DATE '2027-12-31' FROM ka_umowy WHERE id = :u", "u", contract);
            EdenHost.Execute(
                "INSERT INTO ka_niepelnosprawnosc (id_ka_perso, rodzaj, grupa, stopien, schorzenie, d_wpisu, d_szczeg_n, d_do, szczeg_n) " +
                "SELECT u.id_ka_perso, n.rodzaj, n.grupa, n.stopien, n.schorzenie, DATE '2025-01-01', n.od, n.dd, true FROM ka_umowy u, (VALUES " +
                "('S', 'II', NULL, '05-R', DATE '2025-02-01', DATE '2050-12-31'), ('K', 'III', 'umiarkowany', '10-N', DATE '2025-03-01', DATE '2027-06-30')) " +
                "n (rodzaj, grupa, stopien, schorzenie, od, dd) WHERE u.id = :u", "u", contract);

            var run = Run("SZCZEGNIEPELNO", new Dictionary<string, object> { { "WarSelekt", "nr_prac LIKE 'H1-27%'" }, { "arok", 2026 }, { "amc", 4 }, { "rokKala", 2026 }, { "mcKala", 4 } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // One person on a half post: her second record is a continuation row, and the total counts her post once.
            Assert.True(new[]
            {
                "SZCZEGNIEPELNO;p01;1;H1-2701;Wilk Ida;2025-02-01 00:00:00;STAŁA;II;05-R;0.5;2020-01-01 00:00:00;31.12.2027;",
                "SZCZEGNIEPELNO;p03;;;;2025-03-01 00:00:00;30.06.2027;umiarkowany;10-N;0.5;2020-01-01 00:00:00;31.12.2027;",
                "SZCZEGNIEPELNO;p02;;;;Łącznie;Osoby:;1;Etaty:;0.5;;;",
            }.SequenceEqual(run.Lines.Where(line => line.StartsWith("SZCZEGNIEPELNO;p0"))), string.Join("\n", run.Lines));
            run.Printer.MyForm.Dispose();
        }

        [Fact]
        public void ZatrwgmiastCountsTheContractsInForceAtTheMonthsEndByTownWithTheTotal()
        {
            LogIn();
            // Two places spell the same town in different letter case and a third names another
            // town.
            var places = new[] { ("H23A", "Rzeszów"), ("H23B", "rzeszów"), ("H23C", "Krosno") }
                .Select(p => EdenHost.Scalar("INSERT INTO ka_miejsce_prac (prdz2, miejsce) VALUES (:k, :m) RETURNING id", "k", p.Item1, "m", p.Item2)).ToArray();
            var contracts = new[]
            {
                Contract("H1-2301", "Lis", "Jan", null, new DateTime(2020, 1, 1)), Contract("H1-2302", "Mak", "Ala", null, new DateTime(2026, 3, 1)),
                Contract("H1-2303", "Bąk", "Ewa", null, new DateTime(2025, 1, 1)), Contract("H1-2304", "Gil", "Ada", null, new DateTime(2019, 1, 1), new DateTime(2026, 4, 29)),
                Contract("H1-2305", "Kos", "Piotr", null, new DateTime(2026, 5, 1)),
            };
            // Pairs the contracts with places in order: H1-2301 and H1-2302 get the two spellings
            // of one town, H1-2303 and H1-2304 the other town, and H1-2305 the first town. Each
            // employment gets its place here.
            foreach (var (contract, place) in contracts.Zip(new[] { places[0], places[1], places[2], places[2], places[0] }, (c, p) => (c, p)))
            {
                EdenHost.Execute("UPDATE ka_umowy SET id_ka_miejsce_prac = :p WHERE id = :id", "p", place, "id", contract);
            }

            // WarSelekt filters on the place code here, not on the employee number.
            var run = Run("ZATRWGMIAST", new Dictionary<string, object> { { "WarSelekt", "mp.prdz2 LIKE 'H23%'" }, { "sort", "" }, { "arok", 2026 }, { "amc", 4 } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // On 30 April: the town whatever its case, the contract ended on the 29th and the one from May left out.
            Assert.True(new[] { "ZATRWGMIAST;p01;1;KROSNO;1;", "ZATRWGMIAST;p01;2;RZESZÓW;2;", "ZATRWGMIAST;p02;;Stan na koniec mc;3;" }
                .SequenceEqual(run.Lines.Where(line => line.StartsWith("ZATRWGMIAST;p0"))), string.Join("\n", run.Lines));
            run.Printer.MyForm.Dispose();
        }

        [Fact]
        public void ZmianystanListsThePostChangesOfThePeriodWithThePreviousPost()
        {
            LogIn();
            var posts = new[] { "Spawacz H24", "Brygadzista H24", "Mistrz H24" }
                .Select(n => EdenHost.Scalar("INSERT INTO ka_stanowiska (nazwa) VALUES (:n) RETURNING id", "n", n)).ToArray();
            // The department codes given here are the ones printed on the change lines.
            var lis = Contract("H1-2401", "Lis", "Jan", "PROD", new DateTime(2020, 1, 1));
            var mak = Contract("H1-2402", "Mak", "Ala", "ADM", new DateTime(2020, 1, 1));
            // H1-2401 moves to a new post, then gets a new engagement on the same post, then moves
            // again within the period. H1-2402 changes only after the period.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, id_ka_stanowiska) VALUES " +
                "(:lis, DATE '2020-01-01', :s), (:lis, DATE '2026-03-01', :b), (:lis, DATE '2026-05-01', :b), (:lis, DATE '2026-06-01', :m), " +
                "(:mak, DATE '2020-01-01', :s), (:mak, DATE '2026-08-01', :m)", "lis", lis, "mak", mak, "s", posts[0], "b", posts[1], "m", posts[2]);

            // The period runs from month 1 to month 6 of the year.
            var run = Run("ZMIANYSTAN", new Dictionary<string, object>
            {
                { "WarSelekt", "per.nr_prac LIKE 'H1-24%'" }, { "sort", "E" }, { "arok", 2026 }, { "amc", 1 }, { "brok", 2026 }, { "bmc", 6 },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Changes dated in January-June with the post held before: a new engagement on the same post is
            // no change, a change after June is out of the period; later changes go on continuation rows.
            Assert.True(new[]
            {
                "ZMIANYSTAN;p01;1;H1-2401;Lis Jan;PROD;2026-03-01 00:00:00;Brygadzista H24;2020-01-01 00:00:00;Spawacz H24",
                "ZMIANYSTAN;p02;;;;;2026-06-01 00:00:00;Mistrz H24;2026-05-01 00:00:00;Brygadzista H24",
            }.SequenceEqual(run.Lines.Where(line => line.StartsWith("ZMIANYSTAN;p01") || line.StartsWith("ZMIANYSTAN;p02"))
                .Select(line => string.Join(";", line.Split(';').Take(10)))), string.Join("\n", run.Lines));
            run.Printer.MyForm.Dispose();
        }

        [Fact]
        public void ZestaworListsEachPersonsEntitlementsWithTheirNamesUnderOneNumberedRow()
        {
            LogIn();
            // Uses the lowest-id 'KOD-UPRAW' dictionary for the new positions.
            var slownik = EdenHost.Scalar("SELECT min(id) FROM ka_slownik WHERE kods = 'KOD-UPRAW'");
            EdenHost.Execute("INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis) VALUES (:s, 'H26W', 'wózki widłowe'), (:s, 'H26S', 'SEP do 1 kV')", "s", slownik);
            // The employee numbers run against the surname order, so the list's order shows
            // sorting by name, not by number.
            var lis = Contract("H1-2602", "Lis", "Jan", null, new DateTime(2020, 1, 1));
            var mak = Contract("H1-2601", "Mak", "Ala", null, new DateTime(2020, 1, 1));
            // H1-2602 gets two entitlements and H1-2601 one. NULL::date types the update column of
            // the VALUES list, and the missing dates print as empty fields.
            EdenHost.Execute("INSERT INTO ka_uprawnienia (id_ka_perso, kod, d_nabycia, d_waznosci, d_aktualizacji) SELECT u.id_ka_perso, k, n, w, a FROM ka_umowy u JOIN (VALUES " +
                "(:lis, 'H26W', DATE '2021-03-01', DATE '2026-03-01', NULL::date), (:lis, 'H26S', DATE '2022-05-10', DATE '2027-05-10', DATE '2024-01-15'), " +
                "(:mak, 'H26S', DATE '2023-09-01', DATE '2028-09-01', NULL::date)) v (id, k, n, w, a) ON u.id = v.id", "lis", lis, "mak", mak);

            var run = Run("ZESTAWOPR", new Dictionary<string, object> { { "WarSelekt", "nr_prac LIKE 'H1-26%'" }, { "sort", "N" } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // By surname: the first entitlement on the person's numbered row, the next (either order, the
            // query sorts by person only) on a continuation row, each with its dictionary name.
            var rows = run.Lines.Where(line => line.StartsWith("ZESTAWOPR;p0")).ToList();
            // Skip(5) drops the leading fields, so the first line and its continuation line are
            // compared on their entitlement fields only. OrderBy sorts them, since their order
            // within the person is not fixed.
            Assert.True(rows.Count == 3 && rows[0].StartsWith("ZESTAWOPR;p01;1;H1-2602;Lis Jan;") && rows[1].StartsWith("ZESTAWOPR;p02;;;;")
                && new[] { "H26S SEP do 1 kV;2022-05-10 00:00:00;2027-05-10 00:00:00;2024-01-15 00:00:00;", "H26W wózki widłowe;2021-03-01 00:00:00;2026-03-01 00:00:00;;" }
                    .SequenceEqual(rows.Take(2).Select(row => string.Join(";", row.Split(';').Skip(5))).OrderBy(x => x))
                && rows[2] == "ZESTAWOPR;p01;2;H1-2601;Mak Ala;H26S SEP do 1 kV;2023-09-01 00:00:00;2028-09-01 00:00:00;;", string.Join("\n", run.Lines));
            run.Printer.MyForm.Dispose();
        }

        [Fact]
        public void Raportslakad1WithTheSpreadsheetOptionWritesTheAgreementsToKadry1Xls()
        {
            LogIn();
            var kos = Contract("H1-2201", "Kos", "Piotr", null, new DateTime(2026, 1, 5));
            // Two agreements for the one contract: number 7 with an end, and a later number 9 with
            // none.
            EdenHost.Execute("INSERT INTO ka_umowa (id_ka_umowy, id_ka_perso, d_umowy, numer, d_od, formz, d_do) SELECT id, id_ka_perso, d, n, o, f, e FROM ka_umowy, (VALUES " +
                "(DATE '2026-07-01', '9', DATE '2026-07-01', 'UP', NULL::date), (DATE '2026-01-02', '7', DATE '2026-01-05', 'UZ', DATE '2026-06-30')) u (d, n, o, f, e) " +
                "WHERE id = :kos", "kos", kos);
            // The file is looked for in the current directory and deleted first, so File.Exists
            // shows that this run wrote it.
            var file = Path.GetFullPath("kadry1.xls");
            File.Delete(file);

            // The export sets the thread's decimal separator; the culture is put back for the tests after.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            var run = Run("RAPORTSLAKAD1", new Dictionary<string, object> { { "WarSelekt", "p.nr_prac = 'H1-2201'" }, { "nazwa_excel", true } });
            // Restores the culture saved before the run.
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;

            Assert.True(File.Exists(file), string.Join(" | ", EdenHost.Dialogs));
            // The workbook is read from a copy of the file's bytes in memory, so the File.Delete
            // at the end is not left waiting on an open file.
            var sheet = new Syncfusion.XlsIO.ExcelEngine().Excel.Workbooks.Open(new MemoryStream(File.ReadAllBytes(file))).Worksheets[0];
            // Reads rows 1 to 3 and columns 1 to 10, joined with ';'. Row 1 holds the column
            // names.
            var cells = Enumerable.Range(1, 3).Select(r => string.Join(";", Enumerable.Range(1, 10).Select(c => Convert.ToString(sheet.GetValueRowCol(r, c))))).ToList();
            // The query's columns under their names, the agreements by date, as the list draws them.
            Assert.True(new[]
            {
                "imie;nazwisko;numer;data_umowy;lp_umowy;data_od;data_rozpoczecia_pracy;forma_zatrudnienia;data_do;data_rozwiazania",
                "Piotr;Kos;H1-2201;2026-01-02 00:00:00;7;2026-01-05 00:00:00;;UZ;2026-06-30 00:00:00;",
                "Piotr;Kos;H1-2201;2026-07-01 00:00:00;9;2026-07-01 00:00:00;;UP;;",
            }.SequenceEqual(cells), string.Join("\n", cells));
            // Besides writing the file, the report still spools its list line for the later
            // agreement.
            Assert.Contains("RAPORTSLAKAD1;p01;Piotr;Kos;H1-2201;2026-07-01 00:00:00;9;2026-07-01 00:00:00;;UP;;;", run.Lines);
            // Only the hand-over of the file to a spreadsheet program fails here (none on a test machine).
            Assert.True(EdenHost.Dialogs.Count <= 2 && EdenHost.Dialogs.All(d => d.StartsWith("Błąd przy generowaniu do excela") || d.Contains("CLOSE mySelect")), string.Join(" | ", EdenHost.Dialogs));
            File.Delete(file);
            run.Printer.MyForm.Dispose();
        }
    }
}
