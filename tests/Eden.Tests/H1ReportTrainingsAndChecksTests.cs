/*
 * Runs the SODMJ, SZKOLBHP, ZASWUP and BADANLEK reports from the panel opened by
 * H1ReportTests.ReportPanel and checks the spooled lines. Employees are seeded through Contract,
 * which returns contract ids; substitutes, postings and updates refer to those ids. Rows gathers
 * the report's p01/p02 lines from what S1ReportTests.AllLines returns for the printer. The three
 * tests that pass no number filter first set `prac` to NULL on all employees, so only their own
 * employees are listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 016's HR reports beyond H1ReportTests, started by their items on the P1 module form's report panel.</summary>
    [Collection("Eden")]
    public class H1ReportTrainingsAndChecksTests
    {
        /// <summary>
        /// Uses a user name of its own, separate from H1ReportTests' login.
        /// </summary>
        private static void LogIn() => EdenHost.LogInNewUser("edenraph2", "Halina Kadrowa", "Rap#2026ortH2", "Firma Kadrowa", "Rzeszów", "DEM", 1);

        /// <summary>
        /// Inserts an employee with `prac` 'P' and a contract from `start`, with an open end when
        /// `end` is null. Dates are given as ISO strings. It returns the contract id, not the
        /// employee id.
        /// </summary>
        private static long Contract(string number, string surname, string name, string start, string end = null)
        {
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES (:nr, :nazwisko, :imie, 'P') RETURNING id",
                "nr", number, "nazwisko", surname, "imie", name);
            return Convert.ToInt64(EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, d_end) VALUES (:perso, :start, :end) RETURNING id",
                "perso", perso, "start", DateTime.Parse(start), "end", end == null ? (object)DBNull.Value : DateTime.Parse(end)));
        }

        /// <summary>
        /// Keeps only the data lines of the named report, that is its p01 and p02 rows, in spool
        /// order.
        /// </summary>
        private static List<string> Rows(Eden.Src.Gui.Controls.MyPrinter printer, string report)
        {
            return S1ReportTests.AllLines(printer).Where(line => line.StartsWith(report + ";p0")).ToList();
        }

        [Fact]
        public void SodmjListsTheSubstitutesUnderEachEmployeeTheyReplace()
        {
            LogIn();
            var kos = Contract("H1-0301", "Kos", "Piotr", "2015-02-01", "2026-03-31");
            var lis = Contract("H1-0302", "Lis", "Jan", "2026-04-01");
            var mak = Contract("H1-0303", "Mak", "Ala", "2026-05-04");
            // Gil leaves on 2026-01-31, before Kos leaves on 2026-03-31, so Gil's line comes
            // first.
            var gil = Contract("H1-0304", "Gil", "Ada", "2018-01-01", "2026-01-31");
            var sowa = Contract("H1-0305", "Sowa", "Ola", "2026-02-01");
            // Each pair holds the substitute's contract first and the replaced contract second.
            // Kos gets two substitutes, Lis and Mak.
            EdenHost.Execute("INSERT INTO ka_sod_mj (id_ka_umowy, id_ka_umowy_z) VALUES (:lis, :kos), (:mak, :kos), (:sowa, :gil)",
                "lis", lis, "kos", kos, "mak", mak, "sowa", sowa, "gil", gil);

            // The report runs with no parameters at all.
            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPSODMJ", false, new Dictionary<string, object>());

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // By the replaced employee's leaving date; a second substitute for the same one goes on a continuation row.
            Assert.Equal(new[]
            {
                "SODMJ;p01;1;H1-0304;Gil;Ada;2018-01-01 00:00:00;2026-01-31 00:00:00;H1-0305;Sowa;Ola;2026-02-01 00:00:00;;",
                "SODMJ;p01;2;H1-0301;Kos;Piotr;2015-02-01 00:00:00;2026-03-31 00:00:00;H1-0302;Lis;Jan;2026-04-01 00:00:00;;",
                "SODMJ;p02;;;;;;;H1-0303;Mak;Ala;2026-05-04 00:00:00;;",
            }, Rows(printer, "SODMJ"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void SzkolbhpListsEachEmployeesTrainingsWithPostAndBirthDateLeavingSuspendedOut()
        {
            LogIn();
            EdenHost.Execute("UPDATE ka_perso SET prac = NULL"); // earlier tests' employees leave
            // This post is linked only to Olek, through the `ka_angaze` row below.
            var post = EdenHost.Scalar("INSERT INTO ka_stanowiska (nazwa) VALUES ('Spawacz') RETURNING id");
            var ala = Contract("H1-0402", "Mak", "Ala", "2019-04-01");
            var olek = Contract("H1-0401", "Ryś", "Olek", "2021-09-15");
            var ida = Contract("H1-0403", "Wilk", "Ida", "2020-01-01");
            // Ala's department shows up in her line. Ida's contract is marked 'Z', so with
            // `zawiesz` false she must be left out. Only Olek gets a birth date.
            EdenHost.Execute("UPDATE ka_umowy SET dzial = 'PROD' WHERE id = :ala; UPDATE ka_umowy SET zawieszenie = 'Z' WHERE id = :ida; " +
                "UPDATE ka_perso SET d_urodzenia = DATE '1990-05-06' WHERE nr_prac = 'H1-0401'", "ala", ala, "ida", ida);
            // Category 'R' and the post give Olek's line its R column and the post name Spawacz.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, kategoria, id_ka_stanowiska) VALUES (:olek, DATE '2021-09-15', 'R', :post)",
                "olek", olek, "post", post);
            // The VALUES list carries contract ids; the join to `ka_umowy` turns them into the
            // employee ids that the training table needs.
            EdenHost.Execute(
                "INSERT INTO ka_szkolenia_bhp (id_ka_perso, rodzaj, opis, d_szkolenia, d_nastepnego) " +
                "SELECT u.id_ka_perso, s.rodzaj, s.opis, s.d, s.n FROM (VALUES " +
                "(:olek, 'okresowe', 'stanowiskowe', DATE '2025-03-10', DATE '2028-03-10'), (:olek, 'wstępne', NULL, DATE '2021-09-15', DATE '2022-09-15'), " +
                "(:ala, 'okresowe', NULL, DATE '2024-06-01', DATE '2027-06-01'), (:ida, 'wstępne', NULL, DATE '2020-01-01', NULL)) s (umowa, rodzaj, opis, d, n) " +
                "JOIN ka_umowy u ON u.id = s.umowa", "olek", olek, "ala", ala, "ida", ida);

            // The expected lines carry the post and the birth date, with `druk_stan` set to true.
            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPSZKOLBHP", false, new Dictionary<string, object>
            {
                { "sort", "E" }, { "druk_stan", true }, { "zawiesz", false }, { "d_waznosci", "" }, { "typ_raportu", "" },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // By employee number, each one's trainings by date; the suspended contract's employee is left out.
            Assert.Equal(new[]
            {
                "SZKOLBHP;p01;1;R;H1-0401;;;Ryś Olek;wstępne;2021-09-15 00:00:00;2022-09-15 00:00:00;;Spawacz;1990-05-06 00:00:00;",
                "SZKOLBHP;p02;;;;;;Ryś Olek;okresowe;2025-03-10 00:00:00;2028-03-10 00:00:00;stanowiskowe;Spawacz;1990-05-06 00:00:00;",
                "SZKOLBHP;p01;2;;H1-0402;PROD;;Mak Ala;okresowe;2024-06-01 00:00:00;2027-06-01 00:00:00;;;;",
            }, Rows(printer, "SZKOLBHP"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void ZaswupDrawsTheLabourOfficeNoticeForTheEmployeeWithHomeAddressAndReference()
        {
            LogIn();
            EdenHost.Execute("UPDATE ka_perso SET prac = NULL"); // earlier tests' employees leave
            // 'KD-UP' heads the reference KD-UP/17/H1-0501/2026. It is followed by the `numer`
            // parameter, the employee number and the year of `datap`.
            EdenHost.Execute("INSERT INTO ka_sygnat (grupa, sygnat) VALUES ('ZASWUP', 'KD-UP')");
            Contract("H1-0501", "Nowak", "Jan", "2026-10-01");
            // The second given name is printed after the first: "Nowak Jan Paweł".
            EdenHost.Execute("UPDATE ka_perso SET imie2 = 'Paweł' WHERE nr_prac = 'H1-0501'");
            // There are two addresses of kind '2', from 2020 and 2025, and one of kind '1' from
            // 2026. The expected line uses the 2025 address, joining house and flat as 12/3. The
            // newer kind '1' address is not used.
            EdenHost.Execute(
                "INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, kod_pocztowy, poczta, miejscowosc, ulica, nr_domu, nr_lokalu) " +
                "SELECT id, r, d, k, p, m, u, n, l FROM ka_perso, (VALUES ('2', DATE '2020-01-01', '35001', 'Rzeszów', 'Rzeszów', 'Stara', '1', NULL), " +
                "('2', DATE '2025-06-01', '35-959', 'Rzeszów', 'Słocina', 'Lipowa', '12', '3'), ('1', DATE '2026-01-01', '00-950', 'Warszawa', 'Warszawa', 'Długa', '5', NULL)) a (r, d, k, p, m, u, n, l) " +
                "WHERE nr_prac = 'H1-0501'");

            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPZASWUP", false, new Dictionary<string, object>
            {
                { "nazwa_up1", "Powiatowy Urząd Pracy" }, { "nazwa_up2", "w Rzeszowie" }, { "numer", "17" }, { "sort", "E" },
                { "datap", new DateTime(2026, 10, 5) }, { "pieczec", true }, { "opis_dod", "" },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            Assert.Contains("ZASWUP;STR;Rzeszów, dn. 05.10.2026 r.;Verdana;10;0;0;0;0;200;8;0;1;", page);
            Assert.Contains("ZASWUP;STR;Powiatowy Urząd Pracy;Courier New;11;1;0;0;0;120;60;0;", page);
            Assert.Contains("ZASWUP;STR;KD-UP/17/H1-0501/2026;Courier New;9;1;0;0;0;5;25;0;", page);
            Assert.Contains("ZASWUP;STR;Nowak Jan Paweł;Courier New;10;1;0;0;0;40;95;0;", page);
            // The newest home address; the town goes after the post office when they differ.
            Assert.Contains("ZASWUP;STR;35-959  Rzeszów, Słocina, Lipowa 12/3;Courier New;10;1;0;0;0;50;100;0;", page);
            Assert.Contains("ZASWUP;STR;* niepotrzebne skreślić;Courier New;10;2;0;0;0;5;253.497917;0;", page);
            // A single page shows the notice was drawn for one employee only.
            Assert.Single(printer.myImage.Spooler);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void BadanlekListsTheEmployeesWithoutACurrentMedicalCheckOnTheDay()
        {
            LogIn();
            EdenHost.Execute("UPDATE ka_perso SET prac = NULL"); // earlier tests' employees leave
            Contract("H1-0601", "Ryś", "Olek", "2019-04-01");
            Contract("H1-0602", "Mak", "Ala", "2021-09-15");
            // Ida starts in September 2026 and gets no check.
            Contract("H1-0603", "Wilk", "Ida", "2026-09-01");
            // Olek's older check is followed by one valid until 2026-01-10, which is before the
            // day 2026-10-01. Ala's check is valid until 2028-05-01.
            EdenHost.Execute(
                "INSERT INTO ka_badania (id_ka_perso, rodzaj, d_badania, d_nastepnego) SELECT p.id, b.rodzaj, b.d, b.n FROM ka_perso p JOIN (VALUES " +
                "('H1-0601', 'wstępne', DATE '2019-03-20', DATE '2023-01-10'), ('H1-0601', 'okresowe', DATE '2023-01-10', DATE '2026-01-10'), " +
                "('H1-0602', 'okresowe', DATE '2025-05-01', DATE '2028-05-01')) b (nr, rodzaj, d, n) ON b.nr = p.nr_prac");

            // `d_waznosci` is passed as a date string and sets the day the checks are measured
            // against.
            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAPBADANLEK", false, new Dictionary<string, object>
            {
                { "sort", "E" }, { "typ_raportu", "T" }, { "d_waznosci", "2026-10-01" }, { "zawiesz", true }, { "dod_opis", false }, { "druk_stan", false },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("BADANLEK;STR;Badania lekarskie;Verdana;11;1;0;0;0;85.5;20;0;", printer.myImage.Spooler[1]);
            // Only the latest check counts: Olek's ran out in January, Ida has none; Ala's is valid.
            Assert.Equal(new[]
            {
                "BADANLEK;p01;1;;H1-0601;;;Ryś Olek;okresowe;2023-01-10 00:00:00;2026-01-10 00:00:00;;;;;",
                "BADANLEK;p01;2;;H1-0603;;;Wilk Ida;;;;;;;;",
            }, Rows(printer, "BADANLEK"));
            printer.MyForm.Dispose();
        }
    }
}
