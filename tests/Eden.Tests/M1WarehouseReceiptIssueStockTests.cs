using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// M1's warehouse documents as a user enters them (308_m1_document_kinds_receipt_issue_stock.sql): document kinds on
    /// MA01, each given to a warehouse on MA02DOK, an item with its unit and VAT rate on MS01, a receipt on MR01 with its
    /// line on MR01SPEC, the batch stock following it, an issue taking part of it.
    /// </summary>
    [Collection("Eden")]
    public class M1WarehouseReceiptIssueStockTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>Runs the action with the panel's window active and its grid focused, as a user's click has them.</summary>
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

        /// <summary>Chooses the value in the tool-strip combo as a user does.</summary>
        private static void Choose(MyControlPanel panel, string combo, object value)
        {
            var box = (ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, combo);
            Active(panel, () => EdenPanels.WithAnswers(() => { box.ComboBox.SelectedValue = value; return true; }));
        }

        /// <summary>Clicks the panel's own tool-strip item (not one of the same name on a panel below it).</summary>
        private static void Click(MyControlPanel panel, string item) => Active(panel, () => EdenPanels.Click(M1GratingOffersOrdersTests.OwnStrip(panel, panel.MyForm), item, "OK"));

        /// <summary>A left click on the cell of the column in the row being edited, as the mouse gives it to the grid.</summary>
        private static void Enter(MyControlPanel panel, string column)
        {
            var grid = panel.Grid;
            grid.ScrollCellInView(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex(column));
            var p = grid.ViewLayout.RowColToPoint(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex(column), GridCellSizeKind.VisibleSize);
            var at = (IntPtr)((p.Y + 5) << 16 | (p.X + 5));
            Active(panel, () => EdenPanels.WithAnswers(() => { Send(grid, 0x0201, (IntPtr)1, at); Send(grid, 0x0202, IntPtr.Zero, at); return true; }, "OK"));
            Assert.True(grid.Binder.NameToColIndex(column) == grid.CurrentCell.ColIndex, column + ": " + Dialogs);
        }

        /// <summary>Clicks the column's cell of the row being edited, opens its list and clicks the entry shown as text.</summary>
        internal static void PickFromList(MyControlPanel panel, string column, string text)
        {
            Enter(panel, column);
            var cell = (Eden.Src.Gui.Controls.Grid.MyGridComboBoxCellRenderer)panel.Grid.CurrentCell.Renderer;
            EdenPanels.WithAnswers(() => { panel.Grid.CurrentCell.ShowDropDown(); return true; });
            cell.Lb.Dct.GetItem(cell.Lb.Dct.FindKey(text), out var entry);
            cell.Lb.SelectedIndex = cell.Lb.Dct.IndexOf(entry);
            Active(panel, () => EdenPanels.WithAnswers(() => { typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(cell.Lb, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) }); return true; }, "OK"));
        }

        private static void Send(Control target, int message, IntPtr wParam, IntPtr lParam) =>
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { Message.Create(target.Handle, message, wParam, lParam) });

        /// <summary>Clicks each column's cell of the row being edited and types its text there.</summary>
        internal static void Type(MyControlPanel panel, params string[] values)
        {
            for (var i = 0; i < values.Length; i += 2)
            {
                Enter(panel, values[i]);
                Active(panel, () => EdenPanels.WithAnswers(() => { GridCellTypingTests.TypeKeys(panel.Grid, values[i + 1]); return true; }, "OK"));
            }
        }

        /// <summary>Opens the lookup of the column of the row being edited, as its cell's button does, and inserts its row of the id ("F3 Wstaw").</summary>
        internal static void Pick(MyControlPanel panel, string column, string lookup, object id)
        {
            Enter(panel, column);
            EdenPanels.WithAnswers(() => { panel.Grid.CurrentCell.ShowDropDown(); return true; });
            var rows = (MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, lookup);
            Assert.True(rows != null, Dialogs);
            EdenPanels.SelectRow(rows, "id", id);
            var insert = rows.ToolStrips[0].Items.OfType<ToolStripItem>().First(i => i.Text == "F3 Wstaw");
            EdenPanels.WithAnswers(() => { insert.PerformClick(); return true; }, "OK");
        }

        /// <summary>Clicks Dodaj, types the values and clicks Zapisz; returns the dialogs.</summary>
        private static string Add(MyControlPanel panel, params string[] values)
        {
            EdenHost.Dialogs.Clear();
            Click(panel, "TBSTDADD");
            Assert.True(panel.ControlPanelController.IsEdit, Dialogs);
            Type(panel, values);
            Click(panel, "TBSTDSAVE");
            return Dialogs;
        }

        /// <summary>
        /// A warehouse's document kind changed on MA02DOK as a user changes it: another kind picked from the cell's list, the
        /// row's header clicked, Zapisz: the picked kind is stored.
        /// </summary>
        [Fact]
        public void AKindPickedFromItsListOnMa02dokIsSavedAfterAClickOnTheRowHeader()
        {
            EdenHost.Connect();
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M112', 'Magazyn boczny')");
            var receipt = Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('PZ112', 'Przyjęcie', '1')");
            var issue = Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('RI112', 'Rozchód', '2')");
            var given = Id("INSERT INTO mg_dowody_combo (id_mg_magazyny, id_mg_dowody) VALUES (:m, :d)", "m", store, "d", receipt);
            var stores = M1Shipped.Open("edenmg112", "MA02");
            try
            {
                var kinds = M1Shipped.Spec(stores, store, "M1MA02DOK", "MA02DOK");
                EdenPanels.SelectRow(kinds, "id", given);
                EdenHost.Dialogs.Clear();
                PickFromList(kinds, "id_mg_dowody", "RI112");
                var grid = kinds.Grid;
                var p = grid.ViewLayout.RowColToPoint(grid.CurrentCell.RowIndex, 0, GridCellSizeKind.VisibleSize);
                var at = (IntPtr)((p.Y + 5) << 16 | (p.X + 5));
                Active(kinds, () => EdenPanels.WithAnswers(() => { Send(grid, 0x0201, (IntPtr)1, at); Send(grid, 0x0202, IntPtr.Zero, at); return true; }, "OK"));
                Click(kinds, "TBSTDSAVE");

                Assert.True(issue.Equals(Convert.ToInt64(EdenHost.Scalar("SELECT id_mg_dowody FROM mg_dowody_combo WHERE id = :id", "id", given))), Dialogs);
            }
            finally
            {
                stores.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_dowody_combo WHERE id_mg_magazyny = :m; DELETE FROM mg_dowody WHERE id IN (:r, :i); DELETE FROM mg_magazyny WHERE id = :m",
                    "m", store, "r", receipt, "i", issue);
            }
        }

        /// <summary>MA02 with two warehouses, the second current and its kinds listed on MA02DOK below: a click on the first's
        /// row header makes it current, so MA02DOK lists the first's kinds.</summary>
        [Fact]
        public void AClickOnAWarehousesRowHeaderListsItsKindsBelow()
        {
            EdenHost.Connect();
            var first = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M166A', 'Magazyn pierwszy')");
            var second = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('M166B', 'Magazyn drugi')");
            var kind = Id("INSERT INTO mg_dowody (typdo, nazwa, opera) VALUES ('WZ166', 'Wydanie', '2')");
            var firsts = Id("INSERT INTO mg_dowody_combo (id_mg_magazyny, id_mg_dowody) VALUES (:m, :d)", "m", first, "d", kind);
            var stores = M1Shipped.Open("edenmg166", "MA02");
            try
            {
                var kinds = M1Shipped.Spec(stores, second, "M1MA02DOK", "MA02DOK");
                var grid = stores.Grid;
                var p = grid.ViewLayout.RowColToPoint(grid.Binder.PositionToRowIndex(stores.ControlPanelController.Find("id", first)), 0, GridCellSizeKind.VisibleSize);
                var at = (IntPtr)((p.Y + 5) << 16 | (p.X + 5));
                Active(stores, () => EdenPanels.WithAnswers(() => { Send(grid, 0x0201, (IntPtr)1, at); Send(grid, 0x0202, IntPtr.Zero, at); return true; }, "OK"));

                Assert.True(kinds.ControlPanelController.Find("id", firsts) >= 0, Dialogs);
            }
            finally
            {
                stores.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_dowody_combo WHERE id = :c; DELETE FROM mg_dowody WHERE id = :d; DELETE FROM mg_magazyny WHERE id IN (:a, :b)",
                    "c", firsts, "d", kind, "a", first, "b", second);
            }
        }

        [Fact]
        public void KindsOfAWarehouseTakeAReceiptLineWhoseBatchStockAnIssueTakesPartOf()
        {
            EdenHost.Connect();
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('sz105')");
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            var itemKind = Id("INSERT INTO mg_aslin (aslin) VALUES ('T105')");
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa, id_mg_aslin) VALUES ('M105', 'Magazyn glowny', :a)", "a", itemKind);
            EdenHost.Execute("DELETE FROM iksys.users_mc WHERE user_name = 'edenmg105'; INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) " +
                "VALUES ('edenmg105', 'M1', 2031, 6, 2031, 6, '1')");
            var kinds = M1Shipped.Open("edenmg105", "MA01");
            try
            {
                var said = Add(kinds, "typdo", "PZ105", "nazwa", "Przyjęcie", "opera", "1") + Add(kinds, "typdo", "WZ105", "nazwa", "Wydanie", "opera", "2");
                var receiptKind = EdenHost.Scalar("SELECT id FROM mg_dowody WHERE typdo = 'PZ105'");
                var issueKind = EdenHost.Scalar("SELECT id FROM mg_dowody WHERE typdo = 'WZ105'");
                Assert.True(receiptKind != null && issueKind != null, said);

                var given = M1Shipped.Spec(EdenPanels.OpenTab(kinds.MyForm, "MMMA02", "MA02"), store, "M1MA02DOK", "MA02DOK");
                said = Add(given, "id_mg_dowody", "PZ105") + Add(given, "id_mg_dowody", "WZ105");
                Assert.True(2L.Equals(EdenHost.Scalar("SELECT count(*) FROM mg_dowody_combo WHERE id_mg_magazyny = :m AND id_mg_dowody IN (:r, :i)", "m", store, "r", receiptKind, "i", issueKind)), said);

                var items = EdenPanels.OpenTab(kinds.MyForm, "MMMS01", "MS01");
                Choose(items, "MS01_id_mg_aslin", itemKind);
                said = Add(items, "indek", "T001", "nazwa", "Sruba M8", "id_mg_jmiar", "sz105", "id_sl_vat", "23");
                var item = EdenHost.Scalar("SELECT id FROM mg_slin WHERE indek = 'T001' AND id_mg_jmiar = :j AND id_sl_vat = :v", "j", unit, "v", vat);
                Assert.True(item != null, said);

                var documents = EdenPanels.OpenTab(kinds.MyForm, "MMMR01", "MR01");
                Choose(documents, "MR01_id_mg_magazyny", store);
                Choose(documents, "MR01_id_mg_dowody", receiptKind);
                said = Add(documents, "osoba_odb", "Jan Odbiorca");
                var receipt = EdenHost.Scalar("SELECT id FROM mg_velsavik WHERE id_mg_dowody = :k", "k", receiptKind);
                Assert.True(receipt != null, said);
                var lines = M1Shipped.Spec(documents, receipt, "M1MR01SPEC", "MR01SPEC");
                // A line without its index is not saved; with it picked, the line takes the item's name, unit and rate, the kind's operation.
                Assert.Contains("Uzupełnij indeks !!!", Add(lines));
                EdenHost.Dialogs.Clear();
                Pick(lines, "id_mg_slin", "MSLINKROPKI", item);
                Type(lines, "cena0", "2.5", "ilosc", "10");
                Click(lines, "TBSTDSAVE");
                Assert.True(("1|1|Sruba M8|" + unit + "|" + vat + "|10.000|2.50|10.000").Equals(EdenHost.Scalar("SELECT p.lporz || '|' || p.opera || '|' || p.nazwa2 || '|' || p.id_mg_jmiar || '|' || " +
                    "p.id_sl_vat || '|' || p.ilosc || '|' || p.cena0 || '|' || k.stan FROM mg_velsavik_pozycje p JOIN mg_kpr k ON k.id_mg_velsavik_pozycje = p.id WHERE p.id_mg_velsavik = :d AND p.id_mg_slin = :s",
                    "d", receipt, "s", item)), Dialogs);
                var batch = EdenHost.Scalar("SELECT k.id FROM mg_kpr k JOIN mg_velsavik_pozycje p ON p.id = k.id_mg_velsavik_pozycje WHERE p.id_mg_velsavik = :d", "d", receipt);

                // An issue of 17 from the batch is more than it holds; of 4, picked with its item and price, it keeps 6.
                Choose(documents, "MR01_id_mg_dowody", issueKind);
                said = Add(documents, "osoba_odb", "Jan Odbiorca");
                var issue = EdenHost.Scalar("SELECT id FROM mg_velsavik WHERE id_mg_dowody = :k", "k", issueKind);
                Assert.True(issue != null, said);
                lines = M1Shipped.Spec(documents, issue, "M1MR01SPEC", "MR01SPEC");
                EdenHost.Dialogs.Clear();
                Click(lines, "TBSTDADD");
                Pick(lines, "id_mg_kpr", "SKPRKROPKI", batch);
                Type(lines, "ilosc", "17");
                Click(lines, "TBSTDSAVE");
                Assert.Contains("Ilość większa od stanu dostawy o 7.000", Dialogs);
                Type(lines, "ilosc", "4");
                Click(lines, "TBSTDSAVE");
                Assert.True(("2|" + item + "|Sruba M8|4.000|2.50|6.000").Equals(EdenHost.Scalar("SELECT string_agg(p.opera || '|' || p.id_mg_slin || '|' || p.nazwa2 || '|' || p.ilosc || '|' || " +
                    "p.cena0 || '|' || k.stan, ', ') FROM mg_velsavik_pozycje p JOIN mg_kpr k ON k.id = p.id_mg_kpr WHERE p.id_mg_velsavik = :d", "d", issue)), Dialogs);
            }
            finally
            {
                kinds.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_velsavik WHERE id_mg_magazyny = :m; DELETE FROM mg_dowody_combo WHERE id_mg_magazyny = :m; DELETE FROM mg_slin WHERE id_mg_aslin = :a; " +
                    "DELETE FROM mg_dowody WHERE typdo IN ('PZ105', 'WZ105'); DELETE FROM mg_magazyny WHERE id = :m; DELETE FROM mg_aslin WHERE id = :a; " +
                    "DELETE FROM mg_jmiar WHERE id = :j; DELETE FROM sl_vat WHERE id = :v", "m", store, "a", itemKind, "j", unit, "v", vat);
            }
        }
    }
}
