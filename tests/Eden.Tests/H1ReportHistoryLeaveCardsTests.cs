/*
 * Runs three report items from the P1 module's HR panels against rows inserted straight into the
 * database, and checks the printed lines. Each test logs in a fresh user and seeds the people,
 * history or leave data. It then opens the module tab, selects the row the report starts from,
 * empties EdenHost.Dialogs, runs the item and reads every spooled line through
 * S1ReportTests.AllLines. An empty dialog list afterwards means the report raised no message, and
 * each test disposes the printer's form at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 016's HrMelvetec reports (employment history, sickness and leave cards), the history by its item on the P1 form's HR01D1A tab; the leave card
    /// on an HR05V2 panel of its own, as the form's HR05V2 tab fails to open (OpenTab sets the splitter of a child panel HR05V2 never has).</summary>
    [Collection("Eden")]
    public class H1ReportHistoryLeaveCardsTests
    {
        /// <summary>
        /// Creates a new user for a firm coded DEM; the ODG test below logs in its own user because
        /// the leave card's heading depends on that firm code.
        /// </summary>
        private static void LogIn() => EdenHost.LogInNewUser("edenraph16w4", "Halina Kadrowa", "Rap#2026ortW4", "Firma Urlopowa", "Krosno", "DEM", 1);

        [Fact]
        public void Bhr01d1adruListsThePersonsEmploymentHistoryAndCarriesTheDaysAndMonthsInTheTotal()
        {
            LogIn();
            // A second person is seeded so the test can show the report keeps to the selected
            // record's id_ka_perso: that person's row must not be printed.
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('W16-4001', 'Bąk', 'Ewa') RETURNING id");
            var other = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('W16-4002', 'Żak', 'Ola') RETURNING id");
            const string row = "INSERT INTO ka_przebieg_pracy (id_ka_perso, nazwa_firmy, miejsc, d_od, d_do, lata, miesiace, dni) VALUES (:p, :f, :m, :od, :do, :l, :mc, :d) RETURNING id";
            // Inserted before the oldest record, so the numbered rows below show the report orders
            // by start date, not by insertion order or id.
            EdenHost.Scalar(row, "p", perso, "f", "Huta Jasło", "m", "Jasło", "od", new DateTime(2014, 1, 1), "do", new DateTime(2015, 3, 10), "l", 1, "mc", 2, "d", 10);
            // The oldest record's id is kept because it is the row selected on the panel, yet all
            // three of the person's records are printed.
            var first = EdenHost.Scalar(row, "p", perso, "f", "Zakład Krosno", "m", "Krosno", "od", new DateTime(2010, 1, 1), "do", new DateTime(2013, 6, 30), "l", 3, "mc", 5, "d", 29);
            EdenHost.Scalar(row, "p", perso, "f", "Sklep Rymanów", "m", "Rymanów", "od", new DateTime(2016, 2, 1), "do", new DateTime(2016, 11, 26), "l", 0, "mc", 9, "d", 26);
            // Belongs to the other person, with a year of its own that must not reach the list or
            // the total.
            EdenHost.Scalar(row, "p", other, "f", "Obca firma", "m", "Sanok", "od", new DateTime(2012, 1, 1), "do", new DateTime(2012, 12, 31), "l", 1, "mc", 0, "d", 0);

            // Opens the P1 module form on its HR01D1A tab and returns that tab's panel for row
            // selection and the report item.
            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR01D1A", "HR01D1A");
            EdenPanels.SelectRow(panel, "id", first);
            // Cleared after the tab opens and the row is selected, so any message counted below
            // comes from the report alone.
            EdenHost.Dialogs.Clear();

            // The item is TBHR01D1ADRU, but the report writes its lines under the name
            // BHR01D1ADRU.
            var printer = EdenPanels.RunReportItem(panel, "TBHR01D1ADRU", false);
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("BHR01D1ADRU;STR;Przebieg historii zatrudnienia;Verdana;11;1;0;0;0;72.5;20;0;", lines);
            Assert.Contains("BHR01D1ADRU;STR;Pracownik Bąk Ewa;Verdana;10;1;0;0;0;10;35;0;", lines);
            // Total traced: days 29+10+26 = 65, i.e. 2 months and 5 days; months 5+2+9+2 = 18,
            // i.e. 1 year and 6 months; years 3+1+0+1 = 5.
            Assert.Contains("BHR01D1ADRU;STR;Numer ewidencyjny W16-4001;Verdana;10;1;0;0;0;10;40;0;", lines);
            // All of the person's history (not only the record picked), oldest first, numbered; the other person's left out.
            // The total carries 65 days into 2 months (30 days each) and 18 months into a year: 5 years 6 months 5 days.
            Assert.Equal(new[]
            {
                "BHR01D1ADRU;p21;Lp.;Nazwa zakładu pracy;Miejscowość;Data;;Lata;Mc;Dni;",
                "BHR01D1ADRU;p22;;;;od;do;;;;",
                "BHR01D1ADRU;p01;1;Zakład Krosno;Krosno;2010-01-01 00:00:00;2013-06-30 00:00:00;3;5;29;",
                "BHR01D1ADRU;p01;2;Huta Jasło;Jasło;2014-01-01 00:00:00;2015-03-10 00:00:00;1;2;10;",
                "BHR01D1ADRU;p01;3;Sklep Rymanów;Rymanów;2016-02-01 00:00:00;2016-11-26 00:00:00;0;9;26;",
                "BHR01D1ADRU;p02;;;;;RAZEM;5;6;5;",
            }, lines.Where(line => line.StartsWith("BHR01D1ADRU;p")));
            // The header, three history rows and the total fit on a single spooled page.
            Assert.Single(printer.myImage.Spooler);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bhr11n1pdruFromTheLeavePanelHeadsTheMonthsLeaveCardAndLeavesOutOtherMonthsLeave()
        {
            LogIn();
            // Defines the absence code W4UW (kutyp U, typ_u W) that the ka_kurch row below refers
            // to.
            EdenHost.Execute("INSERT INTO ka_kcslow (kuide, kutyp, typ_u) VALUES ('W4UW', 'U', 'W')");
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('W16-4101', 'Sowa', 'Jan') RETURNING id");
            // The contract starts on the first of March, and the absence below lies wholly in the
            // month before.
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-03-01') RETURNING id", "p", perso);
            // A five-day leave absence whose dates and booking fields (rok 2026, mc 2) both place
            // it in February.
            EdenHost.Execute("INSERT INTO ka_kurch (id_ka_umowy, id_ka_perso, kuide, d_od, d_do, rodzaj_nieob, rok, mc) VALUES (:u, :p, 'W4UW', DATE '2026-02-09', DATE '2026-02-13', 'U', 2026, 2)",
                "u", umowa, "p", perso);

            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR05V2", "HR05V2");
            // The leave panel's rows are contracts, so the row is picked by the ka_umowy id, not
            // by the person's id.
            EdenPanels.SelectRow(panel, "id", umowa);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "TBHR05V2KARTA", false);
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The title from the panel's period (March 2026), the two heading rows.
            Assert.Contains(lines, line => Regex.IsMatch(line, @"^BHR11N1PDRU;STR;Karta urlopowa;Verdana;11;1;0;0;0;[0-9.]+;20;0;$"));
            // The month name is matched as \w+ so the spelling of the month does not matter; the
            // 10-point size here is what the ODG test's 11-point month line differs from.
            Assert.Contains(lines, line => Regex.IsMatch(line, @"^BHR11N1PDRU;STR;\w+ 2026 r\.;Verdana;10;1;0;0;0;[0-9.]+;25;0;$"));
            // Only the two heading rows are printed; no data row follows them.
            Assert.Equal(new[]
            {
                "BHR11N1PDRU;p01;Rok mc;Podst.;Kwota;Kwota;Nieperiod/12;Nieperiod/12;Godziny;Godziny;Godziny;Godziny;ZUS;",
                "BHR11N1PDRU;p02;;;brutto;bez ZUS;brutto;bez ZUS;do urlopu;nominalne;przepracowane;praca+urlop;proc;",
            }, lines.Where(line => line.StartsWith("BHR11N1PDRU;p")));
            // February's leave is not on March's card: no employee section is drawn.
            Assert.DoesNotContain(lines, line => line.Contains("Sowa"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bhr11n1pdruForTheOdgFirmDrawsItsOwnHeadingInsteadOfTheCommonOne()
        {
            // A separate user for a firm coded ODG, which switches the card to the firm's own
            // heading.
            EdenHost.LogInNewUser("edenraph16o", "Halina Kadrowa", "Rap#2026ortW4o", "Firma Odg", "Krosno", "ODG", 1);
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('W16-4201', 'Gil', 'Adam') RETURNING id");
            // The contract has no absences, so the card holds only its heading.
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-05-01') RETURNING id", "p", perso);

            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR05V2", "HR05V2");
            EdenPanels.SelectRow(panel, "id", umowa);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "TBHR05V2KARTA", false);
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The firm's own heading: the system's name, the title and the month centred, the server's date and time at the right.
            Assert.Contains("BHR11N1PDRU;STR;Zintegrowany System Zarządzania <eden>;Verdana;7;0;207;207;207;85;5;0;", lines);
            Assert.Contains(lines, line => Regex.IsMatch(line, @"^BHR11N1PDRU;STR;Karta urlopowa;Verdana;11;1;0;0;0;[0-9.]+;20;0;$"));
            Assert.Contains(lines, line => Regex.IsMatch(line, @"^BHR11N1PDRU;STR;\w+ 2026 r\.;Verdana;11;1;0;0;0;[0-9.]+;25;0;$"));
            // Date and time come from the server's clock, so only their shape is matched:
            // dd.mm.yyyy r. on one row and hh:mm four units lower at the same x.
            Assert.Contains(lines, line => Regex.IsMatch(line, @"^BHR11N1PDRU;STR;\d\d\.\d\d\.\d{4} r\.;Verdana;10;0;0;0;0;200;5;0;1;$"));
            Assert.Contains(lines, line => Regex.IsMatch(line, @"^BHR11N1PDRU;STR;\d\d:\d\d;Verdana;10;0;0;0;0;200;9;0;1;$"));
            // Not the common heading with the firm's name and pages.
            Assert.DoesNotContain(lines, line => line.Contains("Firma Odg") || line.Contains(";NRS;"));
            // Exactly the two heading rows, as no absence gives the card an employee section.
            Assert.Equal(2, lines.Count(line => line.StartsWith("BHR11N1PDRU;p0")));
            printer.MyForm.Dispose();
        }
    }
}
