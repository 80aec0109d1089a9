/*
 * Runs shipped report items against seeded data and checks the lines they spool: a dictionary's
 * print taken from its own panel, an absences summary, a day's leave list and a brigade letter.
 * Each test logs in as a fresh user, inserts its rows, runs the item without showing it and
 * asserts that no dialog was recorded before matching the printed lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>P1's report items (358): a dictionary's print on its dictionary's panel, a report reading columns the schema
    /// lacked, SIKK02 asking of its dynamic values as the script base does, and BRYGADPOW with its sibling's parameters.</summary>
    [Collection("Eden")]
    public class P1ReportDictionaryPrintsColumnsTests
    {
        /// <summary>
        /// Joined message texts, used as the failure message when a test expects no dialogs.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>An absence (code, dates) of an employee's employment, as Nieobecności keeps it.</summary>
        private static object Absence(string number, string surname, string code, DateTime from, DateTime to)
        {
            // Builds person, employment and absence in that order. The absence's rok and mc are
            // taken from its start date, and its id is returned.
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES (:n, :s, 'Iga', 'P') RETURNING id", "n", number, "s", surname);
            var employment = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-01') RETURNING id", "p", person);
            return EdenHost.Scalar("INSERT INTO ka_kurch (id_ka_umowy, id_ka_perso, kuide, d_od, d_do, rok, mc) VALUES (:u, :p, :k, :od, :do, :r, :m) RETURNING id",
                "u", employment, "p", person, "k", code, "od", from, "do", to, "r", from.Year, "m", from.Month);
        }

        /// <summary>Oddziały (Słowniki) prints its branches by its own item, "Wykaz oddziałów" (BHS02DRU, its rows the panel's).</summary>
        [Fact]
        public void TheBranchesPrintListsTheBranchesOfItsPanel()
        {
            EdenHost.LogInNewUser("edenoddzial358", "Olga Oddział", "Odd#2026zialO", "Firma Oddziałowa", "Gdynia", "DEM", 1);
            // All branches are replaced, and they are inserted out of code order. The print must
            // sort them by code and number them 1 and 2.
            EdenHost.Execute("DELETE FROM ka_oddzial; INSERT INTO ka_oddzial (idodd, opis) VALUES ('02', 'Oddział Gdańsk'), ('01', 'Centrala')");
            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1KA_ODDZIAL", "KA_ODDZIAL");
            EdenHost.Dialogs.Clear();

            // The report runs on the branch panel itself, so its rows are the panel's.
            var printer = EdenPanels.RunReportItem(panel, "TBMMP1RAPBHS02DRU", false);

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal(new[] { "BHS02DRU;p01;1;01;Centrala;", "BHS02DRU;p01;2;02;Oddział Gdańsk;" },
                printer.myImage.Spooler[1].Where(line => line.StartsWith("BHS02DRU;p01;")));
            panel.MyForm.Dispose();
        }

        /// <summary>"Nieobecności zbiorczo" (RAPORTSLAKAD4) prints an absence with its certificate number and working days.</summary>
        [Fact]
        public void TheAbsencesSummaryPrintsTheCertificateNumber()
        {
            EdenHost.LogInNewUser("edenkad4358", "Nina Zbiorcza", "Zbi#2026orczaN", "Firma Zbiorcza", "Sopot", "DEM", 1);
            var absence = Absence("P1Z-358", "Zwolniona", "CH", new DateTime(2026, 3, 2), new DateTime(2026, 3, 4));
            // Certificate number and working days are filled in afterwards so they appear in the
            // printed line.
            EdenHost.Execute("UPDATE ka_kurch SET nr_zwol = 'ZLA 4417', il_dni_rob = 3 WHERE id = :id", "id", absence);

            // WarSelekt limits the report to the seeded employee's number.
            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPRAPORTSLAKAD4", false,
                new Dictionary<string, object> { { "WarSelekt", "p.nr_prac = 'P1Z-358'" }, { "nazwa_excel", false } });

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal("RAPORTSLAKAD4;p01;Iga;Zwolniona;P1Z-358;CH;2026-03-02 00:00:00;2026-03-04 00:00:00;Z;ZLA 4417;3;;;;2026;3;",
                Assert.Single(printer.myImage.Spooler[1].Where(line => line.StartsWith("RAPORTSLAKAD4;p01;"))));
            printer.MyForm.Dispose();
        }

        /// <summary>"Urlopy i chorobowe" (SIKK02) lists the absences covering the day asked for.</summary>
        [Fact]
        public void TheLeaveAndSicknessListShowsTheAbsencesOfTheDay()
        {
            EdenHost.LogInNewUser("edensikk358", "Sara Stan", "Sik#2026kkS", "Firma Stanu", "Puck", "DEM", 1);
            EdenHost.Execute("DELETE FROM ka_kcslow WHERE kuide = 'U358'; INSERT INTO ka_kcslow (kuide, kuop2, kutyp) VALUES ('U358', 'Urlop 358', 'U')");
            Absence("P1S-358", "Urlopowa", "U358", new DateTime(2026, 5, 11), new DateTime(2026, 5, 15));

            // The day asked for lies inside the absence's range, so the absence covers it.
            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPSIKK02", false,
                new Dictionary<string, object> { { "datastan", new DateTime(2026, 5, 13) } });

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Contains(printer.myImage.Spooler[1], line => line.StartsWith("SIKK02;") && line.Contains(";Urlopowa;Iga;Urlop 358;U;2026-05-11"));
            printer.MyForm.Dispose();
        }

        /// <summary>The brigade leader's letter (BRYGADPOW) prints from its item for an employee in work.</summary>
        [Fact]
        public void TheBrigadeLeaderLetterPrintsFromItsItem()
        {
            EdenHost.LogInNewUser("edenbryg358", "Bogna Brygada", "Bry#2026gadB", "Firma Brygad", "Hel", "DEM", 1);
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('P1B-358', 'Brygadowa', 'Iga', 'P') RETURNING id");
            // The employment makes the employee count as in work for the letter.
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-01')", "p", person);

            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPBRYGADPOW", false,
                new Dictionary<string, object> { { "WarSelekt", "per.nr_prac = 'P1B-358'" } });

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // The letter's lines are searched across everything the printer spooled.
            Assert.Contains(S1ReportTests.AllLines(printer), line => line.StartsWith("BRYGADPOW;STR;") && line.Contains("Brygadowa"));
            printer.MyForm.Dispose();
        }
    }
}
