/*
 * Drives three shipped forms through their panel controller against the database. Each test
 * inserts its own rows with Id, opens the form under its own login and selects a row. It then runs
 * its steps inside EdenPanels.WithAnswers, which answers any dialog and keeps its text in
 * EdenHost.Dialogs. Assertions read that list, or cell values taken before the edit is cancelled,
 * so no test saves a change.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008's field rules and refusals in sales (SR06), orders (OR01SPEC) and production (PRO01ZAM2), run on a panel of an opened form.</summary>
    [Collection("Eden")]
    public class M1ProductionTests
    {
        /// <summary>
        /// Appends RETURNING id so the single scalar the insert returns is the new row's key; the
        /// pairs alternate parameter name and value, as in "o", order.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Sr06RefusesToEditAnApprovedParkingMeterIncomeButEditsAnOpenOne()
        {
            EdenHost.Connect();
            // Both incomes have the same year and month and differ only in status, so the two
            // outcomes below turn on that flag alone.
            var approved = Id("INSERT INTO mg_wpl_park (rok, mc, status) VALUES (2026, 11, true)");
            var open = Id("INSERT INTO mg_wpl_park (rok, mc, status) VALUES (2026, 11, false)");
            var panel = M1Shipped.Open("edensr06", "SR06");
            var controller = panel.ControlPanelController;

            // Routine 6 runs before an edit begins: an approved income is refused.
            EdenPanels.SelectRow(panel, "id", approved);
            // Cleared so the check for exactly one message counts only what this edit attempt
            // raised.
            EdenHost.Dialogs.Clear();
            // OK closes the refusal; IsEdit, read inside the callback, stays false when the edit
            // was refused.
            Assert.False(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }, "OK"));
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Po zatwierdzeniu wpływu z parkometrów nie można poprawiać!"), string.Join(" | ", EdenHost.Dialogs));

            EdenPanels.SelectRow(panel, "id", open);
            EdenHost.Dialogs.Clear();
            // No answers are given, and the empty dialog list checked next shows none was needed.
            Assert.True(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }), string.Join(" | ", EdenHost.Dialogs));
            Assert.Empty(EdenHost.Dialogs);
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Or01specTransportPriceFillsAnEmptyLineTotalWithPricePlusTransportOnly()
        {
            EdenHost.Connect();
            var order = M1Shipped.Order();
            // The first order line has a zero total, the empty case, while the second already
            // holds 99; both have price 10.25 and no transport.
            var empty = Id("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz, cena1, cena_trans, cena_razem) VALUES (:o, 1, 10.25, 0, 0)", "o", order);
            var filled = Id("INSERT INTO mg_zam_wlasne_poz (id_mg_zam_wlasne, lporz, cena1, cena_trans, cena_razem) VALUES (:o, 2, 10.25, 0, 99)", "o", order);
            var panel = M1Shipped.OrderLines("edenor01spt", order);
            var controller = panel.ControlPanelController;
            // Selects a line, sets transport 2.5, runs routine 3 and returns the total it left,
            // cancelling so neither line is saved.
            Func<long, object> enter = line =>
            {
                EdenPanels.SelectRow(panel, "id", line);
                // The transport price entered, then the field's routine 3 (after the edit).
                return EdenPanels.WithAnswers(() =>
                {
                    controller.BeginEdit();
                    controller.SetCellValue("cena_trans", 2.5m);
                    controller.RunAlgorCv(3, "cena_trans");
                    var total = controller.GetCellValue("cena_razem");
                    controller.CancelEdit();
                    return total;
                });
            };
            EdenHost.Dialogs.Clear();

            var totals = enter(empty) + " " + enter(filled);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Empty line: 10.25 + 2.5 = 12.75, read with four decimals; the line already holding
            // 99 keeps it.
            Assert.Equal("12.7500 99.0000", totals);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pro01zam2ChangedQuantityIsConvertedByTheLinesFactorRoundedToFourPlaces()
        {
            EdenHost.Connect();
            // A factor of 3, linked to the order line below by id_mg_przeliczniki.
            var factor = Id("INSERT INTO mg_przeliczniki (przelicznik) VALUES (3)");
            // ilosc_przel starts NULL, so any value read back was written by the quantity's
            // routines.
            var line = Id("INSERT INTO mg_zam_wlasne_poz (lporz, ilosc, id_mg_przeliczniki, ilosc_przel) VALUES (1, 1, :f, NULL)", "f", factor);
            var panel = M1Shipped.Open("edenpro01z2", "PRO01ZAM2");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", line);
            EdenHost.Dialogs.Clear();

            // The quantity field's routines: 1 before the edit (old value kept), 3 after it.
            var converted = EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                controller.RunAlgorCv(1, "ilosc");
                controller.SetCellValue("ilosc", 10m);
                controller.RunAlgorCv(3, "ilosc");
                var value = controller.GetCellValue("ilosc_przel");
                controller.CancelEdit();
                return value;
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // 10 / 3 = 3.33333..., rounded to four places 3.3333; Convert.ToDecimal makes the
            // comparison independent of the cell's numeric type.
            Assert.Equal(3.3333m, Convert.ToDecimal(converted));
            panel.MyForm.Dispose();
        }
    }
}
