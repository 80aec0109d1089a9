/*
 * Tests of item lookups opened from document and order lines, and of the warehouse turnover panel
 * MP03 with its stock panel MP03S. The helpers work as follows: Lookup opens a lookup from a
 * line's cell as its drop-down button does, and Click presses a button on a panel's own strip with
 * the form active. Choose selects in a tool-strip combo and invokes its private change handler by
 * reflection. Drawn normalises the painted texts. Each test inserts its data directly, then reads
 * the results back from panel rows, picture-box texts and SQL counts. Dialog texts are kept for
 * the assertion messages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 008's item lookups with their own scripts (215_m1_item_lookups_new_items.sql): MSLINKROPKI opened from a
    /// document line's item (MR01SPEC), where a new item takes its warehouse's kind and is saved only in the kind's
    /// format, and an item on a document line is not deleted (MSLINKROPKIZR01 and MSLINKROPKIKOSZT are the same
    /// scripts on other lines); MSLINKROPKI4 opened from an outside order line's item (OR02SPEC), with the item's stock
    /// in the line's warehouse drawn and its search by the firm's own index; the warehouse turnover MP03 with its
    /// barcode search and the item's stock MP03S below it.
    /// </summary>
    [Collection("Eden")]
    public class M1ItemLookupsNewItemsTests
    {
        /// <summary>
        /// All dialogs raised, joined by " | ", for use in assertion messages.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Opens the lookup of the panel's column on its row, as a click on the column's button does.</summary>
        private static MyControlPanel Lookup(MyControlPanel lines, object line, string column, string lookup)
        {
            EdenPanels.SelectRow(lines, "id", line);
            // The zero-based position among the bound columns plus 1 is the index MoveTo is given.
            var index = lines.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(g => g.MappingName == column) + 1;
            lines.Grid.CurrentCell.MoveTo(lines.Grid.Binder.PositionToRowIndex(lines.ControlPanelController.Position), index);
            EdenPanels.WithAnswers(() => { lines.Grid.CurrentCell.ShowDropDown(); return true; });
            // The lookup opened by the drop-down is found by name among the selected tab's bottom
            // controls.
            return (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, lookup);
        }

        private static void Click(MyControlPanel panel, string item, params string[] answers)
        {
            EdenHost.Dialogs.Clear();
            // The form is activated and the grid focused so the strip button acts on this panel,
            // and the active window is reset afterwards.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(panel, panel.MyForm), item, answers);
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }

        [Fact]
        public void MslinkropkiNewItemTakesTheWarehousesKindAnIndexOutOfItsFormatIsNotSavedAndAnItemOnALineIsNotDeleted()
        {
            EdenHost.Connect();
            // The kind allows indexes of 5 to 6 characters that start with "P7-": "P7-1" has 4
            // characters, "X7-01" has 5 but does not match the pattern, and "P7-01" passes both
            // checks.
            var kind = Id("INSERT INTO mg_aslin (aslin, indeks_min, indeks_max, indeks_regex) VALUES ('P7K', 5, 6, '^P7-')");
            var store = Id("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('P7', :a)", "a", kind);
            // The document uses the first document type, which is also linked to the warehouse
            // below.
            var document = Id("INSERT INTO mg_velsavik (id_mg_magazyny, numer, opera, id_mg_dowody, rok_kal) VALUES (:m, 1, '1', (SELECT min(id) FROM mg_dowody), 2026)", "m", store);
            EdenHost.Execute("INSERT INTO mg_dowody_combo (id_mg_dowody, id_mg_magazyny) VALUES ((SELECT min(id) FROM mg_dowody), :m)", "m", store);
            var used = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin, statu) VALUES ('P7-99', 'Nit 4', :a, false)", "a", kind);
            // A document line refers to this item, which is what later blocks its deletion.
            var line = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, id_mg_slin) VALUES (:d, 1, '1', :s)", "d", document, "s", used);
            var unused = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin, statu) VALUES ('P7-98', 'Nit 6', :a, false)", "a", kind);
            var lines = M1Shipped.Spec(M1Shipped.Open("edenmslinnew", "MR01"), document, "M1MR01SPEC", "MR01SPEC");
            try
            {
                var items = Lookup(lines, line, "id_mg_slin", "MSLINKROPKI");
                var c = items.ControlPanelController;
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                // The new item takes the kind of the warehouse of the line the lookup was opened
                // from.
                Assert.Equal(kind, Convert.ToInt64(c.GetCellValue("id_mg_aslin")));

                // Too short, then not in the kind's pattern: refused, naming the kind.
                foreach (var wrong in new[] { "P7-1", "X7-01" })
                {
                    EdenPanels.WithAnswers(() => { c.SetCellValue("indek", wrong); c.SetCellValue("nazwa", "Nit 5"); return true; });
                    Click(items, "TBSTDSAVE", "OK");
                    Assert.Contains("Indeks ma błędny format", Dialogs);
                    Assert.Contains("P7K", Dialogs);
                    // The refused index leaves no row in mg_slin.
                    Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_slin WHERE indek = :i", "i", wrong)));
                }
                // A well-formed index is saved.
                EdenPanels.WithAnswers(() => { c.SetCellValue("indek", "P7-01"); return true; });
                Click(items, "TBSTDSAVE", "OK");
                // A successful save ends the edit, and the dialogs are shown if it does not.
                Assert.True(!c.IsEdit, Dialogs);
                Assert.Equal(kind, Convert.ToInt64(EdenHost.Scalar("SELECT id_mg_aslin FROM mg_slin WHERE indek = 'P7-01'")));

                EdenPanels.SelectRow(items, "id", used);
                // "Yes" confirms the deletion, and "OK" acknowledges the message that follows.
                Click(items, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Indeks był już raz wykorzystany w dokumencie", Dialogs);
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_slin WHERE id = :i", "i", used)));
                EdenPanels.SelectRow(items, "id", unused);
                Click(items, "TBSTDDELETE", "Yes", "OK");
                // The item on no line is deleted.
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
            // Z4-OLD, with statu true, shares the HT 44 prefix and must not be listed; Z4-KUR's HT
            // 5000 does not match the search.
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
                // Routine A 3 draws the selected item's stock on the picture box.
                EdenPanels.WithAnswers(() => { items.ControlPanelController.RunAlgorAv(3); return true; });
                // The last text painted is taken, with commas turned into periods so the decimal
                // separator does not matter.
                var drawn = items.PictureBox.PainterParams.Where(p => p.IsText).Select(p => p.TextLabel).Last().Replace(',', '.');
                // Only the start is checked, so any decimals drawn after 12 pass.
                Assert.StartsWith("Stan indeksu: 12", drawn);

                // The own index typed without its space; the withdrawn item is not listed.
                EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(items, "MSLINKROPKI4_nrkat").Text = "ht44");
                var c = items.ControlPanelController;
                Assert.Equal("Z4-ZAW", string.Join(",", Enumerable.Range(0, c.Count).Select(i => { c.Position = i; return Convert.ToString(c.GetCellValue("indek")); })));

                // A new item in this lookup also takes the kind, that of the line's warehouse.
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

        /// <summary>Chooses the value in the tool-strip combo as a user does (its change handler, which the tests' hidden combos never hook).</summary>
        private static void Choose(MyControlPanel panel, string name, string value)
        {
            // The combo is cast to MyToolStripComboBox, whose private handler is invoked below.
            var combo = (Eden.Src.Gui.Controls.ToolStrip.MyToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, name);
            EdenPanels.WithAnswers(() =>
            {
                combo.ComboBox.SelectedValue = value;
                // The handler is looked up by name; if it is renamed, GetMethod returns null and
                // Invoke throws NullReferenceException.
                typeof(Eden.Src.Gui.Controls.ToolStrip.MyToolStripComboBox).GetMethod("MyToolStripComboBox_SelectedIndexChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(combo, new object[] { combo, EventArgs.Empty });
                return true;
            });
            // The value is checked again after the handler, because the handler may reset it.
            Assert.Equal(value, Convert.ToString(combo.ComboBox.SelectedValue));
        }

        /// <summary>
        /// Texts are trimmed, commas become periods, and plain and non-breaking spaces are removed,
        /// so "1 234,50" reads as "1234.50".
        /// </summary>
        private static string[] Drawn(MyControlPanel panel) => panel.PictureBox.PainterParams.Where(p => p.IsText).Select(p => p.TextLabel.Trim().Replace(",", ".").Replace("\u00a0", "").Replace(" ", "")).ToArray();

        [Fact]
        public void Mp03TotalsThePeriodsLinesOfTheWarehouseFindsThemByBarcodeAndMp03sDrawsTheItemsStockAcrossThePeriod()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('OB1')");
            var other = Id("INSERT INTO mg_magazyny (magazyn) VALUES ('OB2')");
            var receipt = Id("INSERT INTO mg_dowody (typdo, opera) VALUES ('PZO', '1')");
            var issue = Id("INSERT INTO mg_dowody (typdo, opera) VALUES ('WZO', '2')");
            var shift = Id("INSERT INTO mg_dowody (typdo, opera) VALUES ('MMO', '5')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('OB-A', 'Blacha OB')");
            var plain = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('OB-B', 'Pręt OB')");
            EdenHost.Execute("INSERT INTO mg_kody_kreskowe (id_mg_slin, kod_kreskowy) VALUES (:s, '5901234500011')", "s", item);
            // aLine is set in the loop to the month-3 receipt of OB-A in OB1, the line that MP03S
            // is then opened for.
            long aLine = 0;
            // Month 2 before the period, month 4 after it, OB2 another warehouse; month 3: +6, -4, a shift of 3 both ways, +1 of another item.
            foreach (var (month, warehouse, type, opera, what, quantity, price) in new[] {
                (2, store, receipt, "1", item, 10m, 2m), (3, store, receipt, "1", item, 6m, 2m), (3, store, issue, "2", item, 4m, 2m),
                (3, store, shift, "5", item, 3m, 2m), (3, store, receipt, "1", plain, 1m, 5m), (3, other, receipt, "1", item, 100m, 2m), (4, store, receipt, "1", item, 50m, 2m) })
            {
                // The document number is month × 10 + quantity, e.g. 36 for month 3 with 6 units,
                // which keeps the rows' numbers apart.
                var doc = Id("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_dowody, opera, numer, rok_kal, ksiegi, mc_kal) VALUES (:m, :t, :o, :n, 2091, 1, :c)",
                    "m", warehouse, "t", type, "o", opera, "n", month * 10 + (int)quantity, "c", month);
                var id = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, lporz, opera, id_mg_slin, ilosc, cena0) VALUES (:d, 1, :o, :s, :q, :p)",
                    "d", doc, "o", opera, "s", what, "q", quantity, "p", price);
                // Only the +6 line matches: it is in month 3 and in OB1, it is a receipt, and it
                // is of OB-A.
                if (month == 3 && warehouse == store && opera == "1" && what == item)
                    aLine = id;
            }
            var panel = M1Shipped.Open("edenmp03", "MP03");
            try
            {
                EdenHost.Dialogs.Clear();
                // The period starts and ends in month 3 of 2091, in warehouse OB1.
                foreach (var (name, value) in new[] { ("MP03_prrmm1", "(2091,1,03)"), ("MP03_prrmm2", "(2091,1,03)"), ("MP03_ff_magazyn", "OB1") })
                    Choose(panel, name, value);
                Application.DoEvents();
                var c = panel.ControlPanelController;
                // Four lines fall in OB1's month 3: +6, −4, the shift of 3, and +1 of OB-B.
                Assert.True(EdenHost.Dialogs.Count == 0 && c.Count == 4, Dialogs + " rows " + c.Count);
                // At their places: the count; receipts 6 + 3 + 1 (value 23), issues 4 + 3 (14), balance 3 (9).
                Assert.Equal("4 10.0000 23.0000 7.0000 14.0000 3.0000 9.0000", string.Join(" ", new[] { (900, 40), (360, 30), (360, 70), (590, 30), (590, 70), (810, 30), (810, 70) }
                    .Select(xy => panel.PictureBox.PainterParams.Single(p => p.IsText && p.PointText.X == xy.Item1 && p.PointText.Y == xy.Item2).TextLabel.Trim().Replace(",", ".").Replace("\u00a0", "").Replace(" ", ""))));

                // Routine 3 runs after the barcode is typed; the three month-3 lines of OB-A in
                // OB1 carry it.
                EdenPanels.WithAnswers(() => { BankRenmeVexBankRoutinesTests.ToolItem(panel, "MP03_kodkreskowy").Text = "5901234500011"; c.RunAlgorCv(3, "kodkreskowy"); return true; });
                Assert.Equal("OB-A,OB-A,OB-A", string.Join(",", Enumerable.Range(0, c.Count).Select(i => { c.Position = i; return Convert.ToString(c.GetCellValue("indek")); })));
                // The search box is expected to be empty again after the search.
                Assert.Equal("", BankRenmeVexBankRoutinesTests.ToolItem(panel, "MP03_kodkreskowy").Text);

                EdenHost.Dialogs.Clear();
                // MP03S is opened for the +6 receipt line of OB-A, so it shows that item's stock
                // in OB1.
                var stock = M1Shipped.Spec(panel, aLine, "M1MP03S", "MP03S");
                Application.DoEvents();
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                var drawn = Drawn(stock);
                // With its spaces removed, the title reads as one run of text.
                Assert.Contains("StanindeksuOB-Anamag.OB1", drawn);
                // Before: 10 (20); in: 6 + 3 (18), out: 4 + 3 (14); at the end 12 (24).
                Assert.Equal(new[] { "10.00", "20.00", "9.00", "7.00", "12.00", "18.00", "14.00", "24.00" }, drawn.Skip(Array.IndexOf(drawn, "Wartość:") + 1).Take(8));

                // The periods are a pair: an end chosen before the start takes the start with it.
                EdenHost.Dialogs.Clear();
                // Choosing an end before the start makes the start follow it to month 2.
                Choose(panel, "MP03_prrmm2", "(2091,1,02)");
                Assert.Equal("(2091,1,02)", Convert.ToString(((ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "MP03_prrmm1")).ComboBox.SelectedValue));
                // The other warehouse holds one line in months 2-3: a viewer of one row loads it.
                Choose(panel, "MP03_prrmm2", "(2091,1,03)");
                // OB2 holds only its month-3 receipt of 100 in the two months now chosen.
                Choose(panel, "MP03_ff_magazyn", "OB2");
                Application.DoEvents();
                Assert.True(EdenHost.Dialogs.Count == 0 && c.Count == 1, Dialogs + " rows " + c.Count);
                Assert.Equal(100m, Convert.ToDecimal(c.GetCellValue("ilosc")));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
