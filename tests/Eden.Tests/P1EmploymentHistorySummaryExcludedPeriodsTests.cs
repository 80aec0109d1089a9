/*
 * Drives the HR01D1A employment history, the HR01D1A_S excluded periods opened under one of its
 * entries, and the HR01D3F equipment under an HR11 employment through the shipped panels against
 * the database, checking what their scripts draw, warn of and fill in. Each test first inserts its
 * own rows. It then opens a panel with P1PanelTests.OpenShipped, selects rows by id and runs edits
 * or rule steps inside EdenPanels.WithAnswers. Results are read from cells, EdenHost.Dialogs or
 * the database. The excluded periods' rules are checked through P1FieldRulesSchedulesTests.Check,
 * like the other field rules, and every test deletes its rows in a finally block, children before
 * their parents.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's employment history HR01D1A with its own script (the summary's header and date, the
    /// overlap warnings of a save) and the periods excluded from an entry HR01D1A_S opened under it,
    /// with IxbeNia's date rules HR01D1A_S_d_od/_d_do; the equipment HR01D3F under an employment HR11
    /// with its expiry rules HR01D3F_d_wydania/_d_przyzn (kadry.termin_waznosci_zima).
    /// </summary>
    [Collection("Eden")]
    public class P1EmploymentHistorySummaryExcludedPeriodsTests
    {
        /// <summary>
        /// Joins the text labels of every item the picture box paints, so an assertion can find one
        /// label anywhere in the drawing.
        /// </summary>
        static string Drawn(MyControlPanel panel) => string.Join(" | ", panel.PictureBox.PainterParams.Select(p => p.TextLabel));

        [Fact]
        public void Hr01d1aDrawsItsSummaryAndWarnsOfAPeriodOverlappingAnotherOrAContract()
        {
            EdenHost.Connect();
            // The separate nr_prac keeps this employee's rows apart from other tests' rows;
            // everything inserted below hangs off this id and is deleted by it.
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('NX-HR1', 'Kos', 'Jan') RETURNING id");
            // This entry ends on 2013-01-10, and the next one starts on 2013-01-01, so the two
            // overlap by ten days.
            EdenHost.Execute("INSERT INTO ka_przebieg_pracy (id_ka_perso, nazwa_firmy, d_od, d_do) VALUES (:p, 'Huta', DATE '2010-01-01', DATE '2013-01-10')", "p", person);
            var entry = EdenHost.Scalar("INSERT INTO ka_przebieg_pracy (id_ka_perso, nazwa_firmy, d_od, d_do, staz) VALUES (:p, 'Sklep', DATE '2013-01-01', DATE '2014-06-30', true) RETURNING id", "p", person);
            // The contract's start on 2014-03-01 falls inside the seniority entry, which runs to
            // 2014-06-30, so the second warning names it.
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2014-03-01')", "p", person);
            try
            {
                var history = P1PanelTests.OpenShipped("edenhistp1", "HR01D1A");
                // The header is drawn as the tab opens (A00).
                Assert.Contains("Ogółem zatrudnienie:", Drawn(history));

                EdenPanels.SelectRow(history, "id", entry);
                var controller = history.ControlPanelController;
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
                // Only the place is changed; the dates stay as inserted, so both warnings come
                // from the stored overlaps.
                controller.SetCellValue("miejsc", "Krosno");
                // Cleared just before the save, so the assertions below see only the boxes the
                // save raises.
                EdenHost.Dialogs.Clear();
                PanelAddTests.SetActiveWindow(history.MyForm.Handle);
                history.Grid.Focus();
                // The save is answered with OK up to three times. Reading the new place back from
                // the database shows that the warnings did not stop the write.
                EdenPanels.WithAnswers(() => { controller.Save(history); return true; }, "OK", "OK", "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);

                // A period within another entry's overlaps it; one counted for seniority overlapping the contract is named too.
                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.Contains("Podany zakres dat pokrywa się już z istniejącym", dialogs);
                Assert.Contains("Podany zakres dat pokrywa się z zatrudnieniem w umowach", dialogs);
                Assert.Equal("Krosno", EdenHost.Scalar("SELECT miejsc FROM ka_przebieg_pracy WHERE id = :e", "e", entry));
                // The summary is redrawn after the save (A10), dated today.
                Assert.Contains("Zatrudnienie wyliczone na dzień " + DateTime.Now.ToString("yyyy-MM-dd"), Drawn(history));
                history.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ka_umowy WHERE id_ka_perso = :p; DELETE FROM ka_przebieg_pracy WHERE id_ka_perso = :p; DELETE FROM ka_perso WHERE id = :p", "p", person);
            }
        }

        [Fact]
        public void AnExcludedPeriodMustLieInsideItsEntryAndGetsItsYearsMonthsAndDays()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('NX-HR2', 'Kos', 'Ewa') RETURNING id");
            // The entry runs from 2010-01-01 to 2012-12-31. Of its three excluded periods, one
            // starts before it and ends after it, one ends before it starts, and one lies fully
            // inside it.
            var entry = EdenHost.Scalar("INSERT INTO ka_przebieg_pracy (id_ka_perso, nazwa_firmy, d_od, d_do) VALUES (:p, 'Huta', DATE '2010-01-01', DATE '2012-12-31') RETURNING id", "p", person);
            var outside = EdenHost.Scalar("INSERT INTO ka_przebieg_pracy_wyl (id_ka_przebieg_pracy, d_od, d_do) VALUES (:e, DATE '2009-05-01', DATE '2013-02-01') RETURNING id", "e", entry);
            var reversed = EdenHost.Scalar("INSERT INTO ka_przebieg_pracy_wyl (id_ka_przebieg_pracy, d_od, d_do) VALUES (:e, DATE '2011-03-01', DATE '2011-02-01') RETURNING id", "e", entry);
            var inside = EdenHost.Scalar("INSERT INTO ka_przebieg_pracy_wyl (id_ka_przebieg_pracy, d_od, d_do) VALUES (:e, DATE '2011-01-01', DATE '2011-03-16') RETURNING id", "e", entry);
            try
            {
                var history = P1PanelTests.OpenShipped("edenhistp1", "HR01D1A");
                EdenPanels.SelectRow(history, "id", entry);
                EdenPanels.Click(history, "TBHR01D1AWYL");
                // Single throws unless exactly one child panel has that name, so the TBHR01D1AWYL
                // click must have opened it once.
                var excluded = history.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01D1A_S");

                // The period that lies outside the entry fails with the same message from either
                // date column. The reversed period gets the shorter message, without the reason.
                Assert.Equal("False Zakres dat nieprawidłowy - wykracza poza główny okres", P1FieldRulesSchedulesTests.Check(excluded, outside, "d_od"));
                Assert.Equal("False Zakres dat nieprawidłowy - wykracza poza główny okres", P1FieldRulesSchedulesTests.Check(excluded, outside, "d_do"));
                Assert.Equal("False Zakres dat nieprawidłowy", P1FieldRulesSchedulesTests.Check(excluded, reversed, "d_do"));
                Assert.Equal("True ", P1FieldRulesSchedulesTests.Check(excluded, inside, "d_do"));

                // The end date gives the period's length.
                EdenPanels.SelectRow(excluded, "id", inside);
                var controller = excluded.ControlPanelController;
                // Step 3 of d_do is the one the grid runs as the cell is left. From 2011-01-01 to
                // 2011-03-16 gives two whole months up to 2011-03-01, then 15 days more.
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.RunAlgorCv(3, "d_do"); return true; });
                Assert.Equal("0 2 15", string.Join(" ", new[] { "lata", "miesiace", "dni" }.Select(c => Convert.ToString(controller.GetCellValue(c)))));
                // Cancelling keeps the stored excluded period as it was inserted.
                controller.CancelEdit();
                history.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ka_przebieg_pracy WHERE id_ka_perso = :p; DELETE FROM ka_perso WHERE id = :p", "p", person);
            }
        }

        [Fact]
        public void Hr01d3fFillsTheExpiryFromThePostsOrTheWinterKindsDaysAndRefusesADismissedEmployee()
        {
            EdenHost.Connect();
            var post = EdenHost.Scalar("INSERT INTO ka_stanowiska (nazwa, kod) VALUES ('Spawacz NX', 'SPX') RETURNING id");
            // The coat's kind lasts 100 days and counts as a winter kind. The gloves' kind lasts
            // 30 days, but the post's own grant below gives them only 10.
            var coat = EdenHost.Scalar("INSERT INTO ka_wyposazenie_rodzaj (rodzaj, dni_waznosci, okres_zima) VALUES ('Kurtka NX', 100, true) RETURNING id");
            var gloves = EdenHost.Scalar("INSERT INTO ka_wyposazenie_rodzaj (rodzaj, dni_waznosci) VALUES ('Rękawice NX', 30) RETURNING id");
            EdenHost.Execute("INSERT INTO ka_wyposazenie_przydzial (id_ka_stanowiska, id_ka_wyposazenie_rodzaj, dni_waznosci) VALUES (:s, :g, 10)", "s", post, "g", gloves);
            // Neither contract has an employee. The second one ends on 2025-12-31, and the
            // equipment panel then treats its employee as dismissed.
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2025-01-01') RETURNING id");
            var dismissed = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start, d_end) VALUES (NULL, DATE '2025-01-01', DATE '2025-12-31') RETURNING id");
            // The engagement ties the first contract to the post, which is how the post's 10 days
            // reach the gloves issued under it.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, id_ka_stanowiska) VALUES (:u, DATE '2025-01-01', :s)", "u", umowa, "s", post);
            var coatRow = EdenHost.Scalar("INSERT INTO ka_wyposazenie (id_ka_umowy, rodzaj, d_wydania) VALUES (:u, 'Kurtka NX', DATE '2026-03-01') RETURNING id", "u", umowa);
            var glovesRow = EdenHost.Scalar("INSERT INTO ka_wyposazenie (id_ka_umowy, rodzaj, d_wydania) VALUES (:u, 'Rękawice NX', DATE '2026-05-05') RETURNING id", "u", umowa);
            try
            {
                var employments = P1PanelTests.OpenShipped("edenwyposp1", "HR11");
                EdenPanels.SelectRow(employments, "id", umowa);
                EdenPanels.Click(employments, "TBHR11WYPOSAZENIE");
                var equipment = employments.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01D3F");
                var controller = equipment.ControlPanelController;

                // A winter kind's 100 days count outside April to October: from 1 March 30 days, then 70 from November.
                EdenPanels.SelectRow(equipment, "id", coatRow);
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.RunAlgorCv(3, "d_wydania"); return true; });
                // The remaining 70 days run from 1 November: 30 in November and 31 in December
                // make 61, and 9 more end on 2027-01-09.
                Assert.Equal(new DateTime(2027, 1, 9), Convert.ToDateTime(controller.GetCellValue("d_do")));
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
                // The post's own validity days rule the kind's.
                EdenPanels.SelectRow(equipment, "id", glovesRow);
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.RunAlgorCv(3, "d_wydania"); return true; });
                // 2026-05-05 plus the post's 10 days; the kind's 30 days would have given
                // 2026-06-04.
                Assert.Equal(new DateTime(2026, 5, 15), Convert.ToDateTime(controller.GetCellValue("d_do")));
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
                // So from the day granted.
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.SetCellValue("d_przyzn", new DateTime(2026, 6, 1)); controller.RunAlgorCv(3, "d_przyzn"); return true; });
                // With a grant date set, the same 10 days are counted from 2026-06-01 instead of
                // from the issue date.
                Assert.Equal(new DateTime(2026, 6, 11), Convert.ToDateTime(controller.GetCellValue("d_do")));
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });

                // Nothing is added for a dismissed employee.
                EdenPanels.SelectRow(employments, "id", dismissed);
                EdenHost.Dialogs.Clear();
                // AddNew is called on the equipment controller after the dismissed contract is
                // selected on the parent HR11. The refusal therefore turns on the parent's current
                // contract, not on an equipment row.
                EdenPanels.WithAnswers(() => { controller.AddNew(); return true; }, "OK");
                Assert.Contains("Pracownik zwolniony - nie można dodawać pozycji", string.Join(" | ", EdenHost.Dialogs));
                // Once refused, the controller has not entered edit mode.
                Assert.False(controller.IsEdit);
                employments.MyForm.Dispose();
            }
            finally
            {
                // Rows are deleted children first: equipment and engagements, then the contracts,
                // then the post's grants, the kinds and the post itself.
                EdenHost.Execute("DELETE FROM ka_wyposazenie WHERE id_ka_umowy IN (:u, :d); DELETE FROM ka_angaze WHERE id_ka_umowy = :u; DELETE FROM ka_umowy WHERE id IN (:u, :d); " +
                    "DELETE FROM ka_wyposazenie_przydzial WHERE id_ka_stanowiska = :s; DELETE FROM ka_wyposazenie_rodzaj WHERE id IN (:c, :g); DELETE FROM ka_stanowiska WHERE id = :s",
                    "u", umowa, "d", dismissed, "s", post, "c", coat, "g", gloves);
            }
        }
    }
}
