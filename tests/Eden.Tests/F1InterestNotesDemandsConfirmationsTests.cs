/*
 * Checks the guards on FR04 interest notes, FR05 demands and FR06 balance confirmations: which
 * add, edit or delete is refused, and how a saved record is numbered from the period chosen. Open
 * pins F1's working month and opens the panel from its MMF1 menu item. WorkingMonth reads that
 * month back to build the period values and the expected numbers. Save and Choose act as a user
 * would, and each test deletes its rows in finally.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's own rules of the interest notes FR04, the demands FR05 and the balance confirmations FR06 (AvFinanse),
    /// on the period and interest kind chosen on their tool strips.</summary>
    [Collection("Eden")]
    public class F1InterestNotesDemandsConfirmationsTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        private static MyControlPanel Open(string panel)
        {
            EdenHost.Connect();
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'");
            F1AlgorTests.LogIn();
            return F1AlgorTests.OpenPanel("MMF1" + panel, panel);
        }

        /// <summary>The F1 working month (the period combos' first choice, the months before it closed) and the one before it.</summary>
        private static (int Year, int Month, string Before) WorkingMonth()
        {
            // Takes the first F1 row by id and turns its year and month into the first of that
            // month. AddMonths(-1) therefore crosses a year boundary: January gives the previous
            // year's December.
            var m = Convert.ToString(EdenHost.Scalar("SELECT make_date(rok_kal, mc_kal, 1) FROM iksys.moduly WHERE modul = 'F1' ORDER BY id LIMIT 1"));
            var d = DateTime.Parse(m);
            // Before is formatted yyyy-MM, the same form as the period values chosen in the FR04
            // test.
            return (d.Year, d.Month, d.AddMonths(-1).ToString("yyyy-MM"));
        }

        /// <summary>The panel's save as the user's save does it, the panel's form active and its grid focused.</summary>
        private static void Save(MyControlPanel panel)
        {
            // Activates the form's window and focuses the grid before saving.
            // SetActiveWindow(IntPtr.Zero) clears the active window again once the save, with its
            // OK answered, returns.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.Save(panel); return true; }, "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }

        /// <summary>
        /// Sets the combo's SelectedValue, not its text, so the value passed must be one the combo
        /// holds, such as S or a yyyy-MM period.
        /// </summary>
        private static void Choose(MyControlPanel panel, string combo, string value) => ((ToolStripComboBox)EdenPanels.FindItem(panel, combo)).ComboBox.SelectedValue = value;

        [Fact]
        public void Fr04AddsANoteOnlyOfAChosenInterestKindAndNumbersItOnThePeriodChosen()
        {
            var panel = Open("FR04");
            var c = panel.ControlPanelController;
            try
            {
                var (year, month, before) = WorkingMonth();
                EdenHost.Dialogs.Clear();
                // No interest kind is chosen yet, so AddNew is refused and the controller stays
                // out of editing.
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.Contains("Przed dodaniem rekordu wybierz rodzaj odsetek", Dialogs);
                Assert.False(c.IsEdit);

                Choose(panel, "FR04CBRODZODS", "S");
                // Kind S with the month before the working month is refused as archival.
                Choose(panel, "FR04CBROKMCF1", before);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.Contains("W miesiącu archiwalnym nie można dodawać noty", Dialogs);
                Assert.False(c.IsEdit);

                // The working month is padded to two digits here (3 becomes 03) to match the
                // combo's value.
                Choose(panel, "FR04CBROKMCF1", $"{year}-{month:00}");
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { c.AddNew(); return true; }, "OK");
                Assert.True(c.IsEdit, Dialogs);
                c.SetCellValue("numer_lp", 7);
                Save(panel);
                Assert.True(!c.IsEdit, Dialogs);
                // The saved numer is numer_lp/month/year with the month unpadded, so numer_lp 7 in
                // month 3 starts with 7/3/. The period and kind S are stored with it.
                Assert.Equal($"7/{month}/{year} {year} {month} S", EdenHost.Scalar("SELECT numer || ' ' || rok_kal || ' ' || mc_kal || ' ' || rodz_faktur FROM ks_notaods WHERE numer_lp = 7"));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_notaods WHERE numer_lp = 7");
            }
        }

        [Fact]
        public void Fr05RefusesEditingAPostedDemandAndNumbersAnOpenOneOnThePeriodChosen()
        {
            EdenHost.Connect();
            // A non-null id_ks_velsavik marks the first demand as posted; the second demand has
            // none.
            var posted = F1AlgorTests.Id("INSERT INTO ks_wezwanie (numer, numer_lp, id_ks_velsavik) VALUES ('W-POSTED', 8, 1)");
            var open = F1AlgorTests.Id("INSERT INTO ks_wezwanie (numer, numer_lp) VALUES ('W-OPEN', 9)");
            var panel = Open("FR05");
            var c = panel.ControlPanelController;
            try
            {
                var (year, month, _) = WorkingMonth();
                EdenPanels.SelectRow(panel, "id", posted);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                Assert.Contains("Nie można poprawiać pozycji zadekretowanych.", Dialogs);
                Assert.False(c.IsEdit);

                EdenPanels.SelectRow(panel, "id", open);
                // BeginEdit succeeds on the open demand, and the save alone replaces W-OPEN with a
                // numer built from numer_lp 9 and the working period.
                EdenPanels.WithAnswers(() => { c.BeginEdit(); return true; }, "OK");
                Assert.True(c.IsEdit, Dialogs);
                Save(panel);
                Assert.Equal($"9/{month}/{year}", EdenHost.Scalar("SELECT numer FROM ks_wezwanie WHERE id = :id", "id", open));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_wezwanie WHERE id IN (:a, :b)", "a", posted, "b", open);
            }
        }

        [Fact]
        public void Fr06RefusesDeletingAConfirmedBalanceAndDeletesAnUnconfirmedOne()
        {
            EdenHost.Connect();
            // A filled potwierdzenie is what the first balance has and the second lacks.
            var confirmed = F1AlgorTests.Id("INSERT INTO ks_salda (numer, numer_lp, potwierdzenie) VALUES ('S-CONF', 5, 'potwierdzone')");
            var open = F1AlgorTests.Id("INSERT INTO ks_salda (numer, numer_lp) VALUES ('S-OPEN', 6)");
            var panel = Open("FR06");
            try
            {
                EdenPanels.SelectRow(panel, "id", confirmed);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
                Assert.Contains("Nie można kasować  sald z uzupełnionym polem Potwierdzenie", Dialogs);

                EdenPanels.SelectRow(panel, "id", open);
                EdenPanels.Click(panel, "TBSTDDELETE", "Yes", "OK");
                // After both delete attempts only S-CONF is left of the two rows.
                Assert.Equal("S-CONF", EdenHost.Scalar("SELECT string_agg(numer, ',') FROM ks_salda WHERE id IN (:a, :b)", "a", confirmed, "b", open));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM ks_salda WHERE id IN (:a, :b)", "a", confirmed, "b", open);
            }
        }
    }
}
