/*
 * Follows a register entered on SA01 with its warehouse and issue kind through a shop sale in SR02
 * and checks that the printed sale lowers the batch's stock in MGSTANKPR. The batch receives 10 at
 * 3 dated today; the sale of 2 at 4 is printed as receipt 1; MGSTANKPR then shows 8 left worth
 * 24.00. Period, Printer and Click come from M1ShopReceiptStockGalvanizingContactsParkingTests
 * through the static import.
 */
using System;
using System.Linq;
using Xunit;
using static Eden.Tests.M1ShopReceiptStockGalvanizingContactsParkingTests;

namespace Eden.Tests
{
    /// <summary>
    /// SR02 opened with no box after a register was entered on SA01; a shop sale of its register's document kind, the
    /// module's month, today's date and its kind's next number, its line of the batch's item: the printed sale takes its
    /// quantity off the batch, as MGSTANKPR with its own defaults (data &lt;= today) shows
    /// (355_m1_shop_sale_kind_month_stock.sql, 361_m1_shop_sale_date_number.sql, DtvCache.ReLoadDt).
    /// </summary>
    [Collection("Eden")]
    public class M1ShopSaleKindMonthStockTests
    {
        /// <summary>
        /// Joins the collected dialog texts so a failing assertion shows what the program said.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends RETURNING id so the insert yields the new row's key; arguments alternate name
        /// and value.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void ASalePrintedOnItsRegistersIssueKindTakesItsQuantityOffTheBatchInMgstankpr()
        {
            EdenHost.Connect();
            // Today's date drives the receipt and both periods, so the report's own default of
            // data <= today includes the batch.
            var today = DateTime.Today;
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('sz145')");
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M45', 'Sklep')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, id_sl_vat) VALUES ('I145', 'Wkret', :j, :v)", "j", unit, "v", vat);
            // Kind of operation '1' for the receipt.
            var receiptKind = Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('PZ145', 'Przyjęcie', '1')");
            // Kind of operation '2'; the register is tied to it and the sale query below expects
            // the sale to carry it.
            var issueKind = Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('WZ145', 'Wydanie', '2')");
            var receipt = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, data, rok, mc, ksiegi, rok_kal, mc_kal) " +
                "VALUES (:m, :k, '1', 1, :d, :r, :c, 1, :r, :c)", "m", store, "k", receiptKind, "d", today, "r", today.Year, "c", today.Month);
            EdenHost.Execute("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, id_mg_slin, opera, nazwa2, id_mg_jmiar, id_sl_vat, ilosc, cena0) " +
                "VALUES (:d, 1, :s, '1', 'Wkret', :j, :v, 10, 3)", "d", receipt, "s", item, "j", unit, "v", vat);
            // The batch is found through the receipt's line; the test inserts no mg_kpr row
            // itself.
            var batch = Convert.ToInt64(EdenHost.Scalar("SELECT k.id FROM mg_kpr k JOIN mg_velsavik_pozycje p ON p.id = k.id_mg_velsavik_pozycje WHERE p.id_mg_velsavik = :d", "d", receipt));

            // Only the receipt number is checked here, so the printer's data folder is discarded.
            var printer = Printer(out _);
            // The sales login and the report login both get the current month.
            Period("eden145sr02", today.Year, today.Month);
            Period("eden145kpr", today.Year, today.Month);
            // The register entered on Rejestry sprzedaży, its warehouse and kind picked from their lists; Sprzedaż w sklepie opened then.
            var registers = M1Shipped.Open("eden145sr02", "SA01", "Kasa#2026M1");
            try
            {
                Click(registers, "TBSTDADD", "OK");
                M1WarehouseReceiptIssueStockTests.Type(registers, "rejestr", "K145");
                M1WarehouseReceiptIssueStockTests.PickFromList(registers, "id_mg_magazyny", "M45");
                M1WarehouseReceiptIssueStockTests.PickFromList(registers, "id_mg_dowody", "WZ145");
                Click(registers, "TBSTDSAVE", "OK");
                // Finding the register by name, warehouse and kind shows both list picks were
                // saved.
                var register = EdenHost.Scalar("SELECT id FROM mg_rejestry WHERE rejestr = 'K145' AND id_mg_magazyny = :m AND id_mg_dowody = :k", "m", store, "k", issueKind);
                Assert.True(register != null, Dialogs);
                EdenHost.Dialogs.Clear();
                // SR02 is opened from the registers form through its MMSR02 tab, and no dialog may
                // appear on opening.
                var sales = EdenPanels.OpenTab(registers.MyForm, "MMSR02", "SR02");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                M1Shipped.Pick(sales, "SR02_id_mg_rejestry", register);
                Click(sales, "TBSTDADD");
                Click(sales, "TBSTDSAVE");
                // The sale is matched by register, issue kind and current month, showing it took
                // the kind from its register.
                var sale = EdenHost.Scalar("SELECT id FROM mg_velsavik WHERE id_mg_rejestry = :r AND id_mg_dowody = :k AND mc = :c", "r", register, "k", issueKind, "c", today.Month);
                Assert.True(sale != null, Dialogs);
                var lines = M1Shipped.Spec(sales, sale, "M1SR02POZ", "SR02POZ");
                Click(lines, "TBSTDADD");
                M1WarehouseReceiptIssueStockTests.Pick(lines, "id_mg_kpr", "SKPRKROPKI", batch);
                M1WarehouseReceiptIssueStockTests.Type(lines, "ilosc", "2", "cena3", "4");
                Click(lines, "TBSTDSAVE");
                EdenPanels.SelectRow(sales, "id", sale);
                Click(sales, "M1SKLEPPARAGON");
                Assert.Equal(1, EdenHost.Scalar("SELECT nr_paragonu FROM mg_velsavik WHERE id = :s", "s", sale));

                // The receipt leaves the next sale's line being added: its window closed, "Stan zapasów wg dostaw" started anew
                // from its item with its own defaults.
                registers.MyForm.Dispose();
                // A new M1MAGAZYNY panel opens the report with its own defaults rather than the
                // parameters given in the other file.
                var stock = M1Shipped.Open("eden145kpr", "M1MAGAZYNY");
                N1StockReportPagesTests.Page(stock, "M1MGSTANKPR", "MGSTANKPR");
                var report = (Eden.Src.Gui.Controls.MyPrinter)stock.MyForm.Controls.Find("M1MAGAZYNY_MGSTANKPR", true).Single().Controls.Find("PRINTER", true).Single();
                // Substring(14) drops the 14-character prefix such as "MGSTANKPR;p02;"; 10
                // received minus 2 sold leaves 8.000, worth 24.00 at 3.00.
                Assert.Equal("M45;I145;Wkret;sz145;3.00;8.000;24.00;" + today.ToString("yyyy.MM.dd") + ";PZ145;1;;;;;",
                    report.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Single(l => l.StartsWith("MGSTANKPR;p0") && l.Contains(";M45;")).Substring(14));
                stock.MyForm.Dispose();
            }
            finally
            {
                // Disposed again here in case the try failed before the form was closed.
                registers.MyForm?.Dispose();
                printer.Kill();
                // The sale ids of the store are kept in a temp table so receipt records, lines and
                // sales can be deleted in that order, then the store's registers.
                EdenHost.Execute("CREATE TEMP TABLE sold AS SELECT id FROM mg_velsavik WHERE opera = '2' AND id_mg_magazyny = :m; " +
                    "DELETE FROM mg_paragony WHERE id_mg_velsavik_pozycje IN (SELECT id FROM mg_velsavik_pozycje WHERE id_mg_velsavik IN (SELECT id FROM sold)); " +
                    "DELETE FROM mg_velsavik_pozycje WHERE id_mg_velsavik IN (SELECT id FROM sold); DELETE FROM mg_velsavik WHERE id IN (SELECT id FROM sold); " +
                    "DELETE FROM mg_rejestry WHERE id_mg_magazyny = :m; DROP TABLE sold", "m", store);
                M1StockCardWarehouseJobsTests.DropBatches(item);
            }
        }
    }
}
