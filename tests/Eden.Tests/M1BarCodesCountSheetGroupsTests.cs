/*
 * Exercises column rules of the warehouse scripts on shipped panels by running a panel's script
 * routine for one column while a row is in edit. Each test inserts its own rows, opens the panel,
 * selects a row, begins an edit, sets or scans a value, and runs the routine with RunAlgorCv. It
 * then reads the cells the rule filled, cancels the edit so nothing is saved, and, in finally,
 * disposes the form and deletes the inserted rows.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 008's column rules of CvMagazyn on shipped panels: an item's scanned bar code (MS01KK) and unit conversions (MS01PRZEL), a count sheet's group (MI02).</summary>
    [Collection("Eden")]
    public class M1BarCodesCountSheetGroupsTests
    {
        /// <summary>
        /// Appends RETURNING id so a single-row INSERT yields the new key.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Ms01kkWritesTheCodeScannedIntoTheItemsBarCode()
        {
            EdenHost.Connect();
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('KK-77', 'Kątownik 40')");
            var code = Id("INSERT INTO mg_kody_kreskowe (id_mg_slin, kod_kreskowy) VALUES (:s, '5900000000017')", "s", item);
            // The rows are inserted before the panel opens, so that selecting by id finds them.
            var panel = M1Shipped.Open("edenms01kkscan", "MS01");
            try
            {
                var kody = M1Shipped.Spec(panel, item, "M1MS01KK", "MS01KK");
                EdenPanels.SelectRow(kody, "id", code);
                // BeginEdit runs inside WithAnswers so that any question it raises is answered;
                // the IsEdit check then shows the dialogs if editing did not start.
                EdenPanels.WithAnswers(() => { kody.ControlPanelController.BeginEdit(); return true; });
                Assert.True(kody.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                EdenHost.Dialogs.Clear();
                // A scan while the panel holds focus (MyGridDataBoundGrid.ProcessBuffer): the column of the panel's scan
                // status 4 is kod_kreskowy; the code is handed on as the variable BarCode to routine 4 of its rule.
                kody.MyForm.MyActive = true;
                Assert.Equal("4", kody.Grid.BarcodeStatus());
                Assert.Equal("kod_kreskowy", kody.Grid._barcodeMappingName);
                EdenPanels.WithAnswers(() =>
                {
                    // The scanned code is handed to the panel's script as the BarCode variable
                    // before routine 4 runs on the mapped column, so that the rule can read it.
                    kody.ControlPanelController.Algor.DodajZmienna("BarCode", "5901234123457");
                    kody.ControlPanelController.RunAlgorCv(4, kody.Grid._barcodeMappingName);
                    return true;
                });
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                // The edited row's cell now holds the scanned code instead of the 5900000000017
                // stored for it.
                Assert.Equal("5901234123457", kody.ControlPanelController.GetCellValue("kod_kreskowy"));
                kody.ControlPanelController.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                // Deletes the bar-code row before the item row it refers to, so the next run can
                // insert the same item again.
                EdenHost.Execute("DELETE FROM mg_kody_kreskowe WHERE id = :k; DELETE FROM mg_slin WHERE id = :s", "k", code, "s", item);
            }
        }

        [Fact]
        public void Ms01przelSetsTheFactorFromTheDesignationTypedAndLeavesItForNone()
        {
            EdenHost.Connect();
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('PR-25', 'Płyta ćwiartkowa')");
            var conversion = Id("INSERT INTO mg_przeliczniki (id_mg_slin, przelicznik) VALUES (:s, 1)", "s", item);
            var panel = M1Shipped.Open("edenms01przel", "MS01");
            try
            {
                var przel = M1Shipped.Spec(panel, item, "M1MS01PRZEL", "MS01PRZEL");
                var c = przel.ControlPanelController;
                EdenPanels.SelectRow(przel, "id", conversion);
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; });
                Assert.True(c.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                // A designation of 0.25 gives a factor of 4, which is 1 / 0.25.
                c.SetCellValue("oznaczenie", 0.25m);
                c.RunAlgorCv(3, "oznaczenie");
                Assert.Equal(4m, Convert.ToDecimal(c.GetCellValue("przelicznik")));
                // A zero designation gives no factor: the one there stays.
                c.SetCellValue("oznaczenie", 0m);
                c.RunAlgorCv(3, "oznaczenie");
                Assert.Equal(4m, Convert.ToDecimal(c.GetCellValue("przelicznik")));
                c.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_przeliczniki WHERE id = :p; DELETE FROM mg_slin WHERE id = :s", "p", conversion, "s", item);
            }
        }

        [Fact]
        public void Mi02ShowsTheWarehouseAndCountDateOfTheGroupTyped()
        {
            EdenHost.Connect();
            // The groups are dated in the current year.
            var year = DateTime.Now.Year;
            var north = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('MPN', 'Magazyn północny')");
            var south = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('MPS', 'Magazyn południowy')");
            // Two groups in different warehouses with different count dates. Sheet 7 belongs to
            // the first group, so typing the second group's code has to change both the warehouse
            // and the date.
            var first = Id("INSERT INTO mg_grupy_inw (grupa, rok, id_mg_magazyny, d_inw, roznice_dopisano) VALUES ('GRN1', :y, :m, :d, false)",
                "y", year, "m", north, "d", new DateTime(year, 3, 31));
            var second = Id("INSERT INTO mg_grupy_inw (grupa, rok, id_mg_magazyny, d_inw, roznice_dopisano) VALUES ('GRS2', :y, :m, :d, false)",
                "y", year, "m", south, "d", new DateTime(year, 6, 30));
            var sheet = Id("INSERT INTO mg_asn_bc (id_mg_grupy_inw, nr_arkusza) VALUES (:g, 7)", "g", first);
            var panel = M1Shipped.Open("edenmi02grupa", "MI02");
            try
            {
                var c = panel.ControlPanelController;
                EdenPanels.SelectRow(panel, "id", sheet);
                Assert.Equal("MPN", c.GetCellValue("magazyn"));
                // "OK" answers the dialog shown when the edit begins.
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                Assert.True(c.IsEdit, string.Join(" | ", EdenHost.Dialogs));
                c.SetCellValue("grupa", "GRS2");
                // Routine 3 on the grupa column looks up the group typed and fills magazyn and
                // d_inw from it.
                c.RunAlgorCv(3, "grupa");
                Assert.Equal("MPS", c.GetCellValue("magazyn"));
                Assert.Equal(new DateTime(year, 6, 30), Convert.ToDateTime(c.GetCellValue("d_inw")));
                c.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                // Deletes the sheet, then the groups, then the warehouses: each row before the
                // rows it refers to.
                EdenHost.Execute("DELETE FROM mg_asn_bc WHERE id = :a; DELETE FROM mg_grupy_inw WHERE id IN (:g1, :g2); DELETE FROM mg_magazyny WHERE id IN (:m1, :m2)",
                    "a", sheet, "g1", first, "g2", second, "m1", north, "m2", south);
            }
        }
    }
}
