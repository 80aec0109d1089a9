/*
 * Drives galvanizing receipts, unloadings and a hanging's lines through their tool-strip items,
 * and checks numbering, refusals on approved records and the requirements windows shown after a
 * save. Click clears the collected dialogs, makes the panel's form active, focuses its grid and
 * clicks the item found on the panel's own strip. Customer inserts a contractor with requirements
 * plus a kontr_perso row for it and returns that row's id, which receipts reference; DropCustomers
 * removes both. Tests read the outcome from IsEdit, the joined Dialogs text and database queries,
 * including the SQL functions that build the requirements notice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The galvanizing receipts OCR02 added and edited, the unloadings OCR04 edited, from their tabs' TBSTD items, and the
    /// customers' requirements their saves show (292_m1_galvanizing_customer_requirements.sql).</summary>
    [Collection("Eden")]
    public class M1GalvanizingCustomerRequirementsTests
    {
        /// <summary>
        /// Joins the collected dialogs with " | " for assertion messages and Contains checks.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>
        /// One statement inserts the contractor with its short name and requirements, then a
        /// kontr_perso row with kp 'K' tied to it. It returns the kontr_perso id, which is what
        /// receipts store in id_kontr_perso; the requirements may be null.
        /// </summary>
        private static long Customer(string shortName, string requirements) => Convert.ToInt64(EdenHost.Scalar(
            "WITH k AS (INSERT INTO kontr (skrot, wymagania) VALUES (:s, :w) RETURNING id) INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id",
            "s", shortName, "w", requirements));

        private static void DropCustomers(params long[] customers)
        {
            // Deleting the kontr_perso row returns its id_kontr, and that contractor is deleted in
            // the same statement; an id with no row deletes nothing.
            foreach (var customer in customers)
                EdenHost.Execute("WITH p AS (DELETE FROM kontr_perso WHERE id = :c RETURNING id_kontr) DELETE FROM kontr WHERE id IN (SELECT id_kontr FROM p)", "c", customer);
        }

        /// <summary>Clicks the panel's own tool-strip item (not one of the same name on a tab below it), answering its dialogs.</summary>
        private static void Click(MyControlPanel panel, string item, params string[] answers)
        {
            // Own searches the control tree depth first for a ToolStrip holding an item of that
            // name whose MyControlPanel is this panel, returning the first one found or null. The
            // cast throws for a matching item that is not IEdenClickable.
            Control Own(Control root) => root is ToolStrip strip && strip.Items.Find(item, true).Any(i => ((IEdenClickable)i).MyControlPanel == panel)
                ? root : root.Controls.Cast<Control>().Select(Own).FirstOrDefault(c => c != null);
            EdenHost.Dialogs.Clear();
            // The form is made the active window and the grid focused before the click, and
            // finally resets the override even when the click throws.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                panel.Grid.Focus();
                EdenPanels.Click(Own(panel), item, answers);
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        private static void Choose(MyControlPanel panel, string combo, object value)
        {
            // The combo box item is found by name on the panel and cast to ToolStripComboBox.
            var box = (ToolStripComboBox)EdenPanels.FindItem(panel, combo);
            EdenPanels.WithAnswers(() => { box.ComboBox.SelectedValue = value; return true; });
            // DoEvents lets pending messages from the selection run before the test goes on.
            Application.DoEvents();
        }

        /// <summary>
        /// Returns IsEdit instead of asserting it, so refusals can be checked as false.
        /// </summary>
        private static bool BeginEdit(MyControlPanel panel, object id)
        {
            EdenPanels.SelectRow(panel, "id", id);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
            return panel.ControlPanelController.IsEdit;
        }

        [Fact]
        public void Ocr02AddsAReceiptNumberedNextInTheYearChosenOnItsStrip()
        {
            EdenHost.Connect();
            var year = DateTime.Today.Year;
            // An earlier receipt numbered 92910 in this year gives the numbering something to
            // follow.
            var earlier = Id("INSERT INTO ocynk.oc_przyjecie (rok_kal, numer, status, icolor) VALUES (:r, 92910, 0, 8)", "r", year);
            var receipts = M1Shipped.Open("edenocr292a", "OCR02");
            try
            {
                // The year is chosen on the strip, as a string, before adding.
                Choose(receipts, "OCR02_rok_kal", year.ToString());
                Click(receipts, "TBSTDADD", "OK");
                Assert.True(receipts.ControlPanelController.IsEdit, Dialogs);
                Click(receipts, "TBSTDSAVE", "OK");
                Assert.False(receipts.ControlPanelController.IsEdit, Dialogs);
                // The receipt was saved without a contractor, and no Monit dialog appears.
                Assert.DoesNotContain("Monit", Dialogs);
                // The new receipt gets 92910 + 1 = 92911, status 0, icolor 8 and today's date; the
                // query finds it as the year's row numbered above 92910.
                Assert.Equal(year + "|92911|0|8|true", EdenHost.Scalar("SELECT rok_kal || '|' || numer || '|' || status || '|' || icolor || '|' || (data = current_date) " +
                    "FROM ocynk.oc_przyjecie WHERE rok_kal = :r AND numer > 92910", "r", year));
            }
            finally
            {
                receipts.MyForm.Dispose();
                // The bound >= 92910 removes the earlier receipt and the added one together.
                EdenHost.Execute("DELETE FROM ocynk.oc_przyjecie WHERE rok_kal = :r AND numer >= 92910", "r", year);
            }
        }

        [Fact]
        public void Ocr02RefusesAReceiptUntilAYearIsChosen()
        {
            var receipts = M1Shipped.Open("edenocr292b", "OCR02");
            try
            {
                // No year was chosen on the strip and the test does not connect first; adding is
                // refused with its message and no edit begins.
                Click(receipts, "TBSTDADD", "OK");
                Assert.Contains("Nie można dodawać przyjęcia towaru. Najpierw wybierz właściwy rok.", Dialogs);
                Assert.False(receipts.ControlPanelController.IsEdit);
            }
            finally
            {
                receipts.MyForm.Dispose();
            }
        }

        [Fact]
        public void Ocr02RefusesEditingAnApprovedReceipt()
        {
            EdenHost.Connect();
            // Status 1 marks the receipt as approved.
            var approved = Id("INSERT INTO ocynk.oc_przyjecie (numer, status) VALUES (92920, 1)");
            var receipts = M1Shipped.Open("edenocr292c", "OCR02");
            try
            {
                Assert.False(BeginEdit(receipts, approved));
                Assert.Contains("Przyjęcie towaru zatwierdzone - nie można poprawiać", Dialogs);
            }
            finally
            {
                receipts.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_przyjecie WHERE id = :p", "p", approved);
            }
        }

        [Fact]
        public void Ocr02ShowsTheCustomersRequirementsAfterAReceiptIsSaved()
        {
            EdenHost.Connect();
            // The requirements hold a line break, which the notice turns into <br>.
            var customer = Customer("OCYNK-WYM", "Otwory odpowietrzające\nbez zacieków");
            var receipt = Id("INSERT INTO ocynk.oc_przyjecie (numer, status, icolor) VALUES (92930, 0, 8)");
            var receipts = M1Shipped.Open("edenocr292d", "OCR02");
            try
            {
                // The customer picked in the receipt's contractor cell from the lookup it drops down ("F3 Wstaw"), as a user does.
                Assert.True(BeginEdit(receipts, receipt), Dialogs);
                // FindIndex is zero-based; adding 1 gives the grid column passed to MoveTo for the
                // contractor cell.
                var column = receipts.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_kontr_perso") + 1;
                receipts.Grid.CurrentCell.MoveTo(receipts.Grid.Binder.PositionToRowIndex(receipts.ControlPanelController.Position), column);
                EdenPanels.WithAnswers(() => { receipts.Grid.CurrentCell.ShowDropDown(); return true; });
                // The lookup opened by the drop-down is found by its name KSKONTR below the
                // selected tab.
                var lookup = (MyControlPanel)DalvofenBuilder.FindBottomControl(receipts.MyForm.TabControl.SelectedTab, "KSKONTR");
                // The lookup's row is selected by kpid, matched against the kontr_perso id that
                // Customer returned.
                EdenPanels.SelectRow(lookup, "kpid", customer);
                // "F3 Wstaw" is looked up by its text on the lookup's first tool strip, and
                // clicking it puts the chosen customer into the cell.
                var insert = lookup.ToolStrips[0].Items.OfType<ToolStripItem>().First(i => i.Text == "F3 Wstaw");
                EdenPanels.WithAnswers(() => { insert.PerformClick(); return true; });
                Click(receipts, "TBSTDSAVE", "OK");
                Assert.False(receipts.ControlPanelController.IsEdit, Dialogs);
                Assert.Equal(customer, EdenHost.Scalar("SELECT id_kontr_perso FROM ocynk.oc_przyjecie WHERE id = :p", "p", receipt));
                // The window "Monit" shows the notice A10 read; Mono's WebBrowser keeps no document, so its text is read as A10 reads it.
                Assert.Contains("Monit: ", Dialogs);
                // pz_monit builds the notice from the short name in an h3 and the requirements in
                // a paragraph, with the newline replaced by <br>.
                Assert.Equal("<h3>OCYNK-WYM</h3><p>Otwory odpowietrzające<br>bez zacieków</p>", EdenHost.Scalar("SELECT ocynk.pz_monit(:k)", "k", customer));
            }
            finally
            {
                receipts.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_przyjecie WHERE id = :p", "p", receipt);
                DropCustomers(customer);
            }
        }

        [Fact]
        public void Ocr04SavesAnUnloadingAndShowsTheRequirementsOfTheCustomersWhoseGoodsHangOnIt()
        {
            EdenHost.Connect();
            // Two customers with requirements and one with null; each gets a receipt whose line
            // hangs on the same hanging.
            var first = Customer("OCYNK-W1", "Kolor jednolity");
            var second = Customer("OCYNK-W2", "Pakować na paletach");
            var plain = Customer("OCYNK-W3", null);
            var hanging = Id("INSERT INTO ocynk.oc_podwieszanie (data_start) VALUES (now())");
            var receipts = new List<long>();
            foreach (var customer in new[] { first, second, plain })
            {
                var receipt = Id("INSERT INTO ocynk.oc_przyjecie (numer, status, id_kontr_perso) VALUES (92940, 1, :k)", "k", customer);
                receipts.Add(receipt);
                var line = Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, nazwa, ilosc) VALUES (:p, 1, 'Krata', 2)", "p", receipt);
                EdenHost.Execute("INSERT INTO ocynk.oc_podwieszanie_spec (id_oc_podwieszanie, id_oc_przyjecie_spec, ilosc) VALUES (:h, :s, 2)", "h", hanging, "s", line);
            }
            // The unloading with status 1 belongs to that hanging, so its notice draws on all
            // three receipts.
            var unloading = Id("INSERT INTO ocynk.oc_odwieszanie (id_oc_podwieszanie, status, icolor, data_start) VALUES (:h, 1, 8, now())", "h", hanging);
            var unloadings = M1Shipped.Open("edenocr292e", "OCR04");
            try
            {
                Assert.True(BeginEdit(unloadings, unloading), Dialogs);
                // A fixed end time is set so the saved value can be compared exactly.
                unloadings.ControlPanelController.SetCellValue("data_koniec", new DateTime(2031, 5, 6, 14, 30, 0));
                Click(unloadings, "TBSTDSAVE", "OK");
                Assert.False(unloadings.ControlPanelController.IsEdit, Dialogs);
                Assert.Equal(new DateTime(2031, 5, 6, 14, 30, 0), EdenHost.Scalar("SELECT data_koniec FROM ocynk.oc_odwieszanie WHERE id = :o", "o", unloading));
                // The window shows what A10 read (Mono's WebBrowser keeps no document): the requirements of the customers with some.
                Assert.Contains("Wymagania klienta: ", Dialogs);
                // trawersa_monit lists OCYNK-W1 and OCYNK-W2 in that order and leaves out
                // OCYNK-W3, whose requirements are null.
                Assert.Equal("<h3>OCYNK-W1</h3><p>Kolor jednolity</p><h3>OCYNK-W2</h3><p>Pakować na paletach</p>",
                    EdenHost.Scalar("SELECT ocynk.trawersa_monit(:h)", "h", hanging));
            }
            finally
            {
                unloadings.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_odwieszanie WHERE id = :o; DELETE FROM ocynk.oc_podwieszanie_spec WHERE id_oc_podwieszanie = :h; " +
                    "DELETE FROM ocynk.oc_podwieszanie WHERE id = :h", "o", unloading, "h", hanging);
                // Each receipt is deleted with its line, after the hanging's lines that point at
                // them.
                foreach (var receipt in receipts)
                    EdenHost.Execute("DELETE FROM ocynk.oc_przyjecie_spec WHERE id_oc_przyjecie = :p; DELETE FROM ocynk.oc_przyjecie WHERE id = :p", "p", receipt);
                DropCustomers(first, second, plain);
            }
        }

        [Fact]
        public void Ocr04RefusesToEditAnApprovedUnloading()
        {
            EdenHost.Connect();
            var hanging = Id("INSERT INTO ocynk.oc_podwieszanie (data_start) VALUES (now())");
            // BOCR04STOP's finished unloading: status 2, icolor cleared.
            var unloading = Id("INSERT INTO ocynk.oc_odwieszanie (id_oc_podwieszanie, status, icolor, data_start, data_koniec) VALUES (:h, 2, NULL, now(), now())", "h", hanging);
            var unloadings = M1Shipped.Open("edenocr292g", "OCR04");
            try
            {
                Assert.False(BeginEdit(unloadings, unloading), Dialogs);
                Assert.Contains("Odwieszanie zatwierdzone - nie można poprawiać", Dialogs);
            }
            finally
            {
                unloadings.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_odwieszanie WHERE id = :o; DELETE FROM ocynk.oc_podwieszanie WHERE id = :h", "o", unloading, "h", hanging);
            }
        }

        [Fact]
        public void BocWymaganiaShowsTheRequirementsOfTheCustomersWhoseGoodsHangOnTheHanging()
        {
            EdenHost.Connect();
            var customer = Customer("OCYNK-W4", "Bez pasywacji");
            // The requirements reach the hanging through the receipt, its line and the hanging
            // line built below.
            var receipt = Id("INSERT INTO ocynk.oc_przyjecie (numer, status, id_kontr_perso) VALUES (92950, 1, :k)", "k", customer);
            var grate = Id("INSERT INTO ocynk.oc_przyjecie_spec (id_oc_przyjecie, lporz, nazwa, ilosc) VALUES (:p, 1, 'Krata', 2)", "p", receipt);
            var hanging = Id("INSERT INTO ocynk.oc_podwieszanie (data_start) VALUES (now())");
            var line = Id("INSERT INTO ocynk.oc_podwieszanie_spec (id_oc_podwieszanie, id_oc_przyjecie_spec, ilosc) VALUES (:h, :s, 2)", "h", hanging, "s", grate);
            var master = M1Shipped.Open("edenocr292f", "OCR03");
            try
            {
                EdenPanels.SelectRow(master, "id", hanging);
                // After the hanging is selected, the OCR03SPEC2 tab is shown and reloaded before
                // its line is selected.
                master.MyForm.RegexSaveAllIdFields(master);
                var hung = EdenPanels.ShowTab(master, "OCR03SPEC2");
                hung.ControlPanelController.ReloadData(true, true, false);
                EdenPanels.SelectRow(hung, "id", line);
                // The hung line shows its receipt's customer requirements in the wymagania column.
                Assert.Equal("Bez pasywacji", hung.ControlPanelController.GetCellValue("wymagania"));
                EdenHost.Dialogs.Clear();
                // The M1BOC_WYMAGANIA item shows the requirements window, which is collected as a
                // dialog.
                EdenPanels.Click(hung, "M1BOC_WYMAGANIA");
                Assert.Contains("Wymagania klienta: ", Dialogs);
            }
            finally
            {
                master.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ocynk.oc_podwieszanie_spec WHERE id_oc_podwieszanie = :h; DELETE FROM ocynk.oc_podwieszanie WHERE id = :h; " +
                    "DELETE FROM ocynk.oc_przyjecie_spec WHERE id_oc_przyjecie = :p; DELETE FROM ocynk.oc_przyjecie WHERE id = :p", "h", hanging, "p", receipt);
                DropCustomers(customer);
            }
        }
    }
}
