using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 008's item lookups with their own scripts (215_m1_item_lookups_new_items.sql): MSLINKROPKI opened from a
    /// document line's item (MR01SPEC), where a new item takes its warehouse's kind and is saved only in the kind's
    /// format, and an item on a document line is not deleted (MSLINKROPKIZR01 and MSLINKROPKIKOSZT are the same
    /// scripts on other lines); MSLINKROPKI4 opened from an outside order line's item (OR02SPEC), with the item's stock
    /// in the line's warehouse drawn and its search by the firm's own index.
    /// </summary>
    [Collection("Eden")]
    public class M1ItemLookupsNewItemsTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Opens the lookup of the panel's column on its row, as a click on the column's button does.</summary>
        private static MyControlPanel Lookup(MyControlPanel lines, object line, string column, string lookup)
        {
            EdenPanels.SelectRow(lines, "id", line);
            var index = lines.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(g => g.MappingName == column) + 1;
            lines.Grid.CurrentCell.MoveTo(lines.Grid.Binder.PositionToRowIndex(lines.ControlPanelController.Position), index);
            EdenPanels.WithAnswers(() => { lines.Grid.CurrentCell.ShowDropDown(); return true; });
            return (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, lookup);
        }

        private static void Click(MyControlPanel panel, string item, params string[] answers)
        {
            EdenHost.Dialogs.Clear();
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(panel, panel.MyForm), item, answers);
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }

        [Fact]
        public void MslinkropkiNewItemTakesTheWarehousesKindAnIndexOutOfItsFormatIsNotSavedAndAnItemOnALineIsNotDeleted()
        {
            EdenHost.Connect();
            var kind = Id("INSERT INTO mg_aslin (aslin, indeks_min, indeks_max, indeks_regex) VALUES ('P7K', 5, 6, '^P7-')");
            var store = Id("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('P7', :a)", "a", kind);
            var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer, opera, id_mg_dowody, rok_kal) VALUES (:m, 1, '1', (SELECT min(id) FROM mg_dowody), 2026)", "m", store);
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_dowody, id_mg_magazyny) VALUES ((SELECT min(id) FROM mg_dowody), :m)", "m", store);
            var used = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin, statu) VALUES ('P7-99', 'Nit 4', :a, false)", "a", kind);
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, id_mg_slin) VALUES (:d, 1, '1', :s)", "d", document, "s", used);
            var unused = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin, statu) VALUES ('P7-98', 'Nit 6', :a, false)", "a", kind);
            var lines = M1Shipped.Spec(M1Shipped.Open("edenmslinnew", "MR01"), document, "M1MR01SPEC", "MR01SPEC");
            try
            {
                var items = Lookup(lines, line, "id_mg_slin", "MSLINKROPKI");
                var c = items.ControlPanelController;
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.Equal(kind, Convert.ToInt64(c.GetCellValue("id_mg_aslin")));

                // Too short, then not in the kind's pattern: refused, naming the kind.
                foreach (var wrong in new[] { "P7-1", "X7-01" })
                {
                    EdenPanels.WithAnswers(() => { c.SetCellValue("indek", wrong); c.SetCellValue("nazwa", "Nit 5"); return true; });
                    Click(items, "TBSTDSAVE", "OK");
                    Assert.Contains("Indeks ma błędny format", Dialogs);
                    Assert.Contains("P7K", Dialogs);
                    Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_slin WHERE indek = :i", "i", wrong)));
                }
                // (A row added in a lookup gets no id from the host, so the save of a well-formed index is not followed here.)
                EdenPanels.WithAnswers(() => { c.CancelEdit(); return true; }, "OK");

                EdenPanels.SelectRow(items, "id", used);
                Click(items, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Indeks był już raz wykorzystany w dokumencie", Dialogs);
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_slin WHERE id = :i", "i", used)));
                EdenPanels.SelectRow(items, "id", unused);
                Click(items, "TBSTDDELETE", "Yes", "OK");
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_slin WHERE id = :i", "i", unused)));
            }
            finally
            {
                lines.MyForm.Dispose();
            }
        }

        [Fact]
        public void Mslinkropki4DrawsTheItemsStockInTheLinesWarehouseAndFindsItemsOfItsKindByTheOwnIndex()
        {
            EdenHost.Connect();
            var kind = Id("INSERT INTO mg_aslin (aslin) VALUES ('Z4K')");
            var store = Id("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('Z4', :a)", "a", kind);
            var other = Id("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('Z5', :a)", "a", kind);
            var item = Id("INSERT INTO mg_slin (indek, nazwa, indek_eto, id_mg_aslin, statu) VALUES ('Z4-ZAW', 'Zawór Z4', 'HT 4411', :a, false)", "a", kind);
            EdenHost.Execute("INSERT INTO mg_slin (indek, nazwa, indek_eto, id_mg_aslin, statu) VALUES ('Z4-OLD', 'Zawór stary', 'HT 4412', :a, true), " +
                "('Z4-KUR', 'Kurek', 'HT 5000', :a, false)", "a", kind);
            // Batches of the item: 5 and 7 in stock in Z4, an issue there and 100 in Z5 not counted.
            foreach (var (warehouse, opera, stock) in new[] { (store, "1", 5m), (store, "1", 7m), (store, "2", 3m), (other, "1", 100m) })
            {
                var doc = Id("INSERT INTO mg_velsavik (id_mg_magazyny, opera) VALUES (:m, :o)", "m", warehouse, "o", opera);
                var pos = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, id_mg_slin, opera, ilosc) VALUES (:d, :s, :o, :q)", "d", doc, "s", item, "o", opera, "q", stock);
                EdenHost.Execute("INSERT INTO mg_kpr (id_mg_velsavik_pozycje, opera, stan) VALUES (:p, :o, :q)", "p", pos, "o", opera, "q", stock);
            }
            var order = Id("INSERT INTO mg_zam_obce (status) VALUES (0)");
            var line = Id("INSERT INTO mg_zam_obce_poz (id_mg_zam_obce, lporz, id_mg_magazyny, id_mg_slin) VALUES (:o, 1, :m, :s)", "o", order, "m", store, "s", item);
            var lines = M1Shipped.Spec(M1Shipped.Open("edenmslin4", "OR02"), order, "M1OR02SPEC", "OR02SPEC");
            try
            {
                EdenHost.Dialogs.Clear();
                var items = Lookup(lines, line, "id_mg_slin", "MSLINKROPKI4");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                EdenPanels.SelectRow(items, "id", item);
                EdenPanels.WithAnswers(() => { items.ControlPanelController.RunAlgorAv(3); return true; });
                var drawn = items.PictureBox.PainterParams.Where(p => p.IsText).Select(p => p.TextLabel).Last().Replace(',', '.');
                Assert.StartsWith("Stan indeksu: 12", drawn);

                // The own index typed without its space; the withdrawn item is not listed.
                EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(items, "MSLINKROPKI4_nrkat").Text = "ht44");
                var c = items.ControlPanelController;
                Assert.Equal("Z4-ZAW", string.Join(",", Enumerable.Range(0, c.Count).Select(i => { c.Position = i; return Convert.ToString(c.GetCellValue("indek")); })));

                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.Equal(kind, Convert.ToInt64(c.GetCellValue("id_mg_aslin")));
                EdenPanels.WithAnswers(() => { c.CancelEdit(); return true; }, "OK");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            }
            finally
            {
                lines.MyForm.Dispose();
            }
        }
    }
}
