/*
 * Runs the ZYRANCI, ODINNA and URLOPYUW reports from the P1 report panel and checks the lines
 * written to the first spooler page. Each test logs in a new user, seeds tables with raw SQL
 * through EdenHost, and runs the report item with a parameter dictionary. It then asserts that no
 * dialog appeared, compares the page's lines and disposes the report form. Rows stay in the
 * database between tests in the "Eden" collection, so the namesake test deletes its loans in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 016's HR reports, started by their items on the P1 module form's report panel.</summary>
    [Collection("Eden")]
    public class H1ReportTests
    {
        /// <summary>
        /// The town passed here, Rzeszów, is the one the ODINNA test expects at the head of its
        /// date line.
        /// </summary>
        private static void LogIn() => EdenHost.LogInNewUser("edenraph1", "Halina Kadrowa", "Rap#2026ortH1", "Firma Kadrowa", "Rzeszów", "DEM", 1);

        /// <summary>
        /// Sets only the number, surname and first name, and returns the new id as a long so it can
        /// be used as a borrower or guarantor.
        /// </summary>
        private static long Employee(string number, string surname, string name)
        {
            return Convert.ToInt64(EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES (:nr, :nazwisko, :imie) RETURNING id",
                "nr", number, "nazwisko", surname, "imie", name));
        }

        /// <summary>
        /// Creates a contract for the borrower, then a loan of `debt` with one or two guarantors,
        /// then one `ka_pozyczki_spec` row of `paid`. A null `guarantor2` is boxed to null and sent
        /// as DBNull. With debt 800 and paid 800 the loan counts as paid off.
        /// </summary>
        private static long Loan(long borrower, long guarantor1, long? guarantor2, decimal debt, decimal paid)
        {
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (:perso) RETURNING id", "perso", borrower);
            var loan = Convert.ToInt64(EdenHost.Scalar(
                "INSERT INTO ka_pozyczki (id_ka_umowy, rodzaj, k_zadluzenia, zyr1, zyr2) VALUES (:umowa, 'ZFŚS', :dlug, :zyr1, :zyr2) RETURNING id",
                "umowa", contract, "dlug", debt, "zyr1", guarantor1, "zyr2", (object)guarantor2 ?? DBNull.Value));
            EdenHost.Execute("INSERT INTO ka_pozyczki_spec (id_ka_pozyczki, kwota) VALUES (:poz, :kwota)", "poz", loan, "kwota", paid);
            return loan;
        }

        /// <summary>The P1 module form's shipped report panel (the tab of its menu item MMP1RAP), whose items TBMMP1RAP + report start the HR reports.</summary>
        internal static Eden.Src.Gui.Controls.MyControlPanel ReportPanel()
        {
            // Dialogs are cleared after the tab opens, so each test's dialog count starts at zero
            // from here.
            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1RAP", "MMP1RAPKADRY");
            EdenHost.Dialogs.Clear();
            return panel;
        }

        [Fact]
        public void ZyranciListsEachGuarantorOnceAboveTheBorrowersOfUnpaidLoans()
        {
            LogIn();
            var adam = Employee("H1-0002", "Zięba", "Adam");
            // Ewa gets H1-0001 although she is inserted after Adam, so ordering by number differs
            // from insertion order.
            var ewa = Employee("H1-0001", "Bąk", "Ewa");
            var jan = Employee("H1-0003", "Lis", "Jan");
            var ola = Employee("H1-0004", "Sowa", "Ola");
            // Jan's loan has two guarantors, Adam and Ewa. Ola's loan adds a second borrower under
            // Adam.
            Loan(jan, adam, ewa, 1000, 400);
            Loan(ola, adam, null, 500, 100);
            Loan(ewa, jan, null, 800, 800); // paid off: no guarantor listed for it

            // With sort "E" the guarantors come out by number: Ewa (H1-0001) before Adam
            // (H1-0002).
            var printer = EdenPanels.RunReportItem(ReportPanel(), "TBMMP1RAPZYRANCI", false, new Dictionary<string, object> { { "sort", "E" } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            Assert.Contains("ZYRANCI;STR;Żyranci pożyczek;Verdana;11;1;0;0;0;85.5;20;0;", page);
            // A p01 line opens a guarantor with its ordinal and number. The following p02 line
            // adds Ola under Adam and leaves the guarantor columns blank.
            Assert.Equal(new[]
            {
                "ZYRANCI;p01;1;H1-0001;Bąk Ewa;H1-0003;Lis Jan;",
                "ZYRANCI;p01;2;H1-0002;Zięba Adam;H1-0003;Lis Jan;",
                "ZYRANCI;p02;;;;H1-0004;Sowa Ola;",
            }, page.Where(line => line.StartsWith("ZYRANCI;p0")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void ZyranciByNameHeadsEachOfTwoNamesakeGuarantorsAboveOnlyTheirOwnBorrowers()
        {
            LogIn();
            // Adam and Piotr share a surname, and Piotr guarantees two loans, so the report must
            // not merge the two Nowaks into one heading.
            var adam = Employee("H1-0011", "Nowak", "Adam");
            var piotr = Employee("H1-0012", "Nowak", "Piotr");
            var jan = Employee("H1-0013", "Lis", "Jan");
            var ola = Employee("H1-0014", "Sowa", "Ola");
            var ewa = Employee("H1-0015", "Kos", "Ewa");
            // The finally block deletes the loans even when an assertion fails.
            try
            {
                Loan(jan, piotr, null, 1000, 100);
                Loan(ola, adam, null, 1000, 100);
                Loan(ewa, piotr, null, 1000, 100);

                // Sort "N" orders by name, and the condition on `per2.nr_prac` keeps out
                // guarantors seeded by other tests.
                var printer = EdenPanels.RunReportItem(ReportPanel(), "TBMMP1RAPZYRANCI", false,
                    new Dictionary<string, object> { { "sort", "N" }, { "WarSelekt", "per2.nr_prac LIKE 'H1-001%'" } });

                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // Ewa's p02 line follows Piotr's heading, not Adam's: the namesakes stay apart.
                Assert.Equal(new[]
                {
                    "ZYRANCI;p01;1;H1-0011;Nowak Adam;H1-0014;Sowa Ola;",
                    "ZYRANCI;p01;2;H1-0012;Nowak Piotr;H1-0013;Lis Jan;",
                    "ZYRANCI;p02;;;;H1-0015;Kos Ewa;",
                }, printer.myImage.Spooler[1].Where(line => line.StartsWith("ZYRANCI;p0")));
                printer.MyForm.Dispose();
            }
            finally
            {
                // The other ZYRANCI case lists every guarantor: these loans must not stay behind.
                EdenHost.Execute("DELETE FROM ka_pozyczki_spec WHERE id_ka_pozyczki IN (SELECT p.id FROM ka_pozyczki p JOIN ka_umowy u ON u.id = p.id_ka_umowy WHERE u.id_ka_perso = ANY(:b)); " +
                    "DELETE FROM ka_pozyczki WHERE id_ka_umowy IN (SELECT id FROM ka_umowy WHERE id_ka_perso = ANY(:b)); DELETE FROM ka_umowy WHERE id_ka_perso = ANY(:b)",
                    "b", new[] { jan, ola, ewa });
            }
        }

        [Fact]
        public void OdinnaDrawsTheSeverancePaymentRequestForTheEmployeeWithTheCaseReference()
        {
            LogIn();
            // 'KD-ODP' becomes the prefix of the reference checked below, KD-ODP/H1-0100/2026. It
            // is followed by the employee number and the year of `datap`.
            EdenHost.Execute("INSERT INTO ka_sygnat (grupa, sygnat) VALUES ('ODINNA', 'KD-ODP')");
            // Both numbers match the H1-01% condition, so Gil is kept out only by the NULL `prac`.
            EdenHost.Execute("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('H1-0100', 'Kos', 'Piotr', 'P'), ('H1-0102', 'Gil', 'Ada', NULL)");

            // One employee: a second one starts a new page (in the report window, with its status strip).
            var printer = EdenPanels.RunReportItem(ReportPanel(), "TBMMP1RAPODINNA", false, new Dictionary<string, object>
            {
                { "WarSelekt", "nr_prac LIKE 'H1-01%'" }, { "sort", "E" }, { "datap", new DateTime(2026, 11, 30) }, { "wysokosc", "trzymiesięcznego" }, { "pieczec", true },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            // The date line joins the login's town with `datap` in dd.MM.yyyy form.
            Assert.Contains("ODINNA;STR;Rzeszów, dn. 30.11.2026 r.;Verdana;10;0;0;0;0;200;8;0;1;", page);
            Assert.Contains("ODINNA;STR;Dział Finansowo-Księgowy;Verdana;14;1;0;0;0;70;30;0;", page);
            Assert.Contains("ODINNA;STR;KD-ODP/H1-0100/2026;Verdana;9;1;0;0;0;5;29;0;", page);
            Assert.Contains("ODINNA;STR;Kos Piotr;Courier New;10;1;0;0;0;110.6;59;0;", page);
            // The `wysokosc` parameter is printed as given.
            Assert.Contains("ODINNA;STR;trzymiesięcznego;Courier New;10;1;0;0;0;32.28333;64;0;", page);
            Assert.DoesNotContain(page, line => line.Contains("Gil"));
            // A single spooler page shows that no second employee was drawn.
            Assert.Single(printer.myImage.Spooler);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void UrlopyuwListsTheYearsLeaveWithRemarksByEmployeeNumber()
        {
            LogIn();
            // Each contract carries a start date and a department, and both are printed on the
            // leave lines.
            var ala = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, dzial) VALUES (:perso, DATE '2019-04-01', 'PROD') RETURNING id",
                "perso", Employee("H1-0202", "Mak", "Ala")));
            var olek = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, dzial) VALUES (:perso, DATE '2021-09-15', 'ADM') RETURNING id",
                "perso", Employee("H1-0201", "Ryś", "Olek")));
            // Of the four records, only the two from 2026 that have a remark should be listed.
            // Olek's July record has no remark, and Ala's record is from 2025.
            EdenHost.Execute(
                "INSERT INTO ka_urlopy (id_ka_umowy, kuide, rodzaj, uwagi, rok_w, mc_w) VALUES " +
                "(:ala, 'UW', 'wypoczynkowy', 'na żądanie', 2026, 3), (:olek, 'UW', 'wypoczynkowy', 'przeniesiony z 2025', 2026, 1), " +
                "(:olek, 'UW', 'wypoczynkowy', NULL, 2026, 7), (:ala, 'UW', 'wypoczynkowy', 'stary', 2025, 8)",
                "ala", ala, "olek", olek);

            // `rokKalc` sets both the year in the title and the year of the records that are kept.
            var printer = EdenPanels.RunReportItem(ReportPanel(), "TBMMP1RAPURLOPYUW", false, new Dictionary<string, object>
            {
                { "WarSelekt", "nr_prac LIKE 'H1-02%'" }, { "sort", "E" }, { "rokKalc", 2026 },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            Assert.Contains("URLOPYUW;STR;Kartoteka urlopowa - uwagi w roku 2026;Verdana;11;1;0;0;0;60.5;20;0;", page);
            // Only 2026's records with a remark, by employee number; the spool holds the hire date as a value.
            Assert.Equal(new[]
            {
                "URLOPYUW;p01;1;H1-0201;Ryś Olek;2021-09-15 00:00:00;ADM;UW;wypoczynkowy;przeniesiony z 2025;",
                "URLOPYUW;p01;2;H1-0202;Mak Ala;2019-04-01 00:00:00;PROD;UW;wypoczynkowy;na żądanie;",
            }, page.Where(line => line.StartsWith("URLOPYUW;p0")));
            printer.MyForm.Dispose();
        }
    }
}
