/*
 * Runs four list reports from the report panel of H1ReportTests, after seeding employees,
 * contracts and related rows directly in the database. Selection variables are passed in a
 * dictionary. The helpers Employee, Entry and Contract insert the rows each report reads. Every
 * test narrows the output to its own seed with a WarSelekt condition on the employee number and
 * picks a sort order; where the report covers a period, it also sets the first and last year and
 * month. Assertions read the lines of the spooler page at index 1, check that no dialog appeared
 * and then dispose the printer's form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 016's HR reports started by their items of 132_report_h1_report_items.sql.</summary>
    [Collection("Eden")]
    public class H1ReportItemsTests
    {
        /// <summary>
        /// Creates a new user for a DEM-coded firm whose login differs from the other report test
        /// files.
        /// </summary>
        private static void LogIn() => EdenHost.LogInNewUser("edenraph1i", "Halina Kadrowa", "Rap#2026ortH1", "Firma Kadrowa", "Rzeszów", "DEM", 1);

        /// <summary>
        /// Returns the new ka_perso id as a long, converted from the object that the RETURNING
        /// clause yields through Scalar.
        /// </summary>
        private static long Employee(string number, string surname, string name)
        {
            return Convert.ToInt64(EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES (:nr, :nazwisko, :imie) RETURNING id",
                "nr", number, "nazwisko", surname, "imie", name));
        }

        /// <summary>
        /// Inserts one penalty or remark; kind and text reach the report's columns unchanged.
        /// </summary>
        private static void Entry(long employee, string kind, DateTime entered, string text)
        {
            EdenHost.Execute("INSERT INTO ka_kary_nagrody (id_ka_perso, rodzaj, d_wpisu, opis) VALUES (:p, :r, :d, :o)",
                "p", employee, "r", kind, "d", entered, "o", text);
        }

        [Fact]
        public void ZestawknNumbersEachEmployeeOnceAboveTheirPenaltiesAndRemarks()
        {
            LogIn();
            var ewa = Employee("H1K-02", "Bąk", "Ewa");
            var jan = Employee("H1K-01", "Lis", "Jan");
            Entry(ewa, "Upomnienie", new DateTime(2026, 3, 2), "Spóźnienie");
            Entry(jan, "Nagana", new DateTime(2026, 4, 7), "Absencja");
            Entry(jan, "Uwaga", new DateTime(2026, 5, 11), "Brak BHP");

            // sort N orders by surname, so H1K-02 comes before H1K-01 although its number is
            // higher; the expected order below relies on that.
            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPZESTAWKN", false,
                new Dictionary<string, object> { { "WarSelekt", "per.nr_prac LIKE 'H1K-%'" }, { "sort", "N" } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The rows are read from the spooler page at index 1, where this report's lines are
            // expected.
            var page = printer.myImage.Spooler[1];
            Assert.Contains(page, line => line.Contains("Zestawienie kar i uwag"));
            // By surname (sort N): each employee's number and name once, on the first of their rows.
            Assert.Equal(new[]
            {
                "ZESTAWKN;p01;1;H1K-02;Bąk Ewa;Upomnienie;2026-03-02 00:00:00;;Spóźnienie;",
                "ZESTAWKN;p01;2;H1K-01;Lis Jan;Nagana;2026-04-07 00:00:00;;Absencja;",
                "ZESTAWKN;p02;;;;Uwaga;2026-05-11 00:00:00;;Brak BHP;",
            }, page.Where(line => line.StartsWith("ZESTAWKN;p0")));
            printer.MyForm.Dispose();
        }
    
        /// <summary>
        /// Creates a person with a fixed PESEL and prac P, a ka_umowy contract starting at from,
        /// and a ka_umowa agreement running from from to to, with a termination date only when one
        /// is given.
        /// </summary>
        private static void Contract(string number, string surname, DateTime from, DateTime to, DateTime? terminated)
        {
            var employee = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, pesel, prac) VALUES (:nr, :n, 'Anna', '80010112345', 'P') RETURNING id",
                "nr", number, "n", surname));
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, :d) RETURNING id", "p", employee, "d", from);
            // (object)terminated boxes a null DateTime? to null, so the ?? stores DBNull.Value and
            // d_rozwiazania stays NULL.
            EdenHost.Execute("INSERT INTO ka_umowa (id_ka_umowy, id_ka_perso, d_od, d_do, d_rozwiazania) VALUES (:u, :p, :od, :do, :roz)",
                "u", contract, "p", employee, "od", from, "do", to, "roz", (object)terminated ?? DBNull.Value);
        }

        [Fact]
        public void EndumowyListsTheContractsEndingOrTerminatedInTheChosenMonths()
        {
            LogIn();
            // H1E-01 ends in month 5, inside the range; H1E-02 runs past it and is not printed.
            Contract("H1E-01", "Koniec", new DateTime(2025, 1, 1), new DateTime(2026, 5, 31), null);
            Contract("H1E-02", "Dalej", new DateTime(2025, 1, 1), new DateTime(2027, 12, 31), null);
            // H1E-03 ends in 2027 but is terminated in month 4, which alone puts it on the list.
            Contract("H1E-03", "Rozwiazana", new DateTime(2025, 1, 1), new DateTime(2027, 12, 31), new DateTime(2026, 4, 15));

            // rokKala/mcKala and rokKalb/mcKalb give the first and last month of the period, April
            // to May 2026 here; sort E orders by employee number.
            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPENDUMOWY", false, new Dictionary<string, object>
            {
                { "WarSelekt", "per.nr_prac LIKE 'H1E-%'" }, { "sort", "E" }, { "rokKala", 2026 }, { "mcKala", 4 }, { "rokKalb", 2026 }, { "mcKalb", 5 },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var rows = printer.myImage.Spooler[1].Where(line => line.StartsWith("ENDUMOWY;p01;")).ToList();
            Assert.Equal(2, rows.Count);
            Assert.StartsWith("ENDUMOWY;p01;1;H1E-01;Koniec Anna;80010112345;", rows[0]);
            Assert.Contains("2026-05-31", rows[0]);
            // For the terminated contract the row carries the termination date checked below,
            // while its later end date is not checked.
            Assert.StartsWith("ENDUMOWY;p01;2;H1E-03;Rozwiazana Anna;80010112345;", rows[1]);
            Assert.Contains("2026-04-15", rows[1]);
            printer.MyForm.Dispose();
        }
    
        [Fact]
        public void ZestszkListsEachSchoolUnderTheEmployeeNamedOnce()
        {
            LogIn();
            var ewa = Employee("H1S-01", "Bąk", "Ewa");
            // Two schools for one person; the first has NULL wydzial, which prints as an empty
            // field between two semicolons.
            EdenHost.Execute("INSERT INTO ka_szkoly (id_ka_perso, tytul, nazwa, wydzial, spec, roku, kierunek) VALUES " +
                "(:p, 'technik', 'Technikum nr 2', NULL, 'elektryk', 2001, 'elektryczny'), (:p, 'mgr inż.', 'Politechnika', 'Elektryczny', 'automatyka', 2006, 'elektrotechnika')", "p", ewa);

            // zawijaj is turned off, so each school takes exactly one p0 row and the row count
            // below is two.
            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPZESTSZK", false,
                new Dictionary<string, object> { { "WarSelekt", "per.nr_prac = 'H1S-01'" }, { "sort", "E" }, { "zawijaj", false } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var rows = printer.myImage.Spooler[1].Where(line => line.StartsWith("ZESTSZK;p0")).ToList();
            Assert.Equal(2, rows.Count);
            // p01 carries the ordinal and the name and p02 leaves both blank; the test does not
            // check which school lands on which row.
            Assert.StartsWith("ZESTSZK;p01;1;Bąk Ewa;", rows[0]);
            Assert.StartsWith("ZESTSZK;p02;;;", rows[1]);
            Assert.Contains(rows, row => row.Contains("mgr inż.;Politechnika;Elektryczny;automatyka;2006;elektrotechnika"));
            Assert.Contains(rows, row => row.Contains("technik;Technikum nr 2;;elektryk;2001;elektryczny"));
            printer.MyForm.Dispose();
        }
    
        [Fact]
        public void ZwolnprListsTheContractsEndedInTheMonthsWithTheInsuranceCodeValidAtTheEnd()
        {
            LogIn();
            var place = EdenHost.Scalar("INSERT INTO ka_miejsce_prac (prdz2) VALUES ('Magazyn') RETURNING id");
            // Two insurance codes; the contract below gets 0110 first and 0411 from a later date.
            var oldCode = EdenHost.Scalar("INSERT INTO ka_zus_kod_poz (kod) VALUES ('0110') RETURNING id");
            var laterCode = EdenHost.Scalar("INSERT INTO ka_zus_kod_poz (kod) VALUES ('0411') RETURNING id");
            // Uses the employee number also as the first name, which is why the printed name reads
            // Zwolniony H1Z-01.
            long Ended(string number, DateTime end)
            {
                var employee = Employee(number, "Zwolniony", number);
                return Convert.ToInt64(EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, d_end, id_ka_miejsce_prac) VALUES (:p, '2020-01-01', :e, :m) RETURNING id",
                    "p", employee, "e", end, "m", place));
            }
            // H1Z-01 ends on the last day of month 3, inside the 3 to 4 range; H1Z-02 ends in
            // month 6 and is left out.
            var ended = Ended("H1Z-01", new DateTime(2026, 3, 31));
            Ended("H1Z-02", new DateTime(2026, 6, 30));
            // 0110 applies from 2020 and 0411 from the day after the contract's end, so the code
            // valid on the last day is 0110 and 0411 must not appear.
            EdenHost.Execute("INSERT INTO ka_kod_ubez (id_ka_umowy, id_ka_zus_kod_poz, d_od) VALUES (:u, :a, '2020-01-01'), (:u, :b, '2026-04-01')",
                "u", ended, "a", oldCode, "b", laterCode);

            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPZWOLNPR", false, new Dictionary<string, object>
            {
                { "WarSelekt", "per.nr_prac LIKE 'H1Z-%'" }, { "sort", "E" }, { "rokKala", 2026 }, { "mcKala", 3 }, { "rokKalb", 2026 }, { "mcKalb", 4 },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Assert.Single both checks there is one data row and returns it for the field checks.
            var row = Assert.Single(printer.myImage.Spooler[1].Where(line => line.StartsWith("ZWOLNPR;p01;")));
            Assert.StartsWith("ZWOLNPR;p01;1;H1Z-01;Zwolniony H1Z-01;", row);
            Assert.Contains(";Magazyn;", row);
            Assert.Contains(";0110;", row);
            printer.MyForm.Dispose();
        }
    }
}
