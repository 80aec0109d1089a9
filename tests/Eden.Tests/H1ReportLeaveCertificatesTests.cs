/*
 * Seeds contracts, leave records, suspensions, appointments, addresses and medical checks, then
 * runs report items from the P1 module's report panel and compares the printed lines. Contract
 * creates an active person (prac P) with a bare ka_umowy row and returns the contract id, which
 * the tests then update or link rows to. Run prefixes the report name with TBMMP1RAP, starts it
 * from H1ReportTests.ReportPanel() with the given variables, and returns the printer together with
 * every line from S1ReportTests.AllLines. The leave reports show how used leave is charged to the
 * overdue balance before the current one and how limit groups are totalled. The letter reports
 * show which contracts they cover and where each text is placed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 016's leave, letter, referral, work-certificate, severance and schedule reports, started by their items on the P1 module form's report panel.</summary>
    [Collection("Eden")]
    public class H1ReportLeaveCertificatesTests
    {
        /// <summary>
        /// Creates a new user for a DEM-coded firm, shared by every test here except the ZUP one.
        /// </summary>
        private static void LogIn() => EdenHost.LogInNewUser("edenraph16", "Halina Kadrowa", "Rap#2026ortW3", "Firma Urlopowa", "Krosno", "DEM", 1);

        /// <summary>
        /// Only nr_prac, the names and prac P are set and the contract has no dates; each test then
        /// adds the department, workplace, end date or related rows its report reads.
        /// </summary>
        private static long Contract(string number, string surname, string name)
        {
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES (:nr, :nazwisko, :imie, 'P') RETURNING id",
                "nr", number, "nazwisko", surname, "imie", name);
            // The person's id from the first insert is passed straight on as the contract's
            // id_ka_perso.
            return Convert.ToInt64(EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:perso) RETURNING id", "perso", perso));
        }

        /// <summary>
        /// Returns the printer as well as its lines so the caller can check pages and dispose its
        /// form.
        /// </summary>
        private static (Eden.Src.Gui.Controls.MyPrinter Printer, List<string> Lines) Run(string report, Dictionary<string, object> variables)
        {
            var printer = EdenPanels.RunReportItem(H1ReportTests.ReportPanel(), "TBMMP1RAP" + report, false, variables);
            return (printer, S1ReportTests.AllLines(printer));
        }

        [Fact]
        public void StanurlopSumsEachContractsGrantedOverdueAndUsedLeaveByLimitGroupWithTotals()
        {
            LogIn();
            // limit_wspol puts each code in a limit group: group 1 prints as P and totals as Razem
            // Podstawowy, group 2 prints as F and totals as Razem Free, and the group 3 code
            // appears in no row.
            EdenHost.Execute("INSERT INTO ka_kcslow (kuide, limit_wspol) VALUES ('H3UW', '1'), ('H3UD', '2'), ('H3OP', '3')");
            var place = EdenHost.Scalar("INSERT INTO ka_miejsce_prac (prdz2) VALUES ('W1') RETURNING id");
            var lis = Contract("W16-0102", "Lis", "Jan");
            var mak = Contract("W16-0101", "Mak", "Ala");
            // Both contracts get department PROD, printed in the row; workplace W1 does not appear
            // for this firm.
            EdenHost.Execute("UPDATE ka_umowy SET dzial = 'PROD', id_ka_miejsce_prac = :place WHERE id IN (:lis, :mak)", "place", place, "lis", lis, "mak", mak);
            // The etat fractions 1/2 and 1/1 are printed after each name.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, etatc, kategoria) VALUES (:lis, DATE '2024-01-01', '1/1', 'R'), (:mak, DATE '2025-01-01', '1/2', 'U')",
                "lis", lis, "mak", mak);
            // Only W16-0102 has an agreement; its end date and number fill the last two fields of
            // its row and stay blank for W16-0101.
            EdenHost.Execute("INSERT INTO ka_umowa (id_ka_umowy, d_od, d_do, rodzaj_um, numer) VALUES (:lis, DATE '2024-01-01', DATE '2026-12-31', 'P', '2')", "lis", lis);
            // rodzaj N is granted leave, Z overdue and W used, each as days, hours and minutes;
            // rok_w and mc_w place a record in a year and month.
            EdenHost.Execute(
                "INSERT INTO ka_urlopy (id_ka_umowy, kuide, rodzaj, rok_w, mc_w, dni_robocz, godz_robocz, min_robocz) VALUES " +
                "(:lis, 'H3UW', 'N', 2026, 1, 26, 208, 0), (:lis, 'H3UW', 'Z', 2026, 1, 4, 32, 0), (:lis, 'H3UW', 'W', 2026, 3, 6, 48, 0), " +
                "(:lis, 'H3UW', 'W', 2026, 9, 5, 40, 0), (:lis, 'H3UD', 'N', 2026, 1, 2, 16, 0), (:lis, 'H3OP', 'N', 2026, 1, 9, 9, 0), " +
                "(:mak, 'H3UW', 'N', 2026, 1, 13, 52, 30), (:mak, 'H3UW', 'Z', 2026, 1, 5, 20, 0), (:mak, 'H3UW', 'W', 2026, 2, 2, 8, 0), " +
                "(:mak, 'H3UW', 'N', 2025, 1, 20, 80, 0)",
                "lis", lis, "mak", mak);

            // The period closes at month 6 of 2026, which drops the month 9 use and the 2025 grant
            // from the sums.
            var (printer, lines) = Run("STANURLOP", new Dictionary<string, object>
            {
                { "WarSelekt", "nr_prac LIKE 'W16-01%'" }, { "sort", "E" }, { "dod_opis", false }, { "rokKala", 2026 }, { "mcKala", 6 },
            });

            // Trace: W16-0101 keeps 13;52;30 granted, and its overdue 5;20;0 less 2;8;0 used
            // leaves 3;12;0, for a sum of 16;64;30. W16-0102 used 6;48;0 against 4;32;0 overdue,
            // so the overdue drops to 0 and 2;16;0 comes off 26;208;0, leaving 24;192;0. Razem
            // Podstawowy adds both rows column by column (39;260;30, 3;12;0, 37;244;30,
            // 40;256;30), and Ogółem adds the free row's 2;16;0.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Granted, overdue less used (used beyond the overdue comes off the granted), then the sum;
            // only June's and earlier records of 2026 count, group 3 codes none; the free group has its own row.
            Assert.Equal(new[]
            {
                "STANURLOP;p01;1;W16-0101;Mak Ala;1/2;PROD;P;13;52;30;3;12;0;13;52;30;16;64;30;;;",
                "STANURLOP;p01;2;W16-0102;Lis Jan;1/1;PROD;P;26;208;0;0;0;0;24;192;0;24;192;0;31.12.2026;2;",
                "STANURLOP;p02;;;;;;F;2;16;0;0;0;0;2;16;0;2;16;0;;;",
                "STANURLOP;p03;;;Razem Podstawowy;;;;39;260;30;3;12;0;37;244;30;40;256;30;;;",
                "STANURLOP;p03;;;Razem Free;;;;2;16;0;0;0;0;2;16;0;2;16;0;;;",
                "STANURLOP;p03;;;Ogółem;;;;41;276;30;3;12;0;39;260;30;42;272;30;;;",
            }, lines.Where(line => line.StartsWith("STANURLOP;p0")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void StanurlopForTheZupFirmShowsTheWorkplaceInTheDepartmentColumn()
        {
            // A separate user for a ZUP-coded firm, for which the report fills the department
            // column differently.
            EdenHost.LogInNewUser("edenraph16z", "Halina Kadrowa", "Rap#2026ortW3z", "Urząd Urlopowy", "Krosno", "ZUP", 1);
            EdenHost.Execute("INSERT INTO ka_kcslow (kuide, limit_wspol) VALUES ('H3ZW', '1')");
            var place = EdenHost.Scalar("INSERT INTO ka_miejsce_prac (prdz2) VALUES ('W7') RETURNING id");
            var kot = Contract("W16-0601", "Kot", "Ida");
            // The department is set to ADM, yet the expected row shows the workplace W7 in that
            // column and ADM nowhere.
            EdenHost.Execute("UPDATE ka_umowy SET dzial = 'ADM', id_ka_miejsce_prac = :place WHERE id = :kot", "place", place, "kot", kot);
            EdenHost.Execute("INSERT INTO ka_urlopy (id_ka_umowy, kuide, rodzaj, rok_w, mc_w, dni_robocz, godz_robocz, min_robocz) VALUES (:kot, 'H3ZW', 'N', 2026, 1, 20, 160, 0)", "kot", kot);

            var (printer, lines) = Run("STANURLOP", new Dictionary<string, object>
            {
                { "WarSelekt", "nr_prac LIKE 'W16-06%'" }, { "sort", "E" }, { "dod_opis", false }, { "rokKala", 2026 }, { "mcKala", 12 },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The field after the name is empty as no ka_angaze row gives an etat; with nothing
            // used or overdue, the 20;160;0 granted passes unchanged into the sum.
            Assert.Contains("STANURLOP;p01;1;W16-0601;Kot Ida;;W7;P;20;160;0;0;0;0;20;160;0;20;160;0;;;", lines);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void WykorzurlTakesTheUsedLeaveFromTheOverdueFirstAndSubtotalsTheFreeGroup()
        {
            LogIn();
            EdenHost.Execute("INSERT INTO ka_kcslow (kuide, limit_wspol) VALUES ('W16UW', '1'), ('W16UD', '2')");
            var mak = Contract("W16-0801", "Mak", "Ala");
            var lis = Contract("W16-0802", "Lis", "Jan");
            EdenHost.Execute("UPDATE ka_umowy SET dzial = 'PROD' WHERE id IN (:mak, :lis)", "mak", mak, "lis", lis);
            // W16-0801 has overdue, used and granted records; W16-0802 has overdue and used leave
            // in group 1, and a group 2 use in month 4.
            EdenHost.Execute(
                "INSERT INTO ka_urlopy (id_ka_umowy, kuide, rodzaj, rok_w, mc_w, dni_robocz, godz_robocz, min_robocz) VALUES " +
                "(:mak, 'W16UW', 'Z', 2026, 1, 4, 32, 0), (:mak, 'W16UW', 'W', 2026, 3, 6, 48, 0), (:mak, 'W16UW', 'N', 2026, 1, 26, 208, 0), " +
                "(:lis, 'W16UW', 'Z', 2026, 1, 5, 40, 0), (:lis, 'W16UW', 'W', 2026, 2, 2, 16, 30), (:lis, 'W16UD', 'W', 2026, 4, 1, 8, 0)",
                "mak", mak, "lis", lis);

            // Only months up to June 2026 are counted; this report prints the used leave split by
            // source, not the granted.
            var (printer, lines) = Run("WYKORZURL", new Dictionary<string, object>
            {
                { "WarSelekt", "nr_prac LIKE 'W16-08%'" }, { "sort", "E" }, { "rokKala", 2026 }, { "mcKala", 6 },
            });

            // Trace: W16-0801 used 6;48;0 against 4;32;0 overdue, so 4;32;0 comes from the overdue
            // and 2;16;0 from the current year. W16-0802 used 2;16;30, less than its 5;40;0
            // overdue, so all of it is overdue. Its W16UD use has no overdue in its group and
            // counts as current, 1;8;0. Razem Podstawowy: 6;48;30 overdue, 2;16;0 current, 8;64;30
            // in all.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Used beyond the overdue: all the overdue, the rest from the current year's; used within it: all from the overdue.
            Assert.Equal(new[]
            {
                "WYKORZURL;p01;1;W16-0801;Mak Ala;;PROD;P;4;32;0;2;16;0;6;48;0;",
                "WYKORZURL;p01;2;W16-0802;Lis Jan;;PROD;P;2;16;30;0;0;0;2;16;30;",
                "WYKORZURL;p02;;;;;;F;0;0;0;1;8;0;1;8;0;",
                "WYKORZURL;p03;;;Razem Podstawowy;;;;6;48;30;2;16;0;8;64;30;",
                "WYKORZURL;p03;;;Razem Free;;;;0;0;0;1;8;0;1;8;0;",
                "WYKORZURL;p03;;;Ogółem;;;;6;48;30;3;24;0;9;72;30;",
            }, lines.Where(line => line.StartsWith("WYKORZURL;p0")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void ZawieszeniListsTheSuspensionsInForceOnTheDayByEmployeeNumber()
        {
            LogIn();
            // kuop2 is printed after the code as code - description in the suspension column.
            EdenHost.Execute("INSERT INTO ka_kcslow (kuide, kuop2) VALUES ('H3BZ', 'urlop bezpłatny'), ('H3WJ', 'służba wojskowa')");
            var gil = Contract("W16-0702", "Gil", "Ada");
            var kos = Contract("W16-0701", "Kos", "Piotr");
            EdenHost.Execute("UPDATE ka_umowy SET dzial = 'ADM' WHERE id IN (:gil, :kos)", "gil", gil, "kos", kos);
            // W16-0701's first suspension ends before the chosen day and its second starts on that
            // day, so only the second is printed; both of W16-0702's cover the day.
            EdenHost.Execute(
                "INSERT INTO ka_zawieszenia (id_ka_umowy, kuide, d_od, d_do) VALUES (:gil, 'H3BZ', DATE '2026-05-01', DATE '2026-05-31'), " +
                "(:gil, 'H3WJ', DATE '2026-05-10', DATE '2026-08-31'), (:kos, 'H3BZ', DATE '2026-04-01', DATE '2026-04-30'), (:kos, 'H3WJ', DATE '2026-05-15', DATE '2026-05-20')",
                "gil", gil, "kos", kos);

            // datastan is passed as a string, not a DateTime; sort E puts W16-0701 first.
            var (printer, lines) = Run("ZAWIESZENI", new Dictionary<string, object>
            {
                { "WarSelekt", "per.nr_prac LIKE 'W16-07%'" }, { "sort", "E" }, { "datastan", "2026-05-15" },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Only the suspensions covering 15 May; an employee's next one goes on a continuation row, each employee closed by a line.
            Assert.Equal(new[]
            {
                "ZAWIESZENI;p01;1;W16-0701;Kos Piotr;ADM;H3WJ - służba wojskowa;2026-05-15 00:00:00;2026-05-20 00:00:00;",
                "ZAWIESZENI;p03;;;;;;;;",
                "ZAWIESZENI;p01;2;W16-0702;Gil Ada;ADM;H3BZ - urlop bezpłatny;2026-05-01 00:00:00;2026-05-31 00:00:00;",
                "ZAWIESZENI;p02;;;;;H3WJ - służba wojskowa;2026-05-10 00:00:00;2026-08-31 00:00:00;",
                "ZAWIESZENI;p03;;;;;;;;",
            }, lines.Where(line => line.StartsWith("ZAWIESZENI;p0")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void BrygadpowDrawsTheBrigadeLeaderAppointmentTwiceOnThePageForEachActiveContract()
        {
            LogIn();
            // The post's name is printed under the employee's name in the appointment letter.
            var post = EdenHost.Scalar("INSERT INTO ka_stanowiska (nazwa) VALUES ('Brygadzista') RETURNING id");
            // Branch and point are printed together as Oddz./ and P-kt: on one line.
            var place = EdenHost.Scalar("INSERT INTO ka_miejsce_prac (prdz2, oddzial, punkt) VALUES ('B1', 'Krosno', 'Hala 2') RETURNING id");
            var wilk = Contract("W16-0201", "Wilk", "Ida");
            var left = Contract("W16-0202", "Kruk", "Adam");
            // Two statements in one call: W16-0201 gets the workplace, and W16-0202 gets an end
            // date that the aktywne option leaves out.
            EdenHost.Execute("UPDATE ka_umowy SET id_ka_miejsce_prac = :place WHERE id = :wilk; UPDATE ka_umowy SET d_end = DATE '2026-01-31' WHERE id = :left",
                "place", place, "wilk", wilk, "left", left);
            // The appointment links the post to W16-0201's contract.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, id_ka_stanowiska) VALUES (:wilk, DATE '2026-03-01', :post)", "wilk", wilk, "post", post);

            // datap dates the letter at the top, data_p is the date printed in its body, and
            // procent_d is the bonus text printed as given.
            var (printer, lines) = Run("BRYGADPOW", new Dictionary<string, object>
            {
                { "WarSelekt", "per.nr_prac LIKE 'W16-020%'" }, { "sort", "E" }, { "aktywne", true }, { "datap", new DateTime(2026, 4, 2) },
                { "data_p", new DateTime(2026, 4, 15) }, { "procent_d", "12" },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The letter and its copy below the cut line (155 lower): the post, the branch and point, the date and the bonus.
            foreach (var y in new[] { 0, 150 })
            {
                // Every expected line is checked at both offsets of the loop, so the letter and
                // its copy must match line for line.
                Assert.Contains("BRYGADPOW;STR;Krosno, dn. 02.04.2026 r.;Verdana;10;0;0;0;0;200;" + (5 + y) + ";0;1;", lines);
                Assert.Contains("BRYGADPOW;STR;Wilk Ida;Courier New;10;1;0;0;0;103;" + (52 + y) + ";0;", lines);
                Assert.Contains("BRYGADPOW;STR;Brygadzista;Courier New;9;1;0;0;0;103;" + (57 + y) + ";0;", lines);
                Assert.Contains("BRYGADPOW;STR;Oddz./ Krosno, P-kt: Hala 2;Courier New;9;1;0;0;0;103;" + (62 + y) + ";0;", lines);
                Assert.Contains("BRYGADPOW;STR;15.04.2026;Courier New;10;1;0;0;0;29;" + (77 + y) + ";0;", lines);
                Assert.Contains("BRYGADPOW;STR;12;Courier New;10;1;0;0;0;90;" + (82 + y) + ";0;", lines);
            }
            // A line of 139 dashes at y 145 separates the letter from its copy.
            Assert.Contains("BRYGADPOW;STR;" + new string('-', 139) + ";Arial;12;2;0;0;0;5;145;0;", lines);
            // The contract that has ended is left out.
            Assert.DoesNotContain(lines, line => line.Contains("Kruk"));
            // Letter and copy share one spooled page.
            Assert.Single(printer.myImage.Spooler);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void BrygadpowWithoutTheActiveOptionWritesOnlyForTheEndedContracts()
        {
            LogIn();
            // W16-0211 stays open and W16-0212 ends in February; with aktywne false, only the
            // ended contract gets a letter.
            Contract("W16-0211", "Sęp", "Olga");
            var ended = Contract("W16-0212", "Czapla", "Igor");
            EdenHost.Execute("UPDATE ka_umowy SET d_end = DATE '2026-02-28' WHERE id = :ended", "ended", ended);

            var (printer, lines) = Run("BRYGADPOW", new Dictionary<string, object>
            {
                { "WarSelekt", "per.nr_prac LIKE 'W16-021%'" }, { "sort", "N" }, { "aktywne", false }, { "datap", new DateTime(2026, 3, 2) },
                { "data_p", new DateTime(2026, 3, 2) }, { "procent_d", "5" },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The name line appears twice, once for the letter and once for its copy.
            Assert.Equal(2, lines.Count(line => line.StartsWith("BRYGADPOW;STR;Czapla Igor;Courier New;10;1;")));
            Assert.DoesNotContain(lines, line => line.Contains("Sęp"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void SkierbadfalckFillsTheMedicalReferralFormWithTheEmployeesAddressPeselAndPost()
        {
            LogIn();
            var post = EdenHost.Scalar("INSERT INTO ka_stanowiska (nazwa) VALUES ('Operator wózka') RETURNING id");
            var nowak = Contract("W16-0301", "Nowak", "Ewa");
            EdenHost.Execute("UPDATE ka_perso SET pesel = '90010112345' WHERE nr_prac = 'W16-0301'");
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, etatc, id_ka_stanowiska) VALUES (:u, DATE '2025-02-01', '1/1', :post)", "u", nowak, "post", post);
            // Post code 38400 and a NULL flat number; the output shows the code as 38-400 and the
            // street line without a flat.
            EdenHost.Execute(
                "INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, kod_pocztowy, poczta, miejscowosc, ulica, nr_domu, nr_lokalu) " +
                "SELECT id, '2', DATE '2024-05-01', '38400', 'Krosno', 'Odrzykoń', 'Polna', '7', NULL FROM ka_perso WHERE nr_prac = 'W16-0301'");
            // Two medical checks are seeded, but the exact list below holds every output line and
            // none of them comes from these rows.
            EdenHost.Execute(
                "INSERT INTO ka_badania (id_ka_perso, rodzaj, d_badania, d_nastepnego) SELECT id, r, d, n FROM ka_perso, " +
                "(VALUES ('okresowe', DATE '2024-06-01', DATE '2026-06-01'), ('wstępne', DATE '2021-01-10', DATE '2023-01-10')) b (r, d, n) WHERE nr_prac = 'W16-0301'");

            // numer and inne are empty and zalacznik is off; the line list below holds nothing for
            // them.
            var (printer, lines) = Run("SKIERBADFALCK", new Dictionary<string, object>
            {
                { "WarSelekt", "nr_prac LIKE 'W16-03%'" }, { "sort", "E" }, { "datap", new DateTime(2026, 5, 4) }, { "numer", "" },
                { "zalacznik", false }, { "opis_stan", "praca na wysokości" }, { "inne", "" },
            });

            // The post code is printed with a hyphen after two digits and two spaces before the
            // post office; the other address fields follow as town, street and house number.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The clinic's form (its picture, when the file is there) filled in: name, post code and town,
            // PESEL, the rest of the newest home address, the post and the conditions described.
            Assert.Equal(new[]
            {
                "SKIERBADFALCK;EMF;0;0;210;297;falck;",
                "SKIERBADFALCK;STR;Nowak Ewa;Verdana;10;0;0;0;0;40;70;0;",
                "SKIERBADFALCK;STR;38-400  Krosno;Verdana;10;0;0;0;0;130;70;0;",
                "SKIERBADFALCK;STR;90010112345;Verdana;10;0;0;0;0;35;75;0;",
                "SKIERBADFALCK;STR;Odrzykoń, Polna 7;Verdana;10;0;0;0;0;130;75;0;",
                "SKIERBADFALCK;STR;Operator wózka;Verdana;10;0;0;0;0;20;89;0;",
                "SKIERBADFALCK;STR;praca na wysokości;Verdana;10;0;0;0;0;110;114;0;",
            }, lines);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Swiadpracy2DrawsTheDuplicateWorkCertificatesHeadingWithoutTheStamp()
        {
            LogIn();
            Contract("W16-0401", "Sowa", "Ola");

            // pieczec false selects the blank stamp; the period ends in month 8 of 2026 and dstart
            // and dend are left empty.
            var (printer, lines) = Run("SWIADPRACY2", new Dictionary<string, object>
            {
                { "WarSelekt", "per.nr_prac LIKE 'W16-04%'" }, { "datap", new DateTime(2026, 8, 31) }, { "pieczec", false }, { "rodzaj_w", "D" },
                { "dstart", "" }, { "dend", "" }, { "rokKala", 2026 }, { "mcKala", 8 },
            });

            // The leave unit is asked first (the firm's setting or G offered, confirmed as offered).
            Assert.Equal(new[] { "Eden: Urlop w dniach (D) czy w godzinach (G)?" }, EdenHost.Dialogs);
            // The blank stamp, the duplicate's title and the letter's date; the certificate's body (its A01) is lost.
            Assert.Equal(new[]
            {
                "SWIADPRACY2;STR;..................................;Verdana;10;0;0;0;0;10;17;0;",
                "SWIADPRACY2;STR;(pieczęć nagłówkowa pracodawcy);Verdana;7;2;0;0;0;10;21;0;",
                "SWIADPRACY2;STR;DUPLIKAT ŚWIADECTWA PRACY;Verdana;14;1;0;0;0;60;35;0;",
                "SWIADPRACY2;STR;Krosno, dn. 31.08.2026 r.;Verdana;9;0;0;0;0;200;5;0;1;",
                "SWIADPRACY2;EMP;55;",
            }, lines);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Raport3DrawsTheFourBrigadeSchedulePlanningHelpPage()
        {
            LogIn();

            // RAPORT3 takes no variables, so null is passed and no selection is made.
            var (printer, lines) = Run("RAPORT3", null);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The title, then the stages, the statistics, the brigade declarations and the two questions asked.
            Assert.Equal("RAPORT3;k01;;Planowanie harmonogramów 4-brygadowych.;", lines[0]);
            // The body is exactly 40 k02 lines under the single k01 title.
            Assert.Equal(40, lines.Count(line => line.StartsWith("RAPORT3;k02;")));
            Assert.Contains("RAPORT3;k02;___W drugim etapie następuje weryfikacja dni pracy ogółem oraz pracy w niedziele;", lines);
            Assert.Contains("RAPORT3;k02;___2. Czy drukować statystykę - odpowiedź Tak uwzględnia podsumowania kontrolne.;", lines);
            Assert.Single(printer.myImage.Spooler);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void OdposmiertWithoutTheStampDrawsTheBlankStampAndTheRequestForTheActiveEmployeeOnly()
        {
            LogIn();
            // The ODPOSMIERT signature group gives KD-OPS, the first part of each request's
            // reference.
            EdenHost.Execute("INSERT INTO ka_sygnat (grupa, sygnat) VALUES ('ODPOSMIERT', 'KD-OPS')");
            // W16-0501 is active through Contract's prac P.
            Contract("W16-0501", "Zięba", "Adam");
            // W16-0502 has prac NULL and no contract at all.
            EdenHost.Execute("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('W16-0502', 'Bąk', 'Ewa', NULL)");

            var (printer, lines) = Run("ODPOSMIERT", new Dictionary<string, object>
            {
                { "WarSelekt", "nr_prac LIKE 'W16-05%'" }, { "sort", "N" }, { "datap", new DateTime(2026, 9, 1) }, { "wysokosc", "sześciomiesięcznego" }, { "pieczec", false },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The letterhead's blank stamp in place of the firm's name and address, the date kept.
            Assert.Equal(new[]
            {
                "ODPOSMIERT;STR;..................................;Verdana;10;0;0;0;0;10;20;0;",
                "ODPOSMIERT;STR;(pieczęć nagłówkowa pracodawcy);Verdana;7;2;0;0;0;11;24;0;",
                "ODPOSMIERT;STR;Krosno, dn. 01.09.2026 r.;Verdana;10;0;0;0;0;200;8;0;1;",
                "ODPOSMIERT;STR;Dział Finansowo-Księgowy;Verdana;14;1;0;0;0;70;30;0;",
            }, lines.Take(4));
            Assert.DoesNotContain(lines, line => line.Contains("Firma Urlopowa"));
            // The reference joins the signature, the employee number and the year 2026 with
            // slashes.
            Assert.Contains("ODPOSMIERT;STR;KD-OPS/W16-0501/2026;Verdana;9;1;0;0;0;5;29;0;", lines);
            // Placed after the measured text before it (xDraw), whose unit differs under Mono: the position is not checked.
            Assert.Contains(lines, line => line.StartsWith("ODPOSMIERT;STR;Zięba Adam;Courier New;10;1;0;0;0;"));
            Assert.Contains(lines, line => line.StartsWith("ODPOSMIERT;STR;sześciomiesięcznego;Courier New;10;1;0;0;0;"));
            // The employee who is no longer active gets no request.
            Assert.DoesNotContain(lines, line => line.Contains("Bąk"));
            // The single request fits on one spooled page.
            Assert.Single(printer.myImage.Spooler);
            printer.MyForm.Dispose();
        }
    }
}
