using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// M1's dictionaries and registers entered through their panels (298_m1_dictionaries_registers.sql), then the jobs
    /// that need them: a sales register entered in SA01 takes an invoice added in SR01; an item kind entered in
    /// Słowniki's "Wyróżniki indeksów" takes an item saved in MS01.
    /// </summary>
    [Collection("Eden")]
    public class M1DictionariesRegistersTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Logs a new user in, whose working period in M1 is June 2031, and opens the M1 tab of the panel.</summary>
        private static MyControlPanel Open(string login, string panel)
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.users_mc WHERE user_name = :u; INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi) VALUES (:u, 'M1', 2031, 6, 2031, 6, '1')",
                "u", login);
            return M1Shipped.Open(login, panel);
        }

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
        internal static void Choose(MyControlPanel panel, string combo, object value)
        {
            var box = (ToolStripComboBox)EdenPanels.FindItem(panel, combo);
            Active(panel, () => EdenPanels.WithAnswers(() => { box.ComboBox.SelectedValue = value; return true; }));
        }

        /// <summary>Clicks the panel's own tool-strip item (not one of the same name on a tab below it), answering its dialogs.</summary>
        private static void Click(MyControlPanel panel, string item, params string[] answers)
        {
            Control Own(Control root) => root is ToolStrip strip && strip.Items.Find(item, true).Any(i => ((IEdenClickable)i).MyControlPanel == panel)
                ? root : root.Controls.Cast<Control>().Select(Own).FirstOrDefault(c => c != null);
            EdenPanels.Click(Own(panel), item, answers);
        }

        /// <summary>Clicks Dodaj, types the columns' values into the new row and clicks Zapisz, as a user does; returns the dialogs.</summary>
        internal static string AddAndSave(MyControlPanel panel, params object[] values)
        {
            EdenHost.Dialogs.Clear();
            Click(panel, "TBSTDADD", "OK");
            Assert.True(panel.ControlPanelController.IsEdit, Dialogs);
            for (var i = 0; i < values.Length; i += 2)
                panel.ControlPanelController.SetCellValue((string)values[i], values[i + 1]);
            Active(panel, () => Click(panel, "TBSTDSAVE", "OK"));
            Assert.False(panel.ControlPanelController.IsEdit, Dialogs);
            return Dialogs;
        }

        [Fact]
        public void SalesRegisterEnteredInSa01TakesAnInvoiceAddedInSr01()
        {
            var registers = Open("edensa298", "SA01");
            try
            {
                var said = AddAndSave(registers, "rejestr", "FK298", "nazwa", "Faktury krajowe");
                var register = EdenHost.Scalar("SELECT id FROM mg_rejestry WHERE rejestr = 'FK298'");
                Assert.True(register != null, said);
                EdenHost.Dialogs.Clear();

                var sales = EdenPanels.OpenTab(registers.MyForm, "MMSR01", "SR01");
                Assert.True(sales != null, Dialogs);
                Choose(sales, "SR01_id_mg_rejestry", register.ToString());
                said = AddAndSave(sales, "term_p", new DateTime(2031, 7, 15));
                Assert.True("1|2031|6".Equals(EdenHost.Scalar("SELECT nr_faktury || '|' || rok_kal || '|' || mc_kal FROM mg_sprzedaz WHERE id_mg_rejestry = :r", "r", register)), said);
            }
            finally
            {
                registers.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_sprzedaz WHERE id_mg_rejestry IN (SELECT id FROM mg_rejestry WHERE rejestr = 'FK298'); DELETE FROM mg_rejestry WHERE rejestr = 'FK298'");
            }
        }

        [Fact]
        public void ItemKindEnteredInItsDictionaryTakesAnItemSavedInMs01()
        {
            var kinds = Open("edenas298", "M1SLMG_ASLIN");
            try
            {
                var said = AddAndSave(kinds, "aslin", "W298", "indeks_min", 3, "indeks_max", 5, "indeks_regex", "^[A-Z]");
                var kind = EdenHost.Scalar("SELECT id FROM mg_aslin WHERE aslin = 'W298'");
                Assert.True(kind != null, said);
                EdenHost.Dialogs.Clear();

                var items = EdenPanels.OpenTab(kinds.MyForm, "MMMS01", "MS01");
                Assert.True(items != null, Dialogs);
                Choose(items, "MS01_id_mg_aslin", kind);
                said = AddAndSave(items, "indek", "S298", "nazwa", "Śruba M8");
                Assert.True("Śruba M8".Equals(EdenHost.Scalar("SELECT nazwa FROM mg_slin WHERE id_mg_aslin = :k AND indek = 'S298'", "k", kind)), said);
            }
            finally
            {
                kinds.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM mg_slin WHERE indek = 'S298'; DELETE FROM mg_aslin WHERE aslin = 'W298'");
            }
        }
    }
}
