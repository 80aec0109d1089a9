/*
 * Drives shipped estimate, warehouse-document, stocktaking, receipt, parking-income and weighing
 * panels through edits, and checks what their column rules write into other cells or show as
 * dialogs. Each test connects and inserts its own rows through Id. It opens a shipped master with
 * M1Shipped.Open and, where the rule lives on a spec, the spec panel below it for one master id.
 * BeginEdit puts the chosen row into edit mode, and Change sets one cell and runs its rule, after
 * which cells, dialogs or lists are read back. Every test disposes its form in a finally block and
 * deletes its test rows, dependent tables first.
 */
using System;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The field rules of the cost estimates' lines (MR02S) and warehouse documents (MR02SB) and of the stocktaking
    /// sheets' lines (MI02SPEC), the receipts' and parking incomes' dates (SR02, SR06), the estimates' order (MR02), an estimate group's lines (MR02SGR1) and the weighings' contractor (MR07), run from their shipped columns as an edit
    /// changes them.
    /// </summary>
    [Collection("Eden")]
    public class M1EstimateStocktakingFieldRulesTests
    {
        /// <summary>
        /// Appends RETURNING id to the given INSERT and converts the returned scalar to long. The
        /// parameters come as alternating name and value, so ("j", unit) binds :j to unit.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// Stores the value first and then runs the column's rule with the stage argument 3, so the
        /// rule reads the new value. The date checks further down call RunAlgorCv with 2 themselves
        /// instead.
        /// </summary>
        private static void Change(MyControlPanel panel, string field, object value)
        {
            panel.ControlPanelController.SetCellValue(field, value);
            panel.ControlPanelController.RunAlgorCv(3, field);
        }

        /// <summary>
        /// Selects the row by its id, then begins an edit with OK given as the answer to any dialog
        /// it raises. If the panel does not reach edit mode, the assertion fails with the collected
        /// dialogs joined by " | ", so a refusal's message shows in the test output.
        /// </summary>
        private static void BeginEdit(MyControlPanel panel, long id)
        {
            EdenPanels.SelectRow(panel, "id", id);
            // Cleared here so the failure message carries only this edit's dialogs.
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
            Assert.True(panel.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
        }

        [Fact]
        public void Mr02sFindsAnItemByAnotherFirmsIndexWithItsData()
        {
            EdenHost.Connect();
            // The rows make a foreign-index case: a unit, an item using it with pkwiu '24.20', the
            // index 'DOST-777' tied to that item in mg_slin_obcy, and an estimate with one line
            // that has no item yet.
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('mb')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, pkwiu) VALUES ('RUR-20', 'Rura stalowa 20', :j, '24.20')", "j", unit);
            EdenHost.Execute("INSERT INTO mg_slin_obcy (id_mg_slin, indek_obcy) VALUES (:s, 'DOST-777')", "s", item);
            var estimate = Id("INSERT INTO mg_kosztorys (numer, lporz) VALUES ('K9', 909)");
            var line = Id("INSERT INTO mg_kosztorys_poz (id_mg_kosztorys, lporz, nazwa, ilosc) VALUES (:k, 1, 'Nowa', 2)", "k", estimate);
            var panel = M1Shipped.Open("edenmr02srules", "MR02");
            try
            {
                // The MR02S lines panel is opened below the MR02 master for this estimate, and the
                // line is edited there.
                var lines = M1Shipped.Spec(panel, estimate, "M1MR02S", "MR02S");
                BeginEdit(lines, line);
                // An index that no item carries leaves the line without an item, so id_mg_slin
                // reads as DBNull.
                Change(lines, "indek_obcy", "BRAK-1");
                Assert.True(lines.ControlPanelController.GetCellValue("id_mg_slin") is DBNull);
                // The foreign index matches the mg_slin_obcy row, so the rule sets id_mg_slin to
                // the item's id.
                Change(lines, "indek_obcy", "DOST-777");
                Assert.Equal(item, Convert.ToInt64(lines.ControlPanelController.GetCellValue("id_mg_slin")));
                // The id_mg_slin rule is run on its own after the index rule set the item. The
                // next three assertions check what this run did: the item's name, unit id and
                // pkwiu copied into the line.
                lines.ControlPanelController.RunAlgorCv(3, "id_mg_slin");
                Assert.Equal("Rura stalowa 20", lines.ControlPanelController.GetCellValue("nazwa"));
                Assert.Equal(unit, Convert.ToInt64(lines.ControlPanelController.GetCellValue("id_mg_jmiar")));
                Assert.Equal("24.20", lines.ControlPanelController.GetCellValue("pkwiu"));
                // The edit is cancelled, not saved; the assertions only read the panel's cells.
                lines.ControlPanelController.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                // Lines are deleted before their estimate, and foreign indexes before their item.
                EdenHost.Execute("DELETE FROM mg_kosztorys_poz WHERE id_mg_kosztorys = :k; DELETE FROM mg_kosztorys WHERE id = :k; " +
                    "DELETE FROM mg_slin_obcy WHERE id_mg_slin = :s; DELETE FROM mg_slin WHERE id = :s", "k", estimate, "s", item);
            }
        }

        [Fact]
        public void Mr02sbNumbersADocumentInItsTypeAndYear()
        {
            EdenHost.Connect();
            // The edited document has no type or number yet; the three others give the numbering
            // rule something to count.
            var estimate = Id("INSERT INTO mg_kosztorys (numer, lporz) VALUES ('K11', 911)");
            var doc = Id("INSERT INTO mg_kosztorys_velsavik (id_mg_kosztorys, data) VALUES (:k, current_date)", "k", estimate);
            // Two RW documents, numbered 4 this year and 11 a year back, and one PZ numbered 9,
            // all for the same estimate.
            EdenHost.Execute("INSERT INTO mg_kosztorys_velsavik (id_mg_kosztorys, typdo, numer, data) VALUES (:k, 'RW', 4, current_date), (:k, 'PZ', 9, current_date), " +
                "(:k, 'RW', 11, current_date - interval '1 year')", "k", estimate);
            var panel = M1Shipped.Open("edenmr02sbnum", "MR02");
            try
            {
                var docs = M1Shipped.Spec(panel, estimate, "M1MR02SB", "MR02SB");
                BeginEdit(docs, doc);
                // Choosing RW numbers the document within RW and the current year. Only RW 4
                // qualifies, since PZ 9 is another type and RW 11 another year, so the rule gives
                // 4 + 1 = 5.
                Change(docs, "typdo", "RW");
                Assert.Equal(5, Convert.ToInt32(docs.ControlPanelController.GetCellValue("numer")));
                docs.ControlPanelController.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_kosztorys_velsavik WHERE id_mg_kosztorys = :k; DELETE FROM mg_kosztorys WHERE id = :k", "k", estimate);
            }
        }

        [Fact]
        public void Mi02specShowsTheNameAndUnitOfTheItemChosen()
        {
            EdenHost.Connect();
            // The group's year comes from the clock, so the group belongs to the year the test
            // runs in.
            var year = DateTime.Now.Year;
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('kpl')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar) VALUES ('ZAW-1', 'Zawór kulowy', :j)", "j", unit);
            var group = Id("INSERT INTO mg_grupy_inw (grupa, rok, roznice_dopisano) VALUES ('MI02R', :y, false)", "y", year);
            var sheet = Id("INSERT INTO mg_asn_bc (id_mg_grupy_inw, nr_arkusza) VALUES (:g, 1)", "g", group);
            // The sheet line has a quantity but no item; choosing one is the edit under test.
            var line = Id("INSERT INTO mg_asn_bc_poz (id_mg_asn_bc, lporz, ilosc) VALUES (:a, 1, 4)", "a", sheet);
            var panel = M1Shipped.Open("edenmi02rules", "MI02");
            try
            {
                var spec = M1Shipped.Spec(panel, sheet, "M1MI02SPEC", "MI02SPEC");
                BeginEdit(spec, line);
                // Choosing the item fills the display columns f_nazwa and f_jmiar from the item
                // and from its unit's row.
                Change(spec, "id_mg_slin", item);
                Assert.Equal("Zawór kulowy", spec.ControlPanelController.GetCellValue("f_nazwa"));
                Assert.Equal("kpl", spec.ControlPanelController.GetCellValue("f_jmiar"));
                spec.ControlPanelController.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                // Children are deleted before parents: line, sheet, group, then item.
                EdenHost.Execute("DELETE FROM mg_asn_bc_poz WHERE id = :l; DELETE FROM mg_asn_bc WHERE id = :a; DELETE FROM mg_grupy_inw WHERE id = :g; DELETE FROM mg_slin WHERE id = :s",
                    "l", line, "a", sheet, "g", group, "s", item);
            }
        }
    
        [Fact]
        public void Sr06AndSr02WarnOfADateOutsideTheCalculationMonth()
        {
            EdenHost.Connect();
            // Both documents sit in calculation year 2026, month 11, the month the date rule
            // checks against.
            var income = Id("INSERT INTO mg_wpl_park (rok, mc, status) VALUES (2026, 11, false)");
            var receipt = Id("INSERT INTO mg_velsavik (rok_kal, mc_kal, opera) VALUES (2026, 11, '2')");
            var panel = M1Shipped.Open("edensr06data", "SR06");
            try
            {
                // The calculation year and month are saved into the form's view as shorts under
                // :rokKal and :mcKal before the edit starts.
                panel.MyForm.SaveView(":rokKal", (short)2026);
                panel.MyForm.SaveView(":mcKal", (short)11);
                BeginEdit(panel, income);
                // A date inside November 2026 matches the calculation month.
                panel.ControlPanelController.SetCellValue("data", new DateTime(2026, 11, 20));
                EdenHost.Dialogs.Clear();
                // The rule runs with stage 2 and no answers prepared, and the dialog list must
                // stay empty.
                panel.ControlPanelController.RunAlgorCv(2, "data");
                Assert.Empty(EdenHost.Dialogs);
                // 20 November 2025 has the right month but the wrong year, which is enough to draw
                // the warning; the warning is answered with OK.
                panel.ControlPanelController.SetCellValue("data", new DateTime(2025, 11, 20));
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(2, "data"); return true; }, "OK");
                Assert.Contains("Data dokumentu jest niezgodna z miesiącem obliczeniowym!", string.Join(" | ", EdenHost.Dialogs));
                panel.ControlPanelController.CancelEdit();
                // The SR06 form is closed before SR02 opens, and panel is reassigned so the
                // finally block disposes whichever form is open last.
                panel.MyForm.Dispose();

                panel = M1Shipped.Tab("SR02");
                panel.MyForm.SaveView(":rokKal", (short)2026);
                panel.MyForm.SaveView(":mcKal", (short)11);
                BeginEdit(panel, receipt);
                // 31 October 2026 falls one day before the calculation month and draws the same
                // warning on the receipts.
                panel.ControlPanelController.SetCellValue("data", new DateTime(2026, 10, 31));
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(2, "data"); return true; }, "OK");
                Assert.Contains("Data dokumentu jest niezgodna z miesiącem obliczeniowym!", string.Join(" | ", EdenHost.Dialogs));
                panel.ControlPanelController.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_wpl_park WHERE id = :i; DELETE FROM mg_velsavik WHERE id = :r", "i", income, "r", receipt);
            }
        }
    
        [Fact]
        public void MslinkropkikosztListsTheLineWarehousesCurrentItemsByIndexAndName()
        {
            EdenHost.Connect();
            var set = Id("INSERT INTO mg_aslin (aslin) VALUES ('K5')");
            var other = Id("INSERT INTO mg_aslin (aslin) VALUES ('K6')");
            // The store belongs to set K5 and is the estimate line's warehouse, which ties the
            // line's lookup to set K5.
            var store = Id("INSERT INTO mg_magazyny (magazyn, id_mg_aslin) VALUES ('K5', :a)", "a", set);
            var estimate = Id("INSERT INTO mg_kosztorys (numer, lporz) VALUES ('K5', 905)");
            var line = Id("INSERT INTO mg_kosztorys_poz (id_mg_kosztorys, lporz, nazwa, id_mg_magazyny) VALUES (:k, 1, 'Nowa', :m)", "k", estimate, "m", store);
            // The expected lists follow from these rows. In K5, the names matching "rura" are
            // K5-R20 and K5-R25; K5-R32 drops out for its statu true, and K6-R20 for belonging to
            // set K6.
            EdenHost.Execute("INSERT INTO mg_slin (indek, nazwa, id_mg_aslin, statu) VALUES ('K5-R20', 'Rura 20', :a, false), ('K5-R25', 'Rura 25', :a, false), " +
                "('K5-R32', 'Rura 32', :a, true), ('K6-R20', 'Rura 20', :o, false), ('K5-Z1', 'Zawór', :a, false)", "a", set, "o", other);
            var panel = M1Shipped.Open("edenmslinkoszt", "MR02");
            try
            {
                var lines = M1Shipped.Spec(panel, estimate, "M1MR02S", "MR02S");
                EdenPanels.SelectRow(lines, "id", line);
                // The line's item cell opens its lookup (the column's kropki_dalvofen) as its drop-down does.
                var column = lines.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_mg_slin") + 1;
                // The grid row comes from the controller's current position through the binder, so
                // the current cell lands on the selected line's item cell.
                lines.Grid.CurrentCell.MoveTo(lines.Grid.Binder.PositionToRowIndex(lines.ControlPanelController.Position), column);
                EdenPanels.WithAnswers(() => { lines.Grid.CurrentCell.ShowDropDown(); return true; });
                // The lookup panel opened by the drop-down is found by its name below the form's
                // selected tab.
                var items = (MyControlPanel)DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "MSLINKROPKIKOSZT");
                EdenHost.Dialogs.Clear();
                // The name filter is typed in lower case and still matches the "Rura" names,
                // giving K5-R20 and K5-R25.
                EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(items, "MSLINKROPKIKOSZT_naz").Text = "rura");
                Assert.Equal("K5-R20,K5-R25", Indexes(items));
                // The name filter is emptied first so the index filter works alone; "K5-Z" then
                // matches only K5-Z1.
                EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(items, "MSLINKROPKIKOSZT_naz").Text = "");
                EdenPanels.WithAnswers(() => BankRenmeVexBankRoutinesTests.ToolItem(items, "MSLINKROPKIKOSZT_ind").Text = "K5-Z");
                Assert.Equal("K5-Z1", Indexes(items));
                // The filtering raised no dialog since the list was cleared.
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_kosztorys_poz WHERE id = :l; DELETE FROM mg_kosztorys WHERE id = :k; DELETE FROM mg_slin WHERE id_mg_aslin IN (:a, :o); " +
                    "DELETE FROM mg_magazyny WHERE id = :m; DELETE FROM mg_aslin WHERE id IN (:a, :o)", "l", line, "k", estimate, "m", store, "a", set, "o", other);
            }
        }

        [Fact]
        public void Mr02AnOrderBringsItsContractsManagerAndOneWithoutAContractKeepsTheSetOneAndMr07ShowsTheWeighingsContractor()
        {
            EdenHost.Connect();
            // The rows are a contract with a person set, an order tied to it, a bare order with no
            // contract, an estimate that already has a manager, one that has none, and a weighing
            // for MR07.
            var contract = Id("INSERT INTO ks_umowy (nr_umowy, osoba) VALUES ('U/7', 'Anna Kierownik')");
            var order = Id("INSERT INTO sl_zlece (nr_zlece, id_ks_umowy) VALUES ('Z/7', :u)", "u", contract);
            var bare = Id("INSERT INTO sl_zlece (nr_zlece) VALUES ('Z/7B')");
            var estimate = Id("INSERT INTO mg_kosztorys (numer, lporz, kierownik) VALUES ('K7', 907, 'Jan Poprzedni')");
            var empty = Id("INSERT INTO mg_kosztorys (numer, lporz) VALUES ('K8', 908)");
            var weighing = Id("INSERT INTO mg_wazenia (nr_zrodlowy) VALUES (701)");
            var panel = M1Shipped.Open("edenmr02zlece", "MR02");
            try
            {
                BeginEdit(panel, estimate);
                // An order with a contract copies the contract's osoba into kierownik, replacing
                // the value the estimate had.
                Change(panel, "id_sl_zlece", order);
                Assert.Equal("Anna Kierownik", panel.ControlPanelController.GetCellValue("kierownik"));
                // Cancelling puts the stored kierownik back before the next case begins a fresh
                // edit of the same estimate.
                panel.ControlPanelController.CancelEdit();
                BeginEdit(panel, estimate);
                // An order without a contract leaves kierownik at the value stored with the
                // estimate.
                Change(panel, "id_sl_zlece", bare);
                Assert.Equal("Jan Poprzedni", panel.ControlPanelController.GetCellValue("kierownik"));
                panel.ControlPanelController.CancelEdit();
                BeginEdit(panel, empty);
                // An estimate with no manager takes the contract's person the same way.
                Change(panel, "id_sl_zlece", order);
                Assert.Equal("Anna Kierownik", panel.ControlPanelController.GetCellValue("kierownik"));
                panel.ControlPanelController.CancelEdit();
                // The MR02 form is disposed before MR07 opens, and panel is reassigned for the
                // finally block.
                panel.MyForm.Dispose();

                panel = M1Shipped.Tab("MR07");
                BeginEdit(panel, weighing);
                // The id set on id_kontr_perso is read back from the display column
                // f_id_kontr_perso; no contractor row is created for it.
                Change(panel, "id_kontr_perso", 4242L);
                Assert.Equal(4242L, Convert.ToInt64(panel.ControlPanelController.GetCellValue("f_id_kontr_perso")));
                panel.ControlPanelController.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_kosztorys WHERE id IN (:e, :f); DELETE FROM sl_zlece WHERE id IN (:z, :b); DELETE FROM ks_umowy WHERE id = :u; DELETE FROM mg_wazenia WHERE id = :w",
                    "e", estimate, "f", empty, "z", order, "b", bare, "u", contract, "w", weighing);
            }
        }

        [Fact]
        public void Mr02sgr1AnItemBringsItsNameUnitAndVatRateToTheGroupsLine()
        {
            EdenHost.Connect();
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('m2')");
            var vat = Id("INSERT INTO sl_vat (st_vat) VALUES ('8')");
            // The item carries a unit and a VAT rate, which together with its name are the three
            // values the group line should take.
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, id_sl_vat) VALUES ('BL-2', 'Blacha 2 mm', :j, :v)", "j", unit, "v", vat);
            var estimate = Id("INSERT INTO mg_kosztorys (numer, lporz) VALUES ('K10', 910)");
            var group = Id("INSERT INTO mg_kosztorys_grupy (id_mg_kosztorys, nazwa) VALUES (:k, 'Dach')", "k", estimate);
            // The line belongs both to the estimate and to the group 'Dach'.
            var line = Id("INSERT INTO mg_kosztorys_poz (id_mg_kosztorys, id_mg_kosztorys_grupy, lporz, nazwa) VALUES (:k, :g, 1, 'Nowa')", "k", estimate, "g", group);
            var panel = M1Shipped.Open("edenmr02sgr1", "MR02");
            try
            {
                var groups = M1Shipped.Spec(panel, estimate, "M1MR02SGR", "MR02SGR");
                // The group row is selected first, and the MR02SGR1 lines panel is then found
                // below the groups panel.
                EdenPanels.SelectRow(groups, "id", group);
                var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(groups, "MR02SGR1");
                BeginEdit(lines, line);
                // Choosing the item fills the line's nazwa, id_mg_jmiar and id_sl_vat from the
                // item.
                Change(lines, "id_mg_slin", item);
                Assert.Equal("Blacha 2 mm", lines.ControlPanelController.GetCellValue("nazwa"));
                Assert.Equal(unit, Convert.ToInt64(lines.ControlPanelController.GetCellValue("id_mg_jmiar")));
                Assert.Equal(vat, Convert.ToInt64(lines.ControlPanelController.GetCellValue("id_sl_vat")));
                lines.ControlPanelController.CancelEdit();
            }
            finally
            {
                panel.MyForm.Dispose();
                // Line, group and estimate are deleted first, then the item, then the VAT rate it
                // references.
                EdenHost.Execute("DELETE FROM mg_kosztorys_poz WHERE id = :l; DELETE FROM mg_kosztorys_grupy WHERE id = :g; DELETE FROM mg_kosztorys WHERE id = :k; " +
                    "DELETE FROM mg_slin WHERE id = :s; DELETE FROM sl_vat WHERE id = :v", "l", line, "g", group, "k", estimate, "s", item, "v", vat);
            }
        }

        /// <summary>
        /// Steps the controller's Position over every row from 0 to Count - 1, reads each indek and
        /// joins them with commas in ordinal order, so the result does not depend on the panel's
        /// own sort. An empty panel gives "", and the panel is left on its last row.
        /// </summary>
        private static string Indexes(MyControlPanel panel) => string.Join(",", Enumerable.Range(0, panel.ControlPanelController.Count)
            .Select(i => { panel.ControlPanelController.Position = i; return panel.ControlPanelController.GetCellValue("indek").ToString(); }).OrderBy(x => x, StringComparer.Ordinal));
    }
}
