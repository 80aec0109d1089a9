/*
 * Runs report items of the staff module's panels from start to finish. Each test logs in, seeds
 * rows straight into the database through EdenHost and opens the module tab, or a child panel that
 * a toolbar item opens. It then selects a row, runs the report item and checks the lines the
 * printer spooled, as gathered by S1ReportTests.AllLines. Most tests clear EdenHost.Dialogs just
 * before the run, so messages raised during setup don't break the no-dialog assertion. Each test
 * gives its people their own employee numbers, so lines from rows seeded by other tests in the
 * collection don't match its assertions.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 016's contract reports started by their items on the P1 panels of 142_report_h1_contract_panels.sql.</summary>
    [Collection("Eden")]
    public class H1ReportContractPanelsTests
    {
        /// <summary>
        /// Every test calls this first. The firm name passed here is the letterhead that the HR11U1
        /// prints are expected to show, so changing it means changing those expected lines.
        /// </summary>
        private static void LogIn() => EdenHost.LogInNewUser("edenraph1c", "Halina Kadrowa", "Rap#2026ortH1c", "Firma Umowna", "Krosno", "DEM", 1);

        /// <summary>
        /// Inserts a person with the given number and names, then one employment for that person
        /// with a fixed start. It returns the employment's id, not the person's, exactly as Scalar
        /// gives it, and callers pass it on as a query parameter or row key.
        /// </summary>
        private static object Contract(string number, string surname, string name)
        {
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES (:nr, :n, :i) RETURNING id", "nr", number, "n", surname, "i", name);
            return EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2020-01-01') RETURNING id", "p", perso);
        }

        /// <summary>The detail panel name that the employment's item opens (OpenSpec) under the employment given.</summary>
        private static Eden.Src.Gui.Controls.MyControlPanel Detail(object umowa, string item, string name)
        {
            var employments = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR11", "HR11");
            EdenPanels.SelectRow(employments, "id", umowa);
            // The item opens its detail for the employment under the cursor, so the row has to be
            // selected before the click.
            EdenPanels.Click(employments, item);
            // Single throws when no child panel, or more than one, has that name, so a second copy
            // of the detail left open fails the test here.
            return employments.SpecChildPanel.OfType<Eden.Src.Gui.Controls.MyControlPanel>().Single(p => p.Name == name);
        }

        [Fact]
        public void Bhr11kodkPrintsTheEmploymentsCardWithItsNumberAsABarCodeUnderTheNameAndDepartment()
        {
            LogIn();
            // Gives the staff settings table a row whose photo folder path does not exist on the
            // machine.
            EdenHost.Execute("INSERT INTO ka_skl_kadrowe (d_od, sciezka_folder) VALUES (DATE '2001-01-01', '/nonexistent/zdjecia')");
            // The report reads the one dictionary 'DZIAŁ': those other tests left beside the first are renamed.
            EdenHost.Execute("INSERT INTO ka_slownik (kods) SELECT 'DZIAŁ' WHERE NOT EXISTS (SELECT 1 FROM ka_slownik WHERE kods = 'DZIAŁ')");
            // Keeps the lowest id as the only 'DZIAŁ'. For example, with ids 3 and 8 both 'DZIAŁ',
            // row 8 becomes 'DZIAŁ-8', so the next Scalar reads exactly one id.
            EdenHost.Execute("UPDATE ka_slownik SET kods = 'DZIAŁ-' || id WHERE kods = 'DZIAŁ' AND id > (SELECT min(id) FROM ka_slownik WHERE kods = 'DZIAŁ')");
            var dzial = EdenHost.Scalar("SELECT id FROM ka_slownik WHERE kods = 'DZIAŁ'");
            // The position's description is stored in capitals, while the expected line further
            // down reads it with only the first letters capitalized.
            EdenHost.Execute("INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis) VALUES (:s, 'H1KD', 'MAGAZYN GŁÓWNY')", "s", dzial);
            var umowa = Contract("H1C-601", "Kruk", "Piotr");
            // A second employment that is not selected; the final DoesNotContain proves that only
            // the selected row is printed.
            Contract("H1C-602", "Zięba", "Anna");
            // The timekeeping number set here is what the bar line carries after '$', and the
            // department code points at the dictionary position added above.
            EdenHost.Execute("UPDATE ka_umowy SET nr_rcp = '0042', dzial = 'H1KD' WHERE id = :u", "u", umowa);

            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR11", "HR11");
            EdenPanels.SelectRow(panel, "id", umowa);
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "TBHR11BHR11KODK", false);
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(lines, line => line.StartsWith("BHR11KODK;STR;Piotr;Verdana;9;1;"));
            Assert.Contains(lines, line => line.StartsWith("BHR11KODK;STR;Kruk;Verdana;9;1;"));
            Assert.Contains(lines, line => line.StartsWith("BHR11KODK;STR;Magazyn Główny;Verdana;7;1;"));
            // Only the start of the bar line is pinned; the rest of its fields stay free.
            Assert.Contains(lines, line => line.StartsWith("BHR11KODK;BAR;0039;$0042;"));
            Assert.DoesNotContain(lines, line => line.Contains("Zięba"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Bhr11n4druListsTheContractsAbsencesAndPeriodsOfNonContributoryCodesByDate()
        {
            LogIn();
            // Only the first code is flagged okrns. The second code gives an absence on the same
            // contract that must stay off the list.
            EdenHost.Execute("INSERT INTO ka_kcslow (kuide, kuop2, okrns) VALUES ('C4BZ', 'Urlop bezpłatny', true), ('C4WY', 'Wypoczynkowy', false)");
            var umowa = Contract("H1C-401", "Sowa", "Jan");
            var other = Contract("H1C-402", "Gil", "Adam");
            // The selected contract gets one absence for each code, and the other contract gets an
            // absence with the flagged code. The expected list below has exactly two entries, so
            // both the unflagged absence and the other contract's absence must be missing.
            EdenHost.Execute("INSERT INTO ka_kurch (id_ka_umowy, kuide, d_od, d_do) VALUES (:u, 'C4BZ', DATE '2024-03-01', DATE '2024-03-10'), " +
                "(:u, 'C4WY', DATE '2024-05-01', DATE '2024-05-05'), (:o, 'C4BZ', DATE '2024-01-01', DATE '2024-01-02')", "u", umowa, "o", other);
            // The period in the non-contributory table, which is also the row selected on the
            // detail panel before the run.
            var period = EdenHost.Scalar("INSERT INTO ka_nieskladkowe (id_ka_umowy, kuide, d_od, d_do) VALUES (:u, 'C4BZ', DATE '2023-02-01', DATE '2023-02-28') RETURNING id", "u", umowa);

            var panel = Detail(umowa, "TBHR11NIESKL", "HR11N4");
            EdenPanels.SelectRow(panel, "id", period);
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "TBHR11N4BHR11N4DRU", false);
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The header lines are compared whole, down to the trailing position fields, so any
            // move of the name or number on the page fails here.
            Assert.Contains("BHR11N4DRU;STR;Pracownik Sowa Jan;Verdana;10;1;0;0;0;10;35;0;", lines);
            Assert.Contains("BHR11N4DRU;STR;Numer ewidencyjny H1C-401;Verdana;10;1;0;0;0;10;40;0;", lines);
            // The contract's own periods of the okrns codes only, from both tables, oldest first.
            Assert.Equal(new[]
            {
                "BHR11N4DRU;p01;1;C4BZ - Urlop bezpłatny;2023-02-01 00:00:00;2023-02-28 00:00:00;",
                "BHR11N4DRU;p01;2;C4BZ - Urlop bezpłatny;2024-03-01 00:00:00;2024-03-10 00:00:00;",
            }, lines.Where(line => line.StartsWith("BHR11N4DRU;p01;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Hr11u1PrintsReadTheRowsAgreementUnderTheFirmsLetterheadAndTitle()
        {
            LogIn();
            var umowa = Contract("H1C-501", "Wrona", "Ewa");
            // The agreement that the prints read; its form code is 'P'.
            var agreement = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_umowy, d_umowy, d_od, d_do, formz) VALUES (:u, DATE '2020-01-01', DATE '2020-01-01', DATE '2020-12-31', 'P') RETURNING id", "u", umowa);
            // The engagement, whose monthly pay the print can read as the latest engagement.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, etatc, wynmc) VALUES (:u, DATE '2020-01-01', '1/1', 5200)", "u", umowa);

            var panel = Detail(umowa, "TBHR11UMOWY", "HR11U1");
            EdenPanels.SelectRow(panel, "id", agreement);
            // Each print reads the row's agreement, its latest engagement and the firm (the first asks for the firm's name or stamp);
            // each page holds the letterhead and the title (the body below: H1ContractPrintBodiesTests; HR11U1DRU3 has no row routine).
            // With no stamp asked for, HR11U1DRU2 and HR11U1DRU3 print the firm's name, as the first does when answered N.
            foreach (var (item, head, title) in new[] { ("TBHR11U1HR11U1DRU", "Firma Umowna;Verdana;10;1;0;0;0;10;8;0;", "Umowa o pracę"),
                ("TBHR11U1HR11U1DRU2", "Firma Umowna;Verdana;10;1;0;0;0;10;8;0;", "Umowa o pracę"),
                ("TBHR11U1HR11U1DRU3", "Firma Umowna;Verdana;10;1;0;0;0;10;8;0;", "Umowa o pracę na czas wykonania określonej pracy") })
            {
                EdenHost.Dialogs.Clear();
                // The "N" answers the question about printing the firm's name, so the firm's name
                // is printed rather than the stamp.
                var printer = EdenPanels.RunReportItem(panel, item, false, "N");
                var lines = S1ReportTests.AllLines(printer);
                // Strips the item prefix to get the report name that begins each spooled line,
                // e.g. "TBHR11U1HR11U1DRU2" becomes "HR11U1DRU2".
                var name = item.Substring("TBHR11U1".Length);
                // All holds on an empty list, so prints that ask nothing pass too; any dialog
                // other than the firm-name question fails.
                Assert.True(EdenHost.Dialogs.All(d => d.Contains("Drukować nazwę firmy")), string.Join(" | ", EdenHost.Dialogs));
                Assert.Contains(lines, line => line.StartsWith(name + ";STR;" + head));
                // The title must be drawn at size 13, and the trailing fields are left free.
                Assert.Contains(lines, line => line.StartsWith(name + ";STR;" + title + ";Verdana;13;1;"));
            }
            // The stamp asked for on the panel's parameters: both leave the place for the employer's stamp instead of the firm's name.
            foreach (var name in new[] { "HR11U1DRU2", "HR11U1DRU3" })
            {
                // The stamp is set through the parameter dictionary instead of an answer, and the
                // dialogs of this second run are not checked.
                var stamped = S1ReportTests.AllLines(EdenPanels.RunReportItem(panel, "TBHR11U1" + name, false, new System.Collections.Generic.Dictionary<string, object> { { "pieczec", true } }));
                Assert.Contains(stamped, line => line.StartsWith(name + ";STR;(pieczęć nagłówkowa pracodawcy);"));
                Assert.DoesNotContain(stamped, line => line.StartsWith(name + ";STR;Firma Umowna;"));
            }
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bhs04druListsTheShiftCodesOfTheYearChosenOnTheCalendarsToolStripAndRefreshed()
        {
            LogIn();
            // Clears both years first, so rows from earlier runs cannot add lines to the expected
            // list.
            EdenHost.Execute("DELETE FROM ka_harmsla WHERE rok IN (2021, 2022)");
            // Code 12 is inserted before code 11, and one row belongs to the other year. The exact
            // list below therefore needs the codes in order 11, 12 and nothing from that other
            // year.
            EdenHost.Execute("INSERT INTO ka_harmsla (rok, kodskl, zmiana, start_godz, start_min, praca_godz, praca_min, noc_godz, noc_min, nazskl, status) VALUES " +
                "(2021, 12, 2, 14, 0, 8, 0, 0, 0, 'Popołudnie', 'P'), (2021, 11, 1, 6, 30, 8, 0, 0, 0, 'Rano', 'P'), (2022, 13, 3, 22, 0, 8, 0, 8, 0, 'Noc', 'P')");

            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HS04", "HS04");
            var year = (Eden.Src.Gui.Controls.ToolStrip.MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(panel, "HS04_rok");
            year.ComboBox.SelectedValue = "2021";
            // Picking the year in the combo is not enough; the refresh is what makes the panel,
            // and so the report, use it.
            EdenPanels.Click(panel, "TBSTDREFRESH");
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "TBHS04BHS04DRU", false);
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(lines, line => line.Contains("Kalendarz zmianowy na rok 2021"));
            Assert.Equal(new[] { "BHS04DRU;p01;11;1;6;30;8;0;0;0;Rano;P;", "BHS04DRU;p01;12;2;14;0;8;0;0;0;Popołudnie;P;" },
                lines.Where(line => line.StartsWith("BHS04DRU;p01;")));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bhs04pCopiesTheChosenYearsShiftCodesToTheNextYearOnceAndRefusesWhereItHasCodes()
        {
            LogIn();
            // Clears the target year as well as the source year, so the first copy runs into an
            // empty year.
            EdenHost.Execute("DELETE FROM ka_harmsla WHERE rok IN (2023, 2024)");
            EdenHost.Execute("INSERT INTO ka_harmsla (rok, kodskl, nazskl) VALUES (2023, 21, 'Rano'), (2023, 22, 'Noc')");

            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HS04", "HS04");
            var year = (Eden.Src.Gui.Controls.ToolStrip.MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(panel, "HS04_rok");
            year.ComboBox.SelectedValue = "2023";
            EdenHost.Dialogs.Clear();
            // The two strings answer the confirmation and the closing message that the item shows.
            EdenPanels.Click(panel, "TBHS04BHS04P", "Yes", "OK");
            // The codes land in the year after the one chosen, aggregated in code order: "21
            // Rano,22 Noc".
            Assert.Equal("21 Rano,22 Noc", EdenHost.Scalar("SELECT string_agg(kodskl || ' ' || nazskl, ',' ORDER BY kodskl) FROM ka_harmsla WHERE rok = 2024"));
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Przepisanie kalendarza zmianowego na nowy rok zostało wykonane"));

            EdenHost.Dialogs.Clear();
            // A second copy into a year that already has codes is refused with a message.
            EdenPanels.Click(panel, "TBHS04BHS04P", "Yes", "OK");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("nie zostało wykonane - na nowym roku są już zapisy"));
            // The count stays at two, so the refused run wrote nothing.
            Assert.Equal(2L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ka_harmsla WHERE rok = 2024")));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bhr20drachListsTheTripItemsBillsWithTheirCurrenciesUnderTheTripsNumberAndPerson()
        {
            LogIn();
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('H1C-701', 'Czajka', 'Ola') RETURNING id");
            // A currency created here; the trip item is in it.
            var eur = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('EUR') RETURNING id");
            var trip = EdenHost.Scalar("INSERT INTO delegacje (rok, numer, id_ka_perso) VALUES (2026, 17, :p) RETURNING id", "p", perso);
            var kind = EdenHost.Scalar("INSERT INTO delegacje_combo (nazwa) VALUES ('Noclegi') RETURNING id");
            // The item's kind supplies the "Rachunek za" name and its currency is the one the
            // bills are shown in.
            var item = EdenHost.Scalar("INSERT INTO delegacje_poz (id_delegacje, id_ks_waluta, id_delegacje_combo) VALUES (:d, :w, :k) RETURNING id", "d", trip, "w", eur, "k", kind);
            // One bill is in the item's currency (100, transferred 100); the other has no currency
            // (43, transferred 10), which the report shows as PLN.
            EdenHost.Execute("INSERT INTO delegacje_rach (id_delegacje_poz, data, numer, opis, id_ks_waluta, kwota_w_wal, kwota) VALUES " +
                "(:i, DATE '2026-04-02', 'R/1', 'Hotel', :w, 100, 100), (:i, DATE '2026-04-03', 'R/2', 'Parking', NULL, 43, 10)", "i", item, "w", eur);

            var trips = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR20C", "HR20C");
            EdenPanels.SelectRow(trips, "id", trip);
            EdenPanels.Click(trips, "TBHR20CPOZYCJE");
            var panel = trips.SpecChildPanel.OfType<Eden.Src.Gui.Controls.MyControlPanel>().Single(p => p.Name == "HR20D");
            EdenPanels.SelectRow(panel, "id", item);
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "TBHR20DBHR20DRACH", false);
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("BHR20DRACH;n01;Numer delegacji:2026/17;;", lines);
            Assert.Contains("BHR20DRACH;n03;Delegowany:Czajka Ola;;", lines);
            Assert.Contains("BHR20DRACH;n03;Rachunek za:Noclegi;;", lines);
            // Each bill in its own currency and in the item's (a bill without a currency is in PLN), then one total line a currency.
            Assert.Equal(new[] { "BHR20DRACH;p02;02.04.2026;R/1;Hotel;100.00;EUR;100.00;EUR;", "BHR20DRACH;p02;03.04.2026;R/2;Parking;43.00;PLN;10.00;EUR;" },
                lines.Where(line => line.StartsWith("BHR20DRACH;p02;")));
            // Two total lines, one for EUR and one for PLN. Each bill's receipt currency differs,
            // so neither total merges with the other.
            Assert.Equal(2, lines.Count(line => line.StartsWith("BHR20DRACH;p03;")));
            trips.MyForm.Dispose();
        }

        /// <summary>BHR20DRACH's total line a receipt currency adds that currency's bills: amount and currency, then the transfer amount and its currency.</summary>
        [Fact]
        public void Bhr20drachTotalsTheBillsOfOneCurrencyUnderTheirColumns()
        {
            LogIn();
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('H1C-702', 'Sroka', 'Iza') RETURNING id");
            var eur = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('EUR') RETURNING id");
            var trip = EdenHost.Scalar("INSERT INTO delegacje (rok, numer, id_ka_perso) VALUES (2026, 18, :p) RETURNING id", "p", perso);
            // The item is in EUR and has no kind; both bills below are in EUR as well.
            var item = EdenHost.Scalar("INSERT INTO delegacje_poz (id_delegacje, id_ks_waluta) VALUES (:d, :w) RETURNING id", "d", trip, "w", eur);
            EdenHost.Execute("INSERT INTO delegacje_rach (id_delegacje_poz, data, numer, opis, id_ks_waluta, kwota_w_wal, kwota) VALUES " +
                "(:i, DATE '2026-04-02', 'R/1', 'Hotel', :w, 100, 90), (:i, DATE '2026-04-03', 'R/2', 'Taxi', :w, 20, 15)", "i", item, "w", eur);

            var trips = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR20C", "HR20C");
            EdenPanels.SelectRow(trips, "id", trip);
            EdenPanels.Click(trips, "TBHR20CPOZYCJE");
            var panel = trips.SpecChildPanel.OfType<Eden.Src.Gui.Controls.MyControlPanel>().Single(p => p.Name == "HR20D");
            EdenPanels.SelectRow(panel, "id", item);
            var lines = S1ReportTests.AllLines(EdenPanels.RunReportItem(panel, "TBHR20DBHR20DRACH", false));

            // One total line only, since both bills share a currency: the amounts 100 + 20 = 120
            // and the transferred 90 + 15 = 105.
            Assert.Equal(new[] { "BHR20DRACH;p03;;;Razem;120.00;EUR;105.00;EUR;" }, lines.Where(line => line.StartsWith("BHR20DRACH;p03;")));
            trips.MyForm.Dispose();
        }

        [Fact]
        public void Bhf06druPrintsTheCurrentSickNoteAbsenceWhenNoRowsAreChosen()
        {
            LogIn();
            EdenHost.Execute("INSERT INTO ka_kcslow (kuide, kuop2) VALUES ('C6CH', 'Choroba')");
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('H1C-801', 'Dudek', 'Jan') RETURNING id");
            // The sick note selected before the run.
            var note = EdenHost.Scalar("INSERT INTO ka_kurch_temp (id_ka_perso, kuide, d_od, d_do, nr_zwol) VALUES (:p, 'C6CH', DATE '2026-02-02', DATE '2026-02-06', 'ZLA/801') RETURNING id", "p", perso);
            // A second note for the same person that is not selected. The Single below fails if it
            // is printed too.
            EdenHost.Execute("INSERT INTO ka_kurch_temp (id_ka_perso, kuide, d_od, d_do, nr_zwol) VALUES (:p, 'C6CH', DATE '2026-03-02', DATE '2026-03-03', 'ZLA/802')", "p", perso);

            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HF06", "HF06");
            EdenPanels.SelectRow(panel, "id", note);
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "TBHF06BHF06DRU", false);
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(lines, line => line.StartsWith("BHF06DRU;STR;Nieobecności E-ZLA;"));
            var row = Assert.Single(lines.Where(line => line.StartsWith("BHF06DRU;p03;")));
            // Pins the start and end of the row and leaves the date fields between them free.
            Assert.StartsWith("BHF06DRU;p03;1;H1C-801;Dudek;Jan;C6CH Choroba;", row);
            Assert.EndsWith(";ZLA/801;", row);
            panel.MyForm.Dispose();
        }
    }
}
