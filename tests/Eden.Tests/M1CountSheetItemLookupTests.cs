/*
 * Opens two item lookups from the id_mg_slin cell of document lines and types into their search
 * fields. One is MSLINKROPKI7, from a count sheet line of MI02; the other is MSLINKROPKIZR01, from
 * the warehouse items under a purchase invoice's line in ZR01. Each test makes two item sets and
 * ties the warehouse to one of them. It inserts one item of that set with statu true and one item
 * with a matching name in the other set, and the expected lists leave both out. Lookup opens a
 * row's item drop-down and returns the lookup panel, and Indexes reads back the listed codes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The item lookups of M1's document lines, opened from their shipped columns: the count sheet lines' MSLINKROPKI7 and a
    /// purchase invoice receipt's items' MSLINKROPKIZR01.
    /// </summary>
    [Collection("Eden")]
    public class M1CountSheetItemLookupTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Mslinkropki7ListsTheSheetWarehousesCurrentItemsByIndexAndName()
        {
            EdenHost.Connect();
            var set = Id("INSERT INTO mg_aslin (aslin) VALUES ('S7')");
            var other = Id("INSERT INTO mg_aslin (aslin) VALUES ('S8')");
            var store = Id("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('S7', :a)", "a", set);
            var group = Id("INSERT INTO mg_grupy_inw (grupa, rok, roznice_dopisano, id_mg_magazyny) VALUES ('MSL7', 2026, false, :m)", "m", store);
            var sheet = Id("INSERT INTO mg_asn_bc (id_mg_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", group);
            var line = Id("INSERT INTO mg_asn_bc_poz (id_mg_asn_bc, lporz, ilosc) VALUES (:a, 1, 2)", "a", sheet);
            // Of the five items only S7-K10 and S7-K20 are expected under "kątownik": S7-K30 has
            // statu true and S8-K10 belongs to the other set.
            EdenHost.Execute("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin, statu) VALUES ('S7-K10', 'Kątownik 10', :a, false), ('S7-K20', 'Kątownik 20', :a, false), " +
                "('S7-K30', 'Kątownik 30', :a, true), ('S8-K10', 'Kątownik 10', :o, false), ('S7-P1', 'Płaskownik', :a, false)", "a", set, "o", other);
            var panel = M1Shipped.Open("edenmslin7", "MI02");
            try
            {
                var lines = M1Shipped.Spec(panel, sheet, "M1MI02SPEC", "MI02SPEC");
                var items = Lookup(lines, line, "MSLINKROPKI7");
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(items, "MSLINKROPKI7_naz").Text = "kątownik");
                Assert.Equal("S7-K10,S7-K20", Indexes(items));
                // The name is cleared first, so the expected S7-P1 rests on the code alone.
                EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(items, "MSLINKROPKI7_naz").Text = "");
                EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(items, "MSLINKROPKI7_ind").Text = "S7-P");
                Assert.Equal("S7-P1", Indexes(items));
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_asn_bc_poz WHERE id = :l; DELETE FROM mg_asn_bc WHERE id = :s; DELETE FROM mg_grupy_inw WHERE id = :g; " +
                    "DELETE FROM mg_slin WHERE id_mg_aslin IN (:a, :o); DELETE FROM mg_magazyny WHERE id = :m; DELETE FROM mg_aslin WHERE id IN (:a, :o)",
                    "l", line, "s", sheet, "g", group, "a", set, "o", other, "m", store);
            }
        }

        [Fact]
        public void Mslinkropkizr01ListsTheReceiptWarehousesCurrentItemsByIndexNameUseAndOwnIndex()
        {
            F1AlgorTests.LogIn();
            var set = Id("INSERT INTO mg_aslin (aslin) VALUES ('Z1')");
            var other = Id("INSERT INTO mg_aslin (aslin) VALUES ('Z2')");
            var store = Id("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('Z1', :a)", "a", set);
            var receipt = Id("INSERT INTO mg_velsavik (id_mg_magazyny, rok_kal, mc_kal, numer) VALUES (:m, 2026, 3, 41)", "m", store);
            var invoice = Id("INSERT INTO ks_faz (nr_dowodu, rok_fak, anul) VALUES ('FZ/ZR01/1', 2026, false)");
            var line = Id("INSERT INTO ks_faz_poz (id_ks_faz, opis, id_mg_velsavik) VALUES (:f, 'Rury', :r)", "f", invoice, "r", receipt);
            // The receipt item is linked to the invoice line, which in turn is linked to the
            // receipt, so the test can reach the item from that line in ZR01.
            var item = Id("INSERT INTO mg_velsavik_pozycje (id_mg_velsavik, opera, ilosc, id_ks_faz_poz) VALUES (:r, '1', 2, :l)", "r", receipt, "l", line);
            EdenHost.Execute("INSERT INTO mg_slin (indek, nazwa, zastoso, indek_eto, id_mg_aslin, statu) VALUES ('Z1-R10', 'Rura 10', 'woda', 'AB 10', :a, false), " +
                "('Z1-R20', 'Rura 20', 'gaz', 'AB 20', :a, false), ('Z1-R30', 'Rura 30', 'woda', 'AB 30', :a, true), ('Z2-R10', 'Rura 10', 'woda', 'AB 10', :o, false)", "a", set, "o", other);
            var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
            try
            {
                EdenPanels.SelectRow(invoices, "id", invoice);
                EdenPanels.Click(invoices, "F1ZR01POZ");
                // Lets the window opened by the click be built before its panel is looked up on
                // the selected tab.
                Application.DoEvents();
                var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(invoices.MyForm.TabControl.SelectedTab, "ZAR01SPEC");
                EdenPanels.SelectRow(lines, "id", line);
                EdenPanels.Click(lines, "F1ZAR01SPECMG_PZ", "OK");
                Application.DoEvents();
                var items = (MyControlPanel)DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "ZAR01SPECMG_PZ");
                var lookup = Lookup(items, item, "MSLINKROPKIZR01");
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(lookup, "MSLINKROPKIZR01_naz").Text = "rura");
                Assert.Equal("Z1-R10,Z1-R20", Indexes(lookup));
                // The name field still holds "rura" here and in the steps below, yet each expected
                // list follows only the field last typed, so each search is expected to filter by
                // its own field alone.
                EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(lookup, "MSLINKROPKIZR01_zas").Text = "gaz");
                Assert.Equal("Z1-R20", Indexes(lookup));
                // "ab1" is expected to match "AB 10" but not "AB 20", passing over the space and
                // the case.
                EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(lookup, "MSLINKROPKIZR01_indeto").Text = "ab1");
                Assert.Equal("Z1-R10", Indexes(lookup));
                EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(lookup, "MSLINKROPKIZR01_ind").Text = "Z1-R2");
                Assert.Equal("Z1-R20", Indexes(lookup));
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                invoices.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik_pozycje WHERE id = :i; DELETE FROM ks_faz_poz WHERE id = :l; DELETE FROM ks_faz WHERE id = :f; DELETE FROM mg_velsavik WHERE id = :r; " +
                    "DELETE FROM mg_slin WHERE id_mg_aslin IN (:a, :o); DELETE FROM mg_magazyny WHERE id = :m; DELETE FROM mg_aslin WHERE id IN (:a, :o)",
                    "i", item, "l", line, "f", invoice, "r", receipt, "a", set, "o", other, "m", store);
            }
        }

        /// <summary>The lookup the panel's item cell opens on the row given, as its drop-down does (the column's kropki_dalvofen).</summary>
        private static MyControlPanel Lookup(MyControlPanel panel, object id, string name)
        {
            EdenPanels.SelectRow(panel, "id", id);
            // FindIndex is zero-based and the +1 gives the grid column MoveTo takes; if no column
            // maps id_mg_slin, the -1 becomes column 0.
            var column = panel.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_mg_slin") + 1;
            // PositionToRowIndex turns the controller's record position, set by SelectRow, into
            // the grid row the current cell moves to.
            panel.Grid.CurrentCell.MoveTo(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position), column);
            EdenPanels.WithAnswers(() => { panel.Grid.CurrentCell.ShowDropDown(); return true; });
            // The drop-down places the lookup on the form's selected tab, where it is found by
            // name; a control of another type makes the cast throw.
            return (MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, name);
        }

        /// <summary>
        /// Moves the controller's position to each row in turn to read indek, so the position is
        /// left on the last row. Codes are sorted ordinally, so "S7-K10" comes before "S7-K20".
        /// </summary>
        private static string Indexes(MyControlPanel panel) => string.Join(",", Enumerable.Range(0, panel.ControlPanelController.Count)
            .Select(i => { panel.ControlPanelController.Position = i; return panel.ControlPanelController.GetCellValue("indek").ToString(); }).OrderBy(x => x, StringComparer.Ordinal));
    }
}
