using System;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's month calendar picture of a contract's BZ schedules HR05BZ (the host's MyGraphHarm,
    /// layout 101), opened in a window of its own by HR05's button "Harmonogram BZ": its day boxes laid
    /// out on the contract's month, the save that keys the row by that month, and a new month's schedule
    /// made on the calendar from the code chosen.
    /// </summary>
    [Collection("Eden")]
    public class P1Hr05bzCalendarPictureTests
    {
        /// <summary>P1's form on working month rok/mc (the module's month too), HR05's period chosen as that
        /// month, the contract's row chosen and HR05's button "Harmonogram BZ" clicked: the window's HR05BZ.</summary>
        private static MyControlPanel OpenCalendar(string login, object umowa, int rok, int mc)
        {
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', :r, :m)", "r", rok, "m", mc);
            var form = P1PanelTests.OpenModule(login);
            form.SaveView(":modul", "P1");
            form.SaveView(":rokKal", rok);
            form.SaveView(":mcKal", mc);
            P1PanelTests.ClickMenu(form, "MMP1HR05");
            var contracts = (MyControlPanel)DalvofenBuilder.FindBottomControl(form.TabControl.SelectedTab, "HR05");
            // The period chosen as the user does: the combo's handlers of its kind (var_ctrl 2), which
            // Mono hooks only once the strip is shown, run its column script and reload the contracts.
            var combo = (MyToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(contracts, "HR05_okr_zatr");
            EdenPanels.WithAnswers(() =>
            {
                combo.ComboBox.SelectedValue = rok + "-" + mc.ToString("00");
                foreach (var handler in new[] { "MyToolStripComboBox_SelectedIndexChanged2", "MyToolStripComboBox_SelectedIndexChanged" })
                {
                    typeof(MyToolStripComboBox).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(combo, new object[] { combo, EventArgs.Empty });
                }
                return true;
            });
            EdenPanels.SelectRow(contracts, "id", umowa);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(contracts, "TBHR05HARM");
            return contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR05BZ");
        }

        /// <summary>Clicks the calendar window's tool-strip item as the user does with the window active; returns what stopped it.</summary>
        private static Exception Click(MyControlPanel days, string item)
        {
            EdenHost.Dialogs.Clear();
            PanelAddTests.SetActiveWindow(days.MyForm.Handle);
            days.Grid.Focus();
            var stop = Record.Exception(() => EdenPanels.Click(days, item, "OK"));
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            return stop;
        }

        [Fact]
        public void Hr05bzOpensItsCalendarOnTheContractsMonthAndItsSaveKeysTheRowByThatMonth()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM ka_harmsla WHERE rok = 2026");
            EdenHost.Execute("INSERT INTO ka_harmsla (rok, kodskl) VALUES (2026, 41), (2026, 42)");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2025-01-01') RETURNING id");
            var june = EdenHost.Scalar("INSERT INTO ka_harmbza (id_ka_umowy, rok, mc, pdz1, pdz2) VALUES (:u, 2026, 6, 41, 41) RETURNING id", "u", umowa);

            var days = OpenCalendar("edenhr05bz", umowa, 2026, 6);

            // The window's picture lays the day boxes on June 2026, the contract's period: the 1st a
            // Monday, so the 7th ends the first week row and the 8th opens the next; the 31st, which
            // June has not, is hidden.
            Assert.NotNull(days.PictureBox?.MyGraphHarm);
            var box = (Func<string, System.Windows.Forms.Control>)(n => days.PictureBox.Controls[n]);
            Assert.True(box("pdz7").Top == box("pdz1").Top && box("pdz7").Left > box("pdz1").Left && box("pdz8").Top > box("pdz1").Top && box("pdz8").Left == box("pdz1").Left,
                string.Join(" | ", EdenHost.Dialogs));
            Assert.False(box("pdz31").Visible);

            // A day's code changed and another month typed in: the save writes the code on the row,
            // keyed by the contract and the calendar's month again (HarmUpdate).
            EdenPanels.SelectRow(days, "id", june);
            EdenPanels.WithAnswers(() => { days.ControlPanelController.BeginEdit(); return true; });
            EdenPanels.WithAnswers(() => { days.ControlPanelController.SetCellValue("mc", (short)1); days.ControlPanelController.SetCellValue("pdz2", (short)42); return true; });
            var stop = Click(days, "TBSTDSAVE");
            Assert.Equal(umowa + " 2026-6 41 42", EdenHost.Scalar("SELECT id_ka_umowy || ' ' || rok || '-' || mc || ' ' || pdz1 || ' ' || pdz2 FROM ka_harmbza WHERE id = :h", "h", june)
                + string.Join(" | ", EdenHost.Dialogs));
            // The host's recount of the month after the save (place.harmbza_update2) is not shipped.
            Assert.Contains("place.harmbza_update2", stop?.Message ?? "");
            days.MyForm.Dispose();
        }

        [Fact]
        public void Hr05bzAddMakesTheMonthsScheduleWithTheChosenCodeOnItsWorkingDaysOnlyAndOnlyOnce()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM ka_harmsla WHERE rok = 2027");
            EdenHost.Execute("INSERT INTO ka_harmsla (rok, kodskl) VALUES (2027, 57)");
            // February 2027 (the 1st a Monday, 28 days): the 3rd, a Wednesday, a holiday; the 13th, a
            // Saturday, a working day.
            EdenHost.Execute("DELETE FROM ka_statd WHERE (rok = 2027 OR rok IS NULL) AND mc = 2");
            EdenHost.Execute("INSERT INTO ka_statd (rok, mc, dzien, status) VALUES (2027, 2, 3, 3), (2027, 2, 13, 1)");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2025-01-01') RETURNING id");

            var days = OpenCalendar("edenhr05bz2", umowa, 2027, 2);
            var codes = ((MyToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(days, "HR05BZ_cb_slownik")).ComboBox;
            // No code chosen: the new row gets its id and the contract, its days left to the user.
            codes.SelectedIndex = -1;
            Assert.Null(Click(days, "TBSTDADD"));
            Assert.Equal(umowa + " True", days.ControlPanelController.GetCellValue("id_ka_umowy") + " " + (days.ControlPanelController.GetCellValue("id") is long));
            EdenPanels.WithAnswers(() => { days.ControlPanelController.CancelEdit(); return true; }, "Yes", "OK");
            codes.SelectedValue = (short)57;
            var stop = Click(days, "TBSTDADD");

            // The code goes on the working days (Monday to Friday and the days of status 1), 0 on the
            // others and on the days past the month's end; the row keyed by the contract and the month.
            var schedule = "SELECT string_agg(rok || '-' || mc || ' ' || klucz || ' ' || concat_ws(',', " + string.Join(", ", Enumerable.Range(1, 31).Select(d => "pdz" + d)) + "), '; ') FROM ka_harmbza WHERE id_ka_umowy = :u";
            var week = "57,57,57,57,57,0,0,";
            Assert.Equal("2027-2 " + umowa + ",2027-02 57,57,0,57,57,0,0,57,57,57,57,57,57,0," + week + week + "0,0,0",
                EdenHost.Scalar(schedule, "u", umowa) + string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("place.harmbza_update2", stop?.Message ?? "");

            // One schedule a window: with a row there, "Dodaj" adds none.
            EdenPanels.WithAnswers(() => { days.ControlPanelController.ReloadData(false, true); return true; });
            Click(days, "TBSTDADD");
            Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM ka_harmbza WHERE id_ka_umowy = :u", "u", umowa));
            days.MyForm.Dispose();
            // The month stays out of the period lists (the latest first) the HR05V2 tests choose from.
            EdenHost.Execute("DELETE FROM ka_harmbza WHERE id_ka_umowy = :u", "u", umowa);
        }
    }
}
