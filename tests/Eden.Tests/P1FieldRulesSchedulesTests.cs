/*
 * Checks the P1 form's field rules and tool-strip filters against the database, each test
 * inserting rows whose dates, codes or amounts decide the outcome. A panel is opened with
 * P1PanelTests.OpenShipped, or as a child through its parent's tool button. The test then either
 * checks a row with Check, which runs the column's rule step 2 and returns the result with the
 * messages, or begins an edit, runs step 3 (step 7 for a combo) and reads the cells the rule
 * filled before cancelling. P1EmploymentHistorySummaryExcludedPeriodsTests uses Check in the same
 * way. The filter test types into tool-strip items and reads every row that remains.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's field rules (IxbeNia: PANEL_column, run from their column's cv_algor as the grid
    /// runs them when a cell is left, RunAlgorCv 2/3) and tool-strip searches, on the P1 form's panels.
    /// </summary>
    [Collection("Eden")]
    public class P1FieldRulesSchedulesTests
    {
        /// <summary>Runs the column's rule 2 on the row, result preset as the grid does; returns the result and the messages' texts.</summary>
        internal static string Check(MyControlPanel panel, object id, string column)
        {
            EdenPanels.SelectRow(panel, "id", id);
            // Because result starts as true, a rule that only shows a message without setting
            // result reports True. The wrong PESEL comes back that way.
            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            // Cleared first, so only this step's messages are reported.
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(2, column); return true; });
            // Each message keeps only what follows its first line break; with no line break,
            // IndexOf gives -1 and the whole text stays. A passing rule with no message yields
            // "True " with a trailing space.
            return panel.ControlPanelController.Algor.Result + " " + string.Join(" | ", EdenHost.Dialogs.Select(d => d.Substring(d.IndexOf('\n') + 1)));
        }

        [Fact]
        public void TheEmployeesRecordsRefuseAnEndDateBeforeItsStartAndPassEqualDates()
        {
            EdenHost.Connect();
            // woj_od, 2001-05-02, is one day after woj_do, 2001-05-01. The second employee has
            // both dates equal.
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, woj_od, woj_do) VALUES ('IX-1', 'Lis', 'Jan', DATE '2001-05-02', DATE '2001-05-01') RETURNING id");
            var equal = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, woj_od, woj_do) VALUES ('IX-2', 'Lis', 'Ewa', DATE '2001-05-02', DATE '2001-05-02') RETURNING id");
            // Each record below has its later date set before its earlier one, so each panel's
            // rule should refuse it.
            var training = EdenHost.Scalar("INSERT INTO ka_szkolenia_bhp (id_ka_perso, d_szkolenia, d_nastepnego) VALUES (:p, DATE '2026-03-10', DATE '2026-03-09') RETURNING id", "p", perso);
            var exam = EdenHost.Scalar("INSERT INTO ka_badania (id_ka_perso, d_badania, d_nastepnego) VALUES (:p, DATE '2026-03-10', DATE '2025-03-10') RETURNING id", "p", perso);
            var penalty = EdenHost.Scalar("INSERT INTO ka_kary_nagrody (id_ka_perso, d_wpisu, d_zatar) VALUES (:p, DATE '2026-03-10', DATE '2026-01-10') RETURNING id", "p", perso);
            var certificate = EdenHost.Scalar("INSERT INTO ka_ew_swiad (id_ka_perso, d_egzamin, d_waznosci) VALUES (:p, DATE '2026-05-10', DATE '2026-05-09') RETURNING id", "p", perso);
            // Besides an end date of 2026-01-05 before the start of 2026-01-10, the shortened norm
            // starts on 2026-02-01, after that end.
            var disability = EdenHost.Scalar("INSERT INTO ka_niepelnosprawnosc (id_ka_perso, d_od, d_do, d_skr_norma) VALUES (:p, DATE '2026-01-10', DATE '2026-01-05', DATE '2026-02-01') RETURNING id", "p", perso);

            var military = P1PanelTests.OpenShipped("edenixp1", "HR01D1D");
            // The same message comes back whether the start or the end column is checked.
            Assert.Equal("False 'Służba wojskowa do' nie może być wcześniejsza od 'Służba wojskowa od'", Check(military, perso, "woj_od"));
            Assert.Equal("False 'Służba wojskowa do' nie może być wcześniejsza od 'Służba wojskowa od'", Check(military, perso, "woj_do"));
            // Equal dates pass, so only an end strictly earlier than the start is refused.
            Assert.Equal("True ", Check(military, equal, "woj_do"));
            military.MyForm.Dispose();

            var trainings = P1PanelTests.OpenShipped("edenixp1", "HR01D3A");
            Assert.Equal("False 'Data następnego szkolenia' nie może być wcześniejsza niż 'Data szkolenia'", Check(trainings, training, "d_nastepnego"));
            trainings.MyForm.Dispose();
            // Both panels show the exams and give the same message for the same row.
            foreach (var name in new[] { "HR01D3B", "HR026" })
            {
                var exams = P1PanelTests.OpenShipped("edenixp1", name);
                Assert.Equal("False 'Data badania następnego' nie może być wcześniejsza niż 'Data badania'", Check(exams, exam, "d_nastepnego"));
                exams.MyForm.Dispose();
            }
            var penalties = P1PanelTests.OpenShipped("edenixp1", "HR01D4A");
            // As with military service, the penalty's rule refuses the pair from either date
            // column.
            Assert.Equal("False 'Data zatarcia wpisu' nie może być wcześniejsza od 'Data wpisu'", Check(penalties, penalty, "d_wpisu"));
            Assert.Equal("False 'Data zatarcia wpisu' nie może być wcześniejsza od 'Data wpisu'", Check(penalties, penalty, "d_zatar"));
            penalties.MyForm.Dispose();
            var certificates = P1PanelTests.OpenShipped("edenixp1", "HR01D1C");
            // The rule runs from the exam date column, and its message names the validity date.
            Assert.Equal("False 'Data ważności' nie może być wcześniejsza od 'Data egazminu'", Check(certificates, certificate, "d_egzamin"));
            certificates.MyForm.Dispose();
            // Disability: the end before the start, the shortened norm's start after the end.
            var disabilities = P1PanelTests.OpenShipped("edenixp1", "HR01D3C");
            Assert.Equal("False 'Data do' nie może być wcześniejsza od 'Data od'", Check(disabilities, disability, "d_do"));
            Assert.Equal("False Data obowiązywania skróconej normy od nie może być późniejsza od daty do", Check(disabilities, disability, "d_skr_norma"));
            disabilities.MyForm.Dispose();
        }

        [Fact]
        public void Hr04v2bzTakesOnlyTheCalendarCodesOfThePeriodsYearAsTheDaysCodes()
        {
            EdenHost.Connect();
            // Both years' codes are cleared first, so 2026 has exactly 31 and 32, and 2027 has
            // only 33.
            EdenHost.Execute("DELETE FROM ka_harmsla WHERE rok IN (2026, 2027)");
            EdenHost.Execute("INSERT INTO ka_harmsla (rok, kodskl) VALUES (2026, 31), (2026, 32), (2027, 33)");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2026-03-01') RETURNING id");
            // The March 2026 plan gives day 1 code 31, day 2 the 2027-only code 33, and day 3 code
            // 32.
            var plan = EdenHost.Scalar("INSERT INTO ka_harmpla (id_ka_umowy, rok, mc, pdz1, pdz2, pdz3) VALUES (:u, 2026, 3, 31, 33, 32) RETURNING id", "u", umowa);

            var contracts = P1PanelTests.OpenShipped("edenixp1", "HR04V2");
            var period = (MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(contracts, "HR04V2_okr_zatr");
            // The period combo is set to March 2026 before the contract is selected and
            // TBHR04V2HARM opens its days panel.
            period.ComboBox.SelectedValue = "2026-03";
            EdenPanels.SelectRow(contracts, "id", umowa);
            EdenPanels.Click(contracts, "TBHR04V2HARM");
            var days = contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR04V2BZ");
            EdenPanels.SelectRow(days, "id", plan);
            // Beginning to edit loads the year's codes (A06); a day's code passes only when it is among them.
            EdenPanels.WithAnswers(() => { days.ControlPanelController.BeginEdit(); return true; });
            // If the edit did not start, the failure shows the boxes raised along the way.
            Assert.True(days.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("True ", Check(days, plan, "pdz1"));
            // Code 33 exists only for 2027, so day 2 fails, with no message.
            Assert.Equal("False ", Check(days, plan, "pdz2"));
            Assert.Equal("True ", Check(days, plan, "pdz3"));
            days.ControlPanelController.CancelEdit();
            contracts.MyForm.Dispose();
        }

        [Fact]
        public void Hr01ReportsAWrongPeselAndTakesTheBirthDateAndSexFromARightOne()
        {
            EdenHost.Connect();
            var wrong = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, pesel, prac) VALUES ('IX-3', 'Kos', 'Jan', '44051401358', 'P') RETURNING id");
            var right = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, pesel, prac) VALUES ('IX-4', 'Kos', 'Ewa', '02270803624', 'P') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenixp1", "HR01");
            // A wrong PESEL leaves result True and only shows its message, so the rule warns but
            // does not refuse the value.
            Assert.Equal("True Pesel niepoprawny", Check(panel, wrong, "pesel"));

            // A right PESEL of the 2000s: the birth date and the sex (even tenth digit) saved as the cell is left.
            Assert.Equal("True ", Check(panel, right, "pesel"));
            // Step 3 fills d_urodzenia and plec from the number; for this number the test expects
            // 2002-07-08 and K.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); panel.ControlPanelController.RunAlgorCv(3, "pesel"); return true; });
            Assert.Equal(new DateTime(2002, 7, 8), panel.ControlPanelController.GetCellValue("d_urodzenia"));
            Assert.Equal("K", panel.ControlPanelController.GetCellValue("plec"));
            // Cancelling discards the filled birth date and sex.
            panel.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void TheTaxOfficesAndOccupationsShowOnlyTheRowsMatchingTheTextsTypedIntoTheirToolStrips()
        {
            EdenHost.Connect();
            // The two offices differ only in town and address. Among the three occupations, two
            // names contain "księg" and two symbols start with IX24.
            EdenHost.Execute("INSERT INTO ka_urzedy_skarb (kod_us, nazwa1, miejscowosc, adres) VALUES ('1807', 'Urząd Skarbowy', 'Krosno', 'Lwowska 1'), ('1206', 'Urząd Skarbowy', 'Kraków', 'Wrocławska 2')");
            EdenHost.Execute("INSERT INTO ka_kzis (symbol, nazwa) VALUES ('IX2411', 'Księgowy'), ('IX2412', 'Doradca'), ('IX7212', 'Spawacz księgowy')");
            var offices = P1PanelTests.OpenShipped("edenixp1", "KSURZEDYSKARB");
            // The lower-case "krosno" still matches Krosno, leaving only office 1807.
            BankRenmeVexBankRoutinesTests.ToolItem(offices, "KSURZEDYSKARB_find").Text = "krosno";
            // Each remaining row is made current through Position and its kod_us read; the comma
            // join lists every code left by the filter.
            Assert.Equal("1807", string.Join(",", Enumerable.Range(0, offices.ControlPanelController.Count).Select(i => { offices.ControlPanelController.Position = i; return offices.ControlPanelController.GetCellValue("kod_us"); })));
            offices.MyForm.Dispose();

            var occupations = P1PanelTests.OpenShipped("edenixp1", "SLKZIS");
            BankRenmeVexBankRoutinesTests.ToolItem(occupations, "SLKZIS__nazwa").Text = "księg";
            // Both boxes apply together. Spawacz księgowy matches the name but not the symbol, and
            // Doradca matches the symbol but not the name, so only IX2411 is left.
            BankRenmeVexBankRoutinesTests.ToolItem(occupations, "SLKZIS__symbol").Text = "IX24";
            Assert.Equal("IX2411", string.Join(",", Enumerable.Range(0, occupations.ControlPanelController.Count).Select(i => { occupations.ControlPanelController.Position = i; return occupations.ControlPanelController.GetCellValue("symbol"); })));
            occupations.MyForm.Dispose();
        }

        [Fact]
        public void Hr05v2nRefusesANormStartingOutsideTheDisabilityPeriod()
        {
            EdenHost.Connect();
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('IX-5', 'Sęp', 'Ola') RETURNING id");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-01') RETURNING id", "p", perso);
            // Here the norm, on 2026-01-15, starts before the period, which begins on 2026-02-01.
            // In the next row the period starts on 2027-02-01, after its end on 2027-01-31, and
            // the norm starts on 2027-03-01, after that end.
            var early = EdenHost.Scalar("INSERT INTO ka_niepelnosprawnosc (id_ka_perso, d_od, d_do, d_skr_norma) VALUES (:p, DATE '2026-02-01', DATE '2026-12-31', DATE '2026-01-15') RETURNING id", "p", perso);
            var late = EdenHost.Scalar("INSERT INTO ka_niepelnosprawnosc (id_ka_perso, d_od, d_do, d_skr_norma) VALUES (:p, DATE '2027-02-01', DATE '2027-01-31', DATE '2027-03-01') RETURNING id", "p", perso);
            var periods = P1PanelTests.OpenShipped("edenixp1", "HR05V2");
            // The norms panel HR05V2N opens under the contract selected on HR05V2, through
            // TBHR05V2NORMA.
            EdenPanels.SelectRow(periods, "id", umowa);
            EdenPanels.Click(periods, "TBHR05V2NORMA");
            var norms = periods.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR05V2N");
            Assert.Equal("False Data obowiązywania skróconej normy od nie może być wcześniejsza od daty od", Check(norms, early, "d_skr_norma"));
            // The end date's step gives the general range message; the norm's own step gives its
            // specific one.
            Assert.Equal("False Zakres dat nieprawidłowy", Check(norms, late, "d_do"));
            Assert.Equal("False Data obowiązywania skróconej normy od nie może być późniejsza od daty do", Check(norms, late, "d_skr_norma"));
            periods.MyForm.Dispose();
        }

        [Fact]
        public void Hr11podcTakesTheSicknessBaseNetOfTheEmployeesContributions()
        {
            EdenHost.Connect();
            // The monthly base is 1000.00. The non-periodic part is 200.00, with its net of 150.00
            // already entered.
            var row = EdenHost.Scalar("INSERT INTO pl_podstchor (rok, mc, ch_podstmc, ch_nperiod, ch_nperiod_odz) VALUES (2026, 3, 1000.00, 200.00, 150.00) RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenixp1", "HR11PODC");
            EdenPanels.SelectRow(panel, "id", row);
            EdenPanels.WithAnswers(() =>
            {
                panel.ControlPanelController.BeginEdit();
                // Both columns' step 3 run in turn, as if each cell had been left.
                panel.ControlPanelController.RunAlgorCv(3, "ch_podstmc");
                panel.ControlPanelController.RunAlgorCv(3, "ch_nperiod");
                return true;
            });
            // 1000 less 9.76 % + 1.5 % + 2.45 %; the non-periodic part's net amount already entered is kept.
            Assert.Equal(862.90m, Convert.ToDecimal(panel.ControlPanelController.GetCellValue("ch_podstmc_odz")));
            // The three rates make 13.71 %, and 1000.00 less 137.10 is 862.90. The step for
            // ch_nperiod does not recompute the net from 200.00.
            Assert.Equal(150.00m, Convert.ToDecimal(panel.ControlPanelController.GetCellValue("ch_nperiod_odz")));
            panel.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Hr11n5RefusesPlannedLeaveEndingBeforeItStartsAndTakesTheMonthFromItsStart()
        {
            EdenHost.Connect();
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            // The planned leave runs from 2026-07-10 to 2026-07-05, so it ends five days before it
            // starts.
            var leave = EdenHost.Scalar("INSERT INTO ka_urlopy_plan (id_ka_umowy, rok, data_od, data_do) VALUES (:u, 2026, DATE '2026-07-10', DATE '2026-07-05') RETURNING id", "u", umowa);
            var contracts = P1PanelTests.OpenShipped("edenixp1", "HR11T");
            EdenPanels.SelectRow(contracts, "id", umowa);
            EdenPanels.Click(contracts, "TBHR11TURLOPY");
            var panel = contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11N5");
            // The tool strip's year is set to the leave's year, 2026.
            BankRenmeVexBankRoutinesTests.ToolItem(panel, "HR11N5_rok").Text = "2026";
            Assert.Equal("False 'Data do' nie może być wcześniejsza od 'Data od'", Check(panel, leave, "data_do"));
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); panel.ControlPanelController.RunAlgorCv(3, "data_do"); return true; });
            // rok and mc come out as 2026 and 7, matching the leave's start, 2026-07-10.
            Assert.Equal("2026 7", panel.ControlPanelController.GetCellValue("rok") + " " + panel.ControlPanelController.GetCellValue("mc"));
            panel.ControlPanelController.CancelEdit();
            contracts.MyForm.Dispose();
        }

        [Fact]
        public void Hs10wFillsThePositionsEquipmentValidityFromItsKindOnlyWhenEmpty()
        {
            EdenHost.Connect();
            var kind = EdenHost.Scalar("INSERT INTO ka_wyposazenie_rodzaj (rodzaj, dni_waznosci) VALUES ('IX kask', 730) RETURNING id");
            // The kind gives 730 days. One grant leaves its days empty, and the other has 365.
            var empty = EdenHost.Scalar("INSERT INTO ka_wyposazenie_przydzial (id_ka_wyposazenie_rodzaj) VALUES (:k) RETURNING id", "k", kind);
            var given = EdenHost.Scalar("INSERT INTO ka_wyposazenie_przydzial (id_ka_wyposazenie_rodzaj, dni_waznosci) VALUES (:k, 365) RETURNING id", "k", kind);
            var panel = P1PanelTests.OpenShipped("edenixp1", "HS10W");
            // Each call begins an edit on the given row, runs step 3 of the kind column, reads the
            // days and cancels. Every call therefore starts from the stored row.
            Func<object, object> filled = id =>
            {
                EdenPanels.SelectRow(panel, "id", id);
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); panel.ControlPanelController.RunAlgorCv(3, "id_ka_wyposazenie_rodzaj"); return true; });
                var days = panel.ControlPanelController.GetCellValue("dni_waznosci");
                panel.ControlPanelController.CancelEdit();
                return Convert.ToInt32(days);
            };
            Assert.Equal(730, filled(empty));
            // A grant that already has days keeps them; only the empty one takes the kind's 730.
            Assert.Equal(365, filled(given));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Hr01d2aFillsAFamilyMembersEmptyAddressFromTheEmployeesAndChecksThePesel()
        {
            EdenHost.Connect();
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('IX-6', 'Żak', 'Piotr') RETURNING id");
            // There are two kind-2 addresses, the later one from 2024 on street Nowa, and a kind-1
            // address in Warszawa from 2025, newer than both.
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, kod_pocztowy, poczta, miejscowosc, ulica) VALUES " +
                "(:p, '2', DATE '2020-01-01', '38-400', 'Krosno', 'Krosno', 'Stara'), (:p, '2', DATE '2024-01-01', '38-400', 'Krosno', 'Krosno', 'Nowa'), (:p, '1', DATE '2025-01-01', '00-001', 'Warszawa', 'Warszawa', 'Inna')", "p", perso);
            // f_adres is set and only the street, Własna, is given, so the other address fields
            // are empty for the rule to fill.
            var child = EdenHost.Scalar("INSERT INTO ka_rodzina (id_ka_perso, nazwisko, imie, pesel, f_adres, ulica) VALUES (:p, 'Żak', 'Ala', '02270803624', true, 'Własna') RETURNING id", "p", perso);
            var panel = P1PanelTests.OpenShipped("edenixp1", "HR01D2A");
            Assert.Equal("True ", Check(panel, child, "pesel"));
            EdenPanels.WithAnswers(() =>
            {
                panel.ControlPanelController.BeginEdit();
                // The PESEL step fills d_urodz, then the f_adres step fills the empty address
                // fields.
                panel.ControlPanelController.RunAlgorCv(3, "pesel");
                panel.ControlPanelController.RunAlgorCv(3, "f_adres");
                return true;
            });
            // The latest address of kind 2 fills what is empty; the street given stays.
            Assert.Equal("2002-07-08 38-400 Krosno Krosno Własna", string.Join(" ", ((DateTime)panel.ControlPanelController.GetCellValue("d_urodz")).ToString("yyyy-MM-dd"),
                panel.ControlPanelController.GetCellValue("kod_pocztowy"), panel.ControlPanelController.GetCellValue("poczta"), panel.ControlPanelController.GetCellValue("miejs"), panel.ControlPanelController.GetCellValue("ulica")));
            panel.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();

            var document = EdenHost.Scalar("INSERT INTO ka_dokumenty (id_ka_perso, numer, d_wydania, d_waznosci) VALUES (:p, 'IX123', DATE '2026-05-02', DATE '2026-05-01') RETURNING id", "p", perso);
            var documents = P1PanelTests.OpenShipped("edenixp1", "HR01D2B");
            // The issue date, 2026-05-02, is one day after the validity date, 2026-05-01.
            Assert.Equal("False 'Data wydania' nie może być późniejsza niż 'Data ważności' - Popraw", Check(documents, document, "d_wydania"));
            documents.MyForm.Dispose();
        }

        [Fact]
        public void Hr11e1cShowsTheContributionOnlyForALoanKindWithAParameterAndTakesTheMonthFromTheLoansDate()
        {
            EdenHost.Connect();
            // The POZYCZKI dictionary is deleted, items before the dictionary, and rebuilt. It
            // then holds exactly MIESZK with parameter '1' and ZWYKLA with none.
            EdenHost.Execute("DELETE FROM ka_slownik_poz WHERE id_ka_slownik IN (SELECT id FROM ka_slownik WHERE kods = 'POZYCZKI')");
            EdenHost.Execute("DELETE FROM ka_slownik WHERE kods = 'POZYCZKI'");
            var dictionary = EdenHost.Scalar("INSERT INTO ka_slownik (kods) VALUES ('POZYCZKI') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis, parametr) VALUES (:d, 'MIESZK', 'Mieszkaniowa', '1'), (:d, 'ZWYKLA', 'Zwykła', NULL)", "d", dictionary);
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            var loan = EdenHost.Scalar("INSERT INTO ka_pozyczki (id_ka_umowy, rodzaj, d_pozyczki, k_pozyczki) VALUES (:u, 'ZWYKLA', DATE '2026-04-20', 3000) RETURNING id", "u", umowa);
            var contracts = P1PanelTests.OpenShipped("edenixp1", "HR11T");
            EdenPanels.SelectRow(contracts, "id", umowa);
            EdenPanels.Click(contracts, "TBHR11TPOZYCZKI");
            var loans = contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11E1C");
            var kind = (MyToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(loans, "HR11E1C_rodzaj");
            Func<string, bool> hidden = value =>
            {
                kind.ComboBox.SelectedValue = value;
                // After each combo change, step 7 of rodzaj is run directly; GetHideColumn then
                // reports whether k_skladka is hidden.
                EdenPanels.WithAnswers(() => { loans.ControlPanelController.RunAlgorCv(7, "rodzaj"); return true; });
                return loans.GetHideColumn("k_skladka");
            };
            Assert.True(hidden("ZWYKLA"));
            // MIESZK has a parameter, so its contribution column is shown; ZWYKLA has none, so it
            // is hidden.
            Assert.False(hidden("MIESZK"));

            EdenPanels.SelectRow(loans, "id", loan);
            // The loan's date, 2026-04-20, gives rok 2026 and mc 4.
            EdenPanels.WithAnswers(() => { loans.ControlPanelController.BeginEdit(); loans.ControlPanelController.RunAlgorCv(3, "d_pozyczki"); return true; });
            Assert.Equal("2026 4", loans.ControlPanelController.GetCellValue("rok") + " " + loans.ControlPanelController.GetCellValue("mc"));
            loans.ControlPanelController.CancelEdit();
            contracts.MyForm.Dispose();
        }

        [Fact]
        public void Hr20drachConvertsABillIntoTheTripItemsCurrencyAtTheCountrysSettlementRate()
        {
            EdenHost.Connect();
            var eur = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('EUR') RETURNING id");
            var usd = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('USD') RETURNING id");
            // The trip's own 4.3 rate is not the one used. The settlement row for country 7, the
            // item's country, holds 4.0000.
            var trip = EdenHost.Scalar("INSERT INTO delegacje (kurs) VALUES (4.3) RETURNING id");
            EdenHost.Execute("INSERT INTO delegacje_roz (id_delegacje, id_delegacje_kraj, kurs) VALUES (:t, 7, 4.0000)", "t", trip);
            var item = EdenHost.Scalar("INSERT INTO delegacje_poz (id_delegacje, id_delegacje_kraj, id_ks_waluta) VALUES (:t, 7, :e) RETURNING id", "t", trip, "e", eur);
            // The bill is in USD, with 100.00 at 3.6000, while the item it belongs to is in EUR.
            var bill = EdenHost.Scalar("INSERT INTO delegacje_rach (id_delegacje_poz, id_ks_waluta, kwota_w_wal, kurs) VALUES (:i, :u, 100.00, 3.6000) RETURNING id", "i", item, "u", usd);
            var panel = P1PanelTests.OpenShipped("edenixp1", "HR20DRACH");
            EdenPanels.SelectRow(panel, "id", bill);
            EdenPanels.WithAnswers(() =>
            {
                panel.ControlPanelController.BeginEdit();
                // Step 1 of the amount runs before the new 120.00 is set, and step 3 runs after
                // it.
                panel.ControlPanelController.RunAlgorCv(1, "kwota_w_wal");
                panel.ControlPanelController.SetCellValue("kwota_w_wal", 120.00m);
                panel.ControlPanelController.RunAlgorCv(3, "kwota_w_wal");
                return true;
            });
            // 120 USD at 3.60 = 432 PLN, at the country's 4.00 = 108 EUR.
            Assert.Equal(108.00m, Convert.ToDecimal(panel.ControlPanelController.GetCellValue("kwota")));

            // Another currency clears the bill's rate: nothing at a zero rate.
            EdenPanels.WithAnswers(() =>
            {
                panel.ControlPanelController.RunAlgorCv(1, "id_ks_waluta");
                // EUR is the currency of the item the bill belongs to.
                panel.ControlPanelController.SetCellValue("id_ks_waluta", eur);
                panel.ControlPanelController.RunAlgorCv(3, "id_ks_waluta");
                return true;
            });
            // The rate comes back as 0 and the amount as 120, the same as the bill's amount in
            // currency. The 0.## format under the invariant culture drops trailing zeros, so
            // values like 0.0000 and 120.00 compare as 0 and 120.
            Assert.Equal("0 120", Convert.ToDecimal(panel.ControlPanelController.GetCellValue("kurs")).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + " " +
                Convert.ToDecimal(panel.ControlPanelController.GetCellValue("kwota")).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
            panel.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Hr08rcpRefusesADateOutsideTheToolStripsYearAndTakesTheDaysFromARightOne()
        {
            EdenHost.Connect();
            // P1's row in iksys.moduly is replaced with one for calendar year 2026, month 1.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 1)");
            var late = EdenHost.Scalar("INSERT INTO ka_rcp (data) VALUES (DATE '2025-12-30') RETURNING id");
            // This row is stored with rok 2026 but mc 12, although its date is 2026-03-05.
            var right = EdenHost.Scalar("INSERT INTO ka_rcp (data, rok, mc) VALUES (DATE '2026-03-05', 2026, 12) RETURNING id");
            var records = P1PanelTests.OpenShipped("edenixp1", "HR08RCP");
            ((MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(records, "HR08RCPCBROK")).ComboBox.SelectedValue = "2026";
            // 2025-12-30 lies outside the year 2026 chosen in HR08RCPCBROK, and the message names
            // both years.
            Assert.Equal("False Rok zakładki (2026) i rok z daty rcp (2025) jest niezgodny", Check(records, late, "data"));
            // The right date's year, month and day saved as the cell is left (the month entered in an open month corrected).
            Assert.Equal("True ", Check(records, right, "data"));
            EdenPanels.WithAnswers(() => { records.ControlPanelController.BeginEdit(); records.ControlPanelController.RunAlgorCv(3, "data"); return true; });
            // Step 3 replaces the stored month 12 with the date's month 3 and fills in day 5.
            Assert.Equal("2026 3 5", records.ControlPanelController.GetCellValue("rok") + " " + records.ControlPanelController.GetCellValue("mc") + " " + records.ControlPanelController.GetCellValue("dzien"));
            records.ControlPanelController.CancelEdit();
            records.MyForm.Dispose();
        }
    }
}
