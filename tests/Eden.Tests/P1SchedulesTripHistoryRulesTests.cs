/*
 * Checks the field rules and routines of the P1 BZ schedules, trips and employment history against
 * a live database. Each test seeds its rows with SQL through EdenHost, opens a shipped panel or
 * module form, and drives it with selections, toolbar and menu clicks, controller calls and canned
 * dialog answers. It then asserts on cell values, the texts collected in EdenHost.Dialogs and the
 * table contents. The tests share the database and the dialog list, so each clears the dialogs
 * before the step it checks and disposes its form at the end. Month must run before a schedule
 * panel opens, because the period those panels show comes from P1's row in iksys.moduly.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's BZ work schedules: HR05 (the contracts for the period chosen in its combo) and its
    /// contracts' month schedules HR05BZ with the day-code rules HR05BZ_pdz1-31 (IxbeNia), the code
    /// legends (HARMHELP), BHH05 (planned schedules into BZ), the week's work codes HS14 with BHS14P;
    /// the field rules of the trips HR20C and of the employment history HR01D1A.
    /// </summary>
    [Collection("Eden")]
    public class P1SchedulesTripHistoryRulesTests
    {
        /// <summary>
        /// Deletes every P1 row before inserting, so a single P1 row holds the given year and month
        /// whatever earlier tests left behind.
        /// </summary>
        private static void Month(int rok, int mc)
        {
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', :r, :m)", "r", rok, "m", mc);
        }

        [Fact]
        public void Hr05bzTakesOnlyTheChosenYearsCodesAsTheDaysCodesAndKeysANewScheduleByContractAndPeriod()
        {
            EdenHost.Connect();
            // June 2026 is what the contract panel must show as "2026-06" and what goes into a new
            // schedule's key below.
            Month(2026, 6);
            // Clears both years so the three codes inserted next are the only ones; code 43
            // belongs to 2027 and is the one meant to fail.
            EdenHost.Execute("DELETE FROM ka_harmsla WHERE rok IN (2026, 2027)");
            EdenHost.Execute("INSERT INTO ka_harmsla (rok, kodskl) VALUES (2026, 41), (2026, 42), (2027, 43)");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2025-01-01') RETURNING id");
            // Day 1 holds 41 (a 2026 code), day 2 holds 43 (a 2027 code) and day 3 holds 42 (a
            // 2026 code), so with 2026 chosen the expected results are pass, fail, pass.
            var plan = EdenHost.Scalar("INSERT INTO ka_harmbza (id_ka_umowy, rok, mc, pdz1, pdz2, pdz3) VALUES (:u, 2026, 6, 41, 43, 42) RETURNING id", "u", umowa);

            var contracts = P1PanelTests.OpenShipped("edenbzp1", "HR05");
            // The period is the module's calendar month at the start.
            EdenPanels.SelectRow(contracts, "id", umowa);
            Assert.Equal("2026-06", contracts.ControlPanelController.GetCellValue("okr_zatr"));
            EdenPanels.Click(contracts, "TBHR05HARM");
            // Single throws unless exactly one specification child is named HR05BZ, so a missing
            // or duplicated child panel also fails here.
            var days = contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR05BZ");
            // Its code list opens empty until a year is chosen, with no error.
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("ToolStripComba"));

            // Choosing the year loads its codes (A13); a day's code passes only when it is among them.
            var year = (MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(days, "cb_rok");
            // The year has to be chosen before the day checks, since the codes those rules compare
            // against are only loaded once a year is set.
            year.ComboBox.SelectedValue = "2026";
            // Check returns the rule's result and its message joined by a space, so "True " means
            // the rule passed and gave no message.
            Assert.Equal("True ", P1FieldRulesSchedulesTests.Check(days, plan, "pdz1"));
            Assert.Equal("False ", P1FieldRulesSchedulesTests.Check(days, plan, "pdz2"));
            Assert.Equal("True ", P1FieldRulesSchedulesTests.Check(days, plan, "pdz3"));

            // A new schedule is keyed by the contract and the period (A05).
            EdenPanels.WithAnswers(() => { days.ControlPanelController.AddNew(); return true; });
            // The key joins the contract id and the period with a comma; for contract id 17 it
            // would read "17,2026-06".
            Assert.Equal(umowa + ",2026-06", days.ControlPanelController.GetCellValue("klucz"));
            // Cancelling drops the unsaved new schedule, so no HR05BZ row is left for later tests.
            days.ControlPanelController.CancelEdit();
            contracts.MyForm.Dispose();
        }

        [Fact]
        public void TheCodeLegendsDrawThePeriodYearsCodes()
        {
            EdenHost.Connect();
            Month(2026, 6);
            EdenHost.Execute("DELETE FROM ka_harmsla WHERE rok IN (2026, 2027)");
            // Only the two 2026 codes carry names that the legend may draw; 'Nocna' belongs to
            // 2027 and must stay out.
            EdenHost.Execute("INSERT INTO ka_harmsla (rok, kodskl, zmiana, nazskl) VALUES (2026, 41, 1, 'Ranna'), (2026, 42, 2, 'Popołudniowa'), (2027, 43, 3, 'Nocna')");
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2026-06-01')");
            var contracts = P1PanelTests.OpenShipped("edenbzp1", "HR05");
            EdenPanels.Click(contracts, "TBHR05KODY");
            var legend = contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR05PNLR");
            // Reads the text of every item the legend's picture box paints; the asserts below
            // check that list for the period and the code names.
            var texts = legend.ControlPanelController.Algor.PictureBox.PainterParams.Select(p => p.TextLabel).ToList();
            Assert.Contains("2 2026-06", texts);
            Assert.Contains("Ranna", texts);
            Assert.Contains("Popołudniowa", texts);
            Assert.DoesNotContain("Nocna", texts);
            contracts.MyForm.Dispose();
        }

        [Fact]
        public void Bhh05CopiesTheMonthsPlannedSchedulesIntoBzKeepingOrOverwritingTheEarlierOnesAndRefusesAnArchivedMonth()
        {
            EdenHost.Connect();
            Month(2026, 6);
            // Clears June's BZ schedules so the row inserted for kept is the only earlier
            // schedule, the one the overwrite question counts as (1).
            EdenHost.Execute("DELETE FROM ka_harmbza WHERE rok = 2026 AND mc = 6");
            var kept = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            var copied = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            // kept plans 1,2 for June; copied plans 3,4 for June and 5,6 for May. The May row must
            // never reach the June BZ schedules.
            EdenHost.Execute("INSERT INTO ka_harmpla (id_ka_umowy, rok, mc, pdz1, pdz2) VALUES (:a, 2026, 6, 1, 2), (:b, 2026, 6, 3, 4), (:b, 2026, 5, 5, 6)", "a", kept, "b", copied);
            // kept already has a June BZ schedule of 9,9, which survives a No to the overwrite
            // question and is replaced by a Yes.
            EdenHost.Execute("INSERT INTO ka_harmbza (id_ka_umowy, rok, mc, pdz1, pdz2) VALUES (:a, 2026, 6, 9, 9)", "a", kept);
            var form = P1PanelTests.OpenModule("edenbhh5p1");
            // Summarizes both contracts' June BZ rows as letter:pdz1pdz2 ordered by id; kept is
            // inserted first, so its 9,9 row reads "a:99" at the front.
            Func<string> bz = () => (string)EdenHost.Scalar("SELECT string_agg(CASE id_ka_umowy WHEN :a THEN 'a' ELSE 'b' END || ':' || pdz1 || pdz2, ' ' ORDER BY id_ka_umowy) FROM ka_harmbza WHERE rok = 2026 AND mc = 6 AND id_ka_umowy IN (:a, :b)", "a", kept, "b", copied);

            // A working month before the module's is archived: refused, nothing copied.
            form.SaveView(":mcKal", 5);
            // Clears old messages so the assert searches only this run's refusal.
            EdenHost.Dialogs.Clear();
            // The single "OK" answers the refusal message.
            P1PanelTests.ClickMenu(form, "MMP1BHH05", "OK");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("W archiwalnych miesiącach nie można przepisywać kalendarzy planowanych do BZ"));
            // Only kept's earlier row remains: nothing was copied for the archived month.
            Assert.Equal("a:99", bz());
            // Restores June as the working month for the copies that follow.
            form.SaveView(":mcKal", 6);

            // Copy: Yes; overwrite the one made earlier: No.
            EdenHost.Dialogs.Clear();
            // The answers are used in order: Yes to copying, No to overwriting the one earlier
            // schedule, OK to the closing message.
            P1PanelTests.ClickMenu(form, "MMP1BHH05", "Yes", "No", "OK");
            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy nadpisać wcześniej wygenerowane harmonogramy BZ (1) ?") && dialogs.Contains("Przepisanie zakończone"), dialogs);
            // kept keeps 99 because it was not overwritten; copied gets June's planned 3 and 4,
            // and May's 5 and 6 are ignored.
            Assert.Equal("a:99 b:34", bz());

            // Again, overwriting: the planned codes replace the earlier BZ schedule.
            P1PanelTests.ClickMenu(form, "MMP1BHH05", "Yes", "Yes", "OK");
            // With Yes to overwriting, kept's 9,9 is replaced by its planned 1,2, and copied's row
            // is unchanged.
            Assert.Equal("a:12 b:34", bz());
            form.Dispose();
        }
            [Fact]
        public void Hr20cTakesThePersonsPositionAndTheTablesRateAndDropsTheSettlementOnACurrencyChange()
        {
            EdenHost.Connect();
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('BZ-1', 'Wrona', 'Jan') RETURNING id");
            // Two contracts of the same person: the 2020 one is engaged as 'Monter', the 2025 one
            // as 'Brygadzista'. The position expected below is the 2025 contract's.
            var old = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2020-01-01') RETURNING id", "p", perso);
            var now = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2025-01-01') RETURNING id", "p", perso);
            EdenHost.Execute("INSERT INTO ka_stanowiska (nazwa) VALUES ('Monter'), ('Brygadzista')");
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, id_ka_stanowiska, d_angazu) SELECT :u, id, DATE '2020-01-01' FROM ka_stanowiska WHERE nazwa = 'Monter'", "u", old);
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, id_ka_stanowiska, d_angazu) SELECT :u, id, DATE '2025-01-01' FROM ka_stanowiska WHERE nazwa = 'Brygadzista'", "u", now);
            var waluta = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('EUR') RETURNING id");
            // Table 105 gives EUR a rate of 4.2811 on 2026-06-01, the value the trip must take
            // once its table is set to 105.
            EdenHost.Execute("INSERT INTO ks_waluta_kurs (id_ks_waluta, data_kurs, nr_tabeli, kurs) VALUES (:w, DATE '2026-06-01', 105, 4.2811)", "w", waluta);
            // The trip starts on table 104 at 4.2500 and is marked settled, with one settlement
            // row below, so both changes have something to reset.
            var trip = EdenHost.Scalar("INSERT INTO delegacje (id_ks_waluta, data_kurs, nr_tabeli, kurs, rozliczona, kwota_pln) VALUES (:w, DATE '2026-06-01', 104, 4.2500, true, 425.00) RETURNING id", "w", waluta);
            EdenHost.Execute("INSERT INTO delegacje_roz (id_delegacje, kwota) VALUES (:t, 300)", "t", trip);
            var panel = P1PanelTests.OpenShipped("edenhr20bz", "HR20C");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", trip);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                // For each field, routine 1 runs before the new value is set and a later routine
                // after it (3 for the person, 2 for the table), in the order a user's edit would
                // trigger them.
                controller.RunAlgorCv(1, "id_ka_perso");
                controller.SetCellValue("id_ka_perso", perso);
                controller.RunAlgorCv(3, "id_ka_perso");
                controller.RunAlgorCv(1, "nr_tabeli");
                controller.SetCellValue("nr_tabeli", (short)105);
                controller.RunAlgorCv(2, "nr_tabeli");
                return true;
            });
            // Neither the person nor the table change may raise a message.
            Assert.Empty(EdenHost.Dialogs);
            Assert.Equal("Brygadzista", controller.GetCellValue("stanowisko"));
            Assert.Equal(4.2811m, Convert.ToDecimal(controller.GetCellValue("kurs")));
            // Changing only the person and the table keeps the one settlement row.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM delegacje_roz WHERE id_delegacje = :t", "t", trip)));

            // Another currency: the settlement goes, the rate and table are zeroed.
            EdenPanels.WithAnswers(() =>
            {
                controller.SetCellValue("id_ks_waluta", DBNull.Value);
                // Routine 3 on the currency deletes the settlement in the database at once: the
                // count below is taken while the edit is still open.
                controller.RunAlgorCv(3, "id_ks_waluta");
                return true;
            });
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM delegacje_roz WHERE id_delegacje = :t", "t", trip)));
            Assert.Equal(0m, Convert.ToDecimal(controller.GetCellValue("kurs")));
            Assert.Equal(0m, Convert.ToDecimal(controller.GetCellValue("nr_tabeli")));
            Assert.False(Convert.ToBoolean(controller.GetCellValue("rozliczona")));
            // The edit is cancelled so the changed cells are not saved to the trip.
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }
            [Fact]
        public void Hr01d1aRefusesAnEndBeforeTheStartAndGivesThePeriodsYearsMonthsAndDays()
        {
            EdenHost.Connect();
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('BZ-2', 'Sowa', 'Ewa') RETURNING id");
            // wrong ends before it starts, so the rule refuses it from either date field with the
            // same message.
            var wrong = EdenHost.Scalar("INSERT INTO ka_przebieg_pracy (id_ka_perso, nazwa_firmy, d_od, d_do) VALUES (:p, 'Huta', DATE '2004-03-20', DATE '2001-01-15') RETURNING id", "p", perso);
            // right runs from 2001-01-15 to 2004-03-20: three years reach 2004-01-15, two months
            // 2004-03-15, and five days 2004-03-20, giving "3 2 5".
            var right = EdenHost.Scalar("INSERT INTO ka_przebieg_pracy (id_ka_perso, nazwa_firmy, d_od, d_do) VALUES (:p, 'Odlewnia', DATE '2001-01-15', DATE '2004-03-20') RETURNING id", "p", perso);
            var panel = P1PanelTests.OpenShipped("edenhr01bz", "HR01D1A");
            Assert.Equal("False Zakres dat nieprawidłowy", P1FieldRulesSchedulesTests.Check(panel, wrong, "d_do"));
            Assert.Equal("False Zakres dat nieprawidłowy", P1FieldRulesSchedulesTests.Check(panel, wrong, "d_od"));
            Assert.Equal("True ", P1FieldRulesSchedulesTests.Check(panel, right, "d_do"));
            var controller = panel.ControlPanelController;
            // Routine 3 on d_do fills lata, miesiace and dni from the current row's two dates.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.RunAlgorCv(3, "d_do"); return true; });
            Assert.Equal("3 2 5", string.Join(" ", new[] { "lata", "miesiace", "dni" }.Select(c => Convert.ToString(controller.GetCellValue(c)))));
            // Cancelling drops the filled period values unsaved.
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }
            [Fact]
        public void Hs14TakesOnlyTheYearsCodesForTheWeekdaysAndBhs14pCopiesTheYearOnce()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM ka_harmsla WHERE rok IN (2021, 2022)");
            // Both years are cleared in both tables, so the copy into 2022 below starts from an
            // empty year and runs exactly once.
            EdenHost.Execute("DELETE FROM ka_dkalen WHERE rok IN (2021, 2022)");
            EdenHost.Execute("INSERT INTO ka_harmsla (rok, kodskl) VALUES (2021, 51), (2021, 52), (2022, 53)");
            // Weekday 1 holds 51 (a 2021 code), weekday 2 holds 53 (a 2022 code) and weekday 6
            // holds 52 (a 2021 code), so with 2021 chosen only dzien2 fails.
            var week = EdenHost.Scalar("INSERT INTO ka_dkalen (rok, dzien1, dzien2, dzien6) VALUES (2021, 51, 53, 52) RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenhs14p1", "HS14");
            var year = (MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(panel, "HS14_rok");
            year.ComboBox.SelectedValue = "2021";
            // The refresh after choosing the year reloads the panel's rows for 2021 before the
            // field rules are checked.
            EdenPanels.Click(panel, "TBSTDREFRESH");
            Assert.Equal("True ", P1FieldRulesSchedulesTests.Check(panel, week, "dzien1"));
            Assert.Equal("False Brak kodu kalendarza!! - Popraw", P1FieldRulesSchedulesTests.Check(panel, week, "dzien2"));
            Assert.Equal("True ", P1FieldRulesSchedulesTests.Check(panel, week, "dzien6"));

            EdenHost.Dialogs.Clear();
            // Yes confirms copying 2021's week into 2022 and OK closes the done message.
            EdenPanels.Click(panel, "TBHS14BHS14P", "Yes", "OK");
            // The codes are copied as they are, 53 included, although it failed 2021's check.
            Assert.Equal("51 53 52", EdenHost.Scalar("SELECT dzien1 || ' ' || dzien2 || ' ' || dzien6 FROM ka_dkalen WHERE rok = 2022"));
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Przepisanie kodów pracy w tygodniu na nowy rok zostało wykonane"));
            EdenHost.Dialogs.Clear();
            // A second copy finds 2022 already filled and is refused; the count stays at one row.
            EdenPanels.Click(panel, "TBHS14BHS14P", "Yes", "OK");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("nie zostało wykonane - na nowym roku są już zapisy"));
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM ka_dkalen WHERE rok = 2022")));
            panel.MyForm.Dispose();
        }
    }
}
