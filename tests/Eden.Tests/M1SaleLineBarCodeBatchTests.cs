using System;
using System.Reflection;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// A bar code typed into a shop sale's line (SR02POZ_kod_kreskowy below SR02): the line takes the batch in stock of
    /// the item carrying the code in the warehouse of the register picked on SR02's strip, is saved, and the next line
    /// waits for its code (352_f1_m1_rate_table_numbers_sale_line_bar_codes.sql).
    /// </summary>
    [Collection("Eden")]
    public class M1SaleLineBarCodeBatchTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static void Active(MyControlPanel panel, Action action)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                panel.Grid.Focus();
                action();
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
            Application.DoEvents();
        }

        private static void Click(MyControlPanel panel, string item) => Active(panel, () => EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(panel, panel.MyForm), item, "OK"));

        /// <summary>A left click on the cell of the column in the current row, as the mouse gives it to the grid.</summary>
        private static void ClickCell(MyControlPanel panel, string column)
        {
            var grid = panel.Grid;
            grid.ScrollCellInView(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex(column));
            var p = grid.ViewLayout.RowColToPoint(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex(column), GridCellSizeKind.VisibleSize);
            var at = (IntPtr)((p.Y + 5) << 16 | (p.X + 5));
            Active(panel, () => EdenPanels.WithAnswers(() => { Send(grid, 0x0201, (IntPtr)1, at); Send(grid, 0x0202, IntPtr.Zero, at); return true; }, "OK"));
        }

        private static void Send(Control target, int message, IntPtr wParam, IntPtr lParam) =>
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { Message.Create(target.Handle, message, wParam, lParam) });

        [Fact]
        public void ACodeTypedIntoASaleLineGivesItTheBatchOfTheRegistersWarehouseAndStartsTheNextLine()
        {
            EdenHost.Connect();
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('KK352', 'Kabel kodowany')");
            EdenHost.Execute("INSERT INTO mg_kody_kreskowe (id_mg_slin, kod_kreskowy) VALUES (:s, '5903520000017')", "s", item);
            var other = M1StockCardWarehouseJobsTests.Batch(item, "KK352B", 5);
            var batch = M1StockCardWarehouseJobsTests.Batch(item, "KK352", 5);
            var store = EdenHost.Scalar("SELECT id_mg_magazyny FROM v_kpr WHERE id = :k", "k", batch);
            var register = Id("INSERT INTO mg_rejestry (rejestr, nazwa, id_mg_magazyny) VALUES ('P352', 'Sklep 352', :m)", "m", store);
            var sales = M1Shipped.Open("eden352sr02", "SR02", "Kasa#2026M1");
            try
            {
                // The register picked on the strip, a sale added: it is of the register's warehouse.
                var box = (ToolStripComboBox)EdenPanels.FindItem(sales, "SR02_id_mg_rejestry");
                EdenPanels.WithAnswers(() => { box.ComboBox.SelectedValue = register; return true; });
                Click(sales, "TBSTDADD");
                Click(sales, "TBSTDSAVE");
                var sale = EdenHost.Scalar("SELECT id FROM mg_velsavik WHERE opera = '2' AND id_mg_rejestry = :r AND id_mg_magazyny = :m", "r", register, "m", store);
                Assert.True(sale != null, Dialogs);

                // A line added, the code typed into its barcode cell and the cell left: the line is saved with the batch of
                // that warehouse (not the other's) and the next one waits in its barcode cell.
                var lines = M1Shipped.Spec(sales, sale, "M1SR02POZ", "SR02POZ");
                EdenHost.Dialogs.Clear();
                Click(lines, "TBSTDADD");
                ClickCell(lines, "kod_kreskowy");
                Active(lines, () => EdenPanels.WithAnswers(() => { GridCellTypingTests.TypeKeys(lines.Grid, "5903520000017"); return true; }, "OK"));
                ClickCell(lines, "ilosc");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Equal($"5903520000017 {batch}", EdenHost.Scalar("SELECT string_agg(kod_kreskowy || ' ' || id_mg_kpr, '; ') FROM mg_velsavik_pozycje WHERE id_mg_velsavik = :s", "s", sale));
                var c = lines.ControlPanelController;
                Assert.True(c.IsNew && c.Count == 2 && lines.Grid.CurrentCell.ColIndex == lines.Grid.Binder.NameToColIndex("kod_kreskowy"), c.IsNew + " " + c.Count);
                EdenPanels.WithAnswers(() => { c.CancelEdit(); return true; });
            }
            finally
            {
                sales.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik IN (SELECT id FROM mg_velsavik WHERE id_mg_rejestry = :r); " +
                    "DELETE FROM mg_velsavik WHERE id_mg_rejestry = :r; DELETE FROM mg_rejestry WHERE id = :r", "r", register);
                M1StockCardWarehouseJobsTests.DropBatches(item);
                EdenHost.Execute("DELETE FROM mg_kody_kreskowe WHERE id_mg_slin = :s; DELETE FROM mg_slin WHERE id = :s", "s", item);
            }
        }
    }
}
