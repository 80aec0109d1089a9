/*
 * Tests that drive invoice and order panels cell by cell, as a user would, and then read the
 * stored rows back with SQL. Each test connects, inserts its rows through Id, and opens a panel
 * through M1Shipped. It then types values with Type, or picks them from a lookup the cell drops
 * down, and stores them with Save. Each expected row is checked as one concat_ws string, so a
 * single comparison covers several columns. Each test clears EdenHost.Dialogs before acting and
 * asserts afterwards that the list is still empty, so any message raised on the way fails with its
 * texts. The form is disposed in finally even when an assertion fails.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>What a user gives in the cells of an invoice (SR01: its contractor and payment method), of an own order's line (OR01SPEC: the index picked fills its name, unit and VAT) and of an outside order (OR02: its
    /// register and number, its contractor's cell, the date it is due and its contractor picked from the lookup) and its line (OR02SPEC: the index and warehouse), stored by the panel's Zapisz.</summary>
    [Collection("Eden")]
    public class M1InvoiceOrderCellsTests
    {
        /// <summary>
        /// Appending RETURNING id makes the scalar the new row's key, converted to long; the
        /// name-value pairs go on to EdenHost.Scalar as given, a parameter name then its value, as
        /// in "k", 5 binding :k.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        private static void Save(MyControlPanel panel)
        {
            // The panel's form is made the active window and its grid focused before the
            // controller saves, so the save runs with the panel in front as it would for a user;
            // "OK" is the answer handed to WithAnswers.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.Save(panel); return true; }, "OK");
        }

        /// <summary>Types the value into the current row's cell as a user does: the cell entered (its routine 1), the value left (2, 3).</summary>
        private static void Type(MyControlPanel panel, string column, object value)
        {
            // BeginEdit is called only when the controller is not yet editing, so consecutive Type
            // calls on one row share a single edit; RunAlgorCv(1, column) is the entering step
            // that must run before ChangeCell puts the value in.
            EdenPanels.WithAnswers(() => { if (!panel.ControlPanelController.IsEdit) panel.ControlPanelController.BeginEdit(); panel.ControlPanelController.RunAlgorCv(1, column); return true; }, "OK");
            EdenPanels.ChangeCell(panel, column, value);
        }

        [Fact]
        public void AnInvoicesContractorCellTypedGivesItHisPaymentMethodStoredWithItsKind()
        {
            EdenHost.Connect();
            // The contractor below points at this payment method; the test expects its key in the
            // invoice's id_mg_spzap although that cell is never typed.
            var transfer = Id("INSERT INTO mg_spzap (spzap, i_dni) VALUES ('przelew', 14)");
            // The inner Id creates the contractor carrying the payment method, and the outer one
            // creates his kontr_perso row of kind 'K'; that row's key is what the invoice's cell
            // takes.
            var client = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", Id("INSERT INTO kontr (skrot, id_mg_spzap) VALUES ('ACME', :s)", "s", transfer));
            var invoice = Id("INSERT INTO mg_sprzedaz (nr_faktury, anul, d_dowodu, d_sprzedazy, d_vat, term_p) VALUES (121, false, current_date, current_date, current_date, current_date + 14)");
            var panel = M1Shipped.Open("edensr01kontr", "SR01");
            try
            {
                // The invoice row is already stored, so the test edits it rather than adding one.
                EdenPanels.SelectRow(panel, "id", invoice);
                // Cleared after the panel has opened, so only messages raised by typing and saving
                // are counted.
                EdenHost.Dialogs.Clear();
                // zlepr is typed before the contractor's cell, in the order a user fills them.
                Type(panel, "zlepr", "K");
                Type(panel, "id_kontr_perso", client);
                Save(panel);

                // Both columns' GridEdit values are joined with a space, so one comparison checks
                // that each is "G".
                Assert.Equal("G G", panel.PanelParams.Columns["id_kontr_perso"].GridEdit + " " + panel.PanelParams.Columns["id_mg_spzap"].GridEdit);
                // With transfer 12 and client 34 the expected text is "K 12 34"; the payment
                // method's key arrives only through the contractor's cell routines.
                Assert.Equal($"K {transfer} {client}", EdenHost.Scalar("SELECT concat_ws(' ', zlepr, id_mg_spzap, id_kontr_perso) FROM mg_sprzedaz WHERE id = :i", "i", invoice));
                // The failure message lists every dialog raised, joined by " | ".
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void AnOutsideOrdersRegisterAndNumberAndItsLinesIndexAndWarehouseAreStored()
        {
            EdenHost.Connect();
            // The inner Id creates the mg_rejestry row 'SZO', and the order register 'ZO' points
            // at it; the order's id_mg_zam_rejestry takes the outer key.
            var register = Id("INSERT INTO mg_zam_rejestry (rejestr, id_mg_rejestry) VALUES ('ZO', :r)", "r", Id("INSERT INTO mg_rejestry (rejestr, netto_brutto) VALUES ('SZO', 'N')"));
            var store = Id("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('ZOM', 'Magazyn zamówień')");
            var item = Id("INSERT INTO mg_slin (indek, nazwa) VALUES ('T121', 'Towar zamówiony')");
            // A bare order with status 0, to which the test gives its register and number through
            // the cells.
            var order = Id("INSERT INTO mg_zam_obce (status) VALUES (0)");
            var panel = M1Shipped.Open("edenor02cells", "OR02");
            try
            {
                EdenPanels.SelectRow(panel, "id", order);
                EdenHost.Dialogs.Clear();
                Type(panel, "id_mg_zam_rejestry", register);
                Type(panel, "numer", 7);
                Save(panel);
                // The order's line panel OR02SPEC is opened only after the header is saved, for
                // this order's id.
                var lines = M1Shipped.Spec(panel, order, "M1OR02SPEC", "OR02SPEC");
                EdenPanels.WithAnswers(() => { lines.ControlPanelController.AddNew(); return true; }, "OK");
                // The warehouse is typed before the index, as the line's cells are ordered for a
                // user.
                Type(lines, "id_mg_magazyny", store);
                Type(lines, "id_mg_slin", item);
                Type(lines, "ilosc", 3m);
                Save(lines);

                // On OR02 the contractor's column has a GridEdit of "G", as it has on SR01.
                Assert.Equal("G", panel.PanelParams.Columns["id_kontr_perso"].GridEdit);
                Assert.Equal($"{register} 7", EdenHost.Scalar("SELECT concat_ws(' ', id_mg_zam_rejestry, numer) FROM mg_zam_obce WHERE id = :o", "o", order));
                // ilosc::int turns the typed 3m into "3", whatever scale the column stores it
                // with.
                Assert.Equal($"{item} {store} 3", EdenHost.Scalar("SELECT concat_ws(' ', id_mg_slin, id_mg_magazyny, ilosc::int) FROM mg_zam_obce_poz WHERE id_mg_zam_obce = :o", "o", order));
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void AnOutsideOrderAddedIsDueTodayAndTakesItsContractorAndHisKindPickedFromTheLookup()
        {
            EdenHost.Connect();
            var client = Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", Id("INSERT INTO kontr (nr_kontr, skrot, nip) VALUES ('334001', 'ACME 334', '5260003341')"));
            var panel = M1Shipped.Open("edenor02pick", "OR02");
            try
            {
                // The year is chosen on the strip before the order is added; WithAnswers is given
                // only the assignment here, with no answers.
                EdenPanels.WithAnswers(() => ((ToolStripComboBox)EdenPanels.FindItem(panel, "OR02_rok_kal")).ComboBox.SelectedValue = "2026");
                EdenHost.Dialogs.Clear();
                // The order added, its date's cell left as it comes (routine 2 reads its year).
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.AddNew(); panel.ControlPanelController.RunAlgorCv(2, "d_realizacji"); return true; }, "OK");
                // The new row's id is read before any save, so it must already be set by AddNew;
                // the final query finds the order by it.
                var order = panel.ControlPanelController.GetCellValue("id");
                // FindIndex is zero-based among the bound columns, and the +1 turns it into the
                // index that CurrentCell.MoveTo is given.
                var column = panel.Grid.GridBoundColumns.Cast<GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_kontr_perso") + 1;
                // PositionToRowIndex maps the controller's data position to the grid row that
                // holds it.
                panel.Grid.CurrentCell.MoveTo(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position), column);
                EdenPanels.WithAnswers(() => { panel.Grid.CurrentCell.ShowDropDown(); return true; });
                // The lookup opened by the drop-down is found by its name, KSKONTR, among the
                // bottom controls of the selected tab.
                var lookup = (MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "KSKONTR");
                EdenPanels.SelectRow(lookup, "kpid", client);
                // The strip button is found by its text; its click puts the selected contractor
                // into the order's cell.
                EdenPanels.WithAnswers(() => { lookup.ToolStrips[0].Items.OfType<ToolStripItem>().First(i => i.Text == "F3 Wstaw").PerformClick(); return true; });
                Save(panel);

                // In PostgreSQL, concat_ws renders the boolean comparison as t, so with client 41
                // the expected text is "41 t K". The K is the kp of the picked kontr_perso row.
                Assert.Equal($"{client} t K", EdenHost.Scalar("SELECT concat_ws(' ', id_kontr_perso, d_realizacji = current_date, zlepr) FROM mg_zam_obce WHERE id = :o", "o", order));
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void AnOwnOrdersLineTakesTheNameUnitAndVatOfTheIndexPickedInItsCell()
        {
            EdenHost.Connect();
            var unit = Id("INSERT INTO mg_jmiar (jmiar) VALUES ('szt121')");
            var vat = Id("INSERT INTO sl_vat (st_vat, st_vat_n) VALUES ('23', 23)");
            // The index carries its own unit and VAT rate; the line is expected to take both, with
            // its name, without any of them being typed.
            var item = Id("INSERT INTO mg_slin (indek, nazwa, id_mg_jmiar, id_sl_vat) VALUES ('W121', 'Wkręt zamówiony', :j, :v)", "j", unit, "v", vat);
            // M1Shipped gives a fresh own order and opens its line panel under the given login.
            var order = M1Shipped.Order();
            var lines = M1Shipped.OrderLines("edenor01index", order);
            try
            {
                EdenHost.Dialogs.Clear();
                // A line added, its index picked from the lookup its cell drops down ("F3 Wstaw"), the cell then left for the next one, as a user does.
                EdenPanels.WithAnswers(() => { lines.ControlPanelController.AddNew(); return true; }, "OK");
                var grid = lines.Grid;
                // NameToColIndex gives the grid column of id_mg_slin directly, so no +1 offset is
                // needed here.
                grid.CurrentCell.MoveTo(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex("id_mg_slin"));
                EdenPanels.WithAnswers(() => { grid.CurrentCell.ShowDropDown(); return true; });
                var lookup = (MyControlPanel)DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "MSLINKROPKI4");
                EdenPanels.SelectRow(lookup, "id", item);
                EdenPanels.WithAnswers(() => { lookup.ToolStrips[0].Items.OfType<ToolStripItem>().First(i => i.Text == "F3 Wstaw").PerformClick(); return true; });
                // Moving one column right leaves the index cell, and the line's name, unit and VAT
                // are expected to be filled from that point.
                EdenPanels.WithAnswers(() => grid.CurrentCell.MoveTo(grid.CurrentCell.RowIndex, grid.CurrentCell.ColIndex + 1));
                Save(lines);

                // With item 7, unit 8 and vat 9 the expected text is "7 Wkręt zamówiony 8 9",
                // matching the index's own name.
                Assert.Equal($"{item} Wkręt zamówiony {unit} {vat}", EdenHost.Scalar("SELECT concat_ws(' ', id_mg_slin, nazwa, id_mg_jmiar, id_sl_vat) FROM mg_zam_wlasne_poz WHERE id_mg_zam_wlasne = :o", "o", order));
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                lines.MyForm.Dispose();
            }
        }
    }
}
