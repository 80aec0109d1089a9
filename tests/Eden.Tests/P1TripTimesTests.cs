/*
 * Drives the trip panel HR20C and its detail panels through their controllers on real rows, then
 * checks what the database holds. The first test sets one trip's border crossings and arrival and
 * reads back the time at home and abroad. It then posts the trip by linking a ks_velsavik row and
 * expects both edit and delete to be refused. The second test builds a foreign trip with one item
 * and bill and adds a second bill on HR20D03RACH to check the item and settlement totals. It then
 * types a rate on HR20DR to check the PLN value.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's trips HR20C with their own script: the dates and times checked on save
    /// (kadry.delegacje_valid), the time at home and abroad counted after it (kadry.delegacje_czas),
    /// a posted trip neither edited nor deleted.
    /// </summary>
    [Collection("Eden")]
    public class P1TripTimesTests
    {
        [Fact]
        public void Hr20cCountsTheTimeAtHomeAndAbroadRefusesArrivalBeforeTheBorderAndKeepsAPostedTrip()
        {
            EdenHost.Connect();
            // The trip starts as a one-hour journey on one day with no border times, so the saved
            // durations come only from the values set below.
            var trip = EdenHost.Scalar("INSERT INTO delegacje (wyjazd_data, wyjazd_czas, przyjazd_data, przyjazd_czas) " +
                "VALUES (DATE '2026-06-01', '08:00', DATE '2026-06-01', '09:00') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenhr20cz", "HR20C");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", trip);
            // Reads days, hours and minutes at home, then the same abroad, as one space-joined
            // string.
            Func<object> saved = () => EdenHost.Scalar("SELECT concat_ws(' ', kraj_d, kraj_g, kraj_m, zagranica_d, zagranica_g, zagranica_m) FROM delegacje WHERE id = :t", "t", trip);
            Action save = () =>
            {
                // Save wants the panel's form active and the keyboard focus inside it. Dialogs are
                // cleared so each assertion sees only this save's messages.
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.Save(panel); return true; }, "OK");
            };

            // Out 1 June 8:00, over the border 14:30, back over it 3 June 10:15, home 20:00.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            controller.SetCellValue("wyjazd_granica_data", new DateTime(2026, 6, 1));
            controller.SetCellValue("wyjazd_granica_czas", "14:30");
            controller.SetCellValue("przyjazd_granica_data", new DateTime(2026, 6, 3));
            controller.SetCellValue("przyjazd_granica_czas", "10:15");
            controller.SetCellValue("przyjazd_data", new DateTime(2026, 6, 3));
            controller.SetCellValue("przyjazd_czas", "20:00");
            save();
            // At home: 8:00–14:30 on 1 June plus 10:15–20:00 on 3 June, which is 16 h 15 min.
            // Abroad: 1 June 14:30 to 3 June 10:15, which is 43 h 45 min, or 1 day 19 h 45 min.
            Assert.True("0 16 15 1 19 45".Equals(saved()), saved() + ": " + string.Join(" | ", EdenHost.Dialogs));

            // Home before the border crossing back: refused, nothing saved.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            // Only the arrival date moves, to 2 June, a day before the return border crossing
            // still set to 3 June.
            controller.SetCellValue("przyjazd_data", new DateTime(2026, 6, 2));
            save();
            Assert.Contains("Data przyjazdu jest wcześniejsza od daty przekroczenia granicy przy powrocie", string.Join(" | ", EdenHost.Dialogs));
            // The stored arrival is still 3 June from the first save, so the refused save wrote
            // nothing.
            Assert.Equal(new DateTime(2026, 6, 3), Convert.ToDateTime(EdenHost.Scalar("SELECT przyjazd_data FROM delegacje WHERE id = :t", "t", trip)));
            // The refused edit is cancelled, its prompts answered No then OK, before the posting
            // checks begin.
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; }, "No", "OK");

            // Posted: no edit, no delete.
            EdenHost.Execute("INSERT INTO ks_velsavik (ksiegi) SELECT 1 WHERE NOT EXISTS (SELECT 1 FROM ks_velsavik)");
            // Linking the trip to a ks_velsavik row is what marks it as posted for the checks
            // below.
            EdenHost.Execute("UPDATE delegacje SET id_ks_velsavik = (SELECT max(id) FROM ks_velsavik) WHERE id = :t", "t", trip);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
            Assert.False(controller.IsEdit);
            Assert.Contains("Delegacja jest już zaksięgowana", string.Join(" | ", EdenHost.Dialogs));
            EdenHost.Dialogs.Clear();
            // The delete confirmation is answered Yes, so the refusal comes from the posting check
            // and not from the prompt being declined.
            EdenPanels.WithAnswers(() => { controller.Delete(); return true; }, "Yes", "OK", "OK");
            Assert.Contains("Delegacja jest już zaksięgowana", string.Join(" | ", EdenHost.Dialogs));
            // The trip's row is still there after the delete attempt.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM delegacje WHERE id = :t", "t", trip)));
            // Clears the active-window property so later tests start with no form active.
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Hr20d03rachPutsTheBillsSumOnTheItemAndTheSettlementAndHr20drCountsItInPln()
        {
            EdenHost.Connect();
            // The setup is a EUR currency, a country using it, a trip, one item in EUR (quantity
            // 3, value 10), one bill of 80.25 and a type K settlement row with no country.
            var eur = EdenHost.Scalar("INSERT INTO ks_waluta (symbw) VALUES ('EUR') RETURNING id");
            var kraj = EdenHost.Scalar("INSERT INTO delegacje_kraj (nazwa, id_ks_waluta) VALUES ('NIEMCY', :w) RETURNING id", "w", eur);
            var trip = EdenHost.Scalar("INSERT INTO delegacje (rok, numer) VALUES (2026, 208) RETURNING id");
            var item = EdenHost.Scalar("INSERT INTO delegacje_poz (id_delegacje, id_delegacje_kraj, id_ks_waluta, ilosc, wartosc) VALUES (:t, :k, :w, 3, 10) RETURNING id", "t", trip, "k", kraj, "w", eur);
            EdenHost.Execute("INSERT INTO delegacje_rach (id_delegacje_poz, data, kwota) VALUES (:i, DATE '2026-06-02', 80.25)", "i", item);
            // This settlement row without a country is the stale one the bill's save is expected
            // to remove.
            EdenHost.Execute("INSERT INTO delegacje_roz (id_delegacje, id_delegacje_kraj, typ) VALUES (:t, NULL, 'K')", "t", trip);
            var trips = P1PanelTests.OpenShipped("edenhr20rz", "HR20C");
            EdenPanels.SelectRow(trips, "id", trip);
            EdenPanels.Click(trips, "TBHR20CPOZYCJE");
            var items = trips.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR20D");
            EdenPanels.SelectRow(items, "id", item);
            EdenPanels.Click(items, "TBHR20DRACHUNKI");
            var bills = items.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR20D03RACH");
            var controller = bills.ControlPanelController;

            // A bill added (its id from its sequence) and saved, its sum taken: the item is worth both bills, once;
            // the country's settlement row comes with the item's currency, the stale one without items goes.
            EdenPanels.WithAnswers(() => { controller.AddNew(); return true; });
            // A second bill, 40.25 on 3 June, joins the existing 80.25.
            controller.SetCellValue("data", new DateTime(2026, 6, 3));
            controller.SetCellValue("kwota", 40.25m);
            PanelAddTests.SetActiveWindow(bills.MyForm.Handle);
            bills.Grid.Focus();
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.Save(bills); return true; }, "Yes");
            // The item's value becomes 80.25 + 40.25 = 120.50, counted once, and its quantity is
            // set to 1.00.
            Assert.True("1.00 120.50".Equals(EdenHost.Scalar("SELECT ilosc || ' ' || wartosc FROM delegacje_poz WHERE id = :i", "i", item)), string.Join(" | ", EdenHost.Dialogs));
            // One settlement row remains, holding 120.50 and the item's currency id. The row
            // without a country is gone.
            Assert.Equal("120.50 " + eur, EdenHost.Scalar("SELECT string_agg(wartosc || ' ' || id_ks_waluta, ',') FROM delegacje_roz WHERE id_delegacje = :t", "t", trip));

            // The settlement's rate typed: its save counts the PLN amount.
            // The items closed (the trip's row lock they took released), the settlement opened.
            EdenHost.Execute("DELETE FROM iksys.locked_row WHERE from_name = 'delegacje' AND row_id = :t", "t", trip);
            EdenPanels.Click(trips, "TBHR20CROZLICZENIE");
            var settlement = trips.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR20DR");
            var roz = EdenHost.Scalar("SELECT id FROM delegacje_roz WHERE id_delegacje = :t", "t", trip);
            EdenPanels.SelectRow(settlement, "id", roz);
            EdenPanels.WithAnswers(() => { settlement.ControlPanelController.BeginEdit(); return true; });
            settlement.ControlPanelController.SetCellValue("kurs", 4.3m);
            PanelAddTests.SetActiveWindow(settlement.MyForm.Handle);
            settlement.Grid.Focus();
            EdenPanels.WithAnswers(() => { settlement.ControlPanelController.Save(settlement); return true; }, "OK");
            // The saved PLN amount is 120.50 × 4.3 = 518.15.
            Assert.Equal(518.15m, Convert.ToDecimal(EdenHost.Scalar("SELECT wartosc_pln FROM delegacje_roz WHERE id = :r", "r", roz)));
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            trips.MyForm.Dispose();
        }
    }
}
