using System;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's month calendar picture of the BZ schedules of an employment period (HR05V2BZ under
    /// HR05V2, the host's MyGraphHarm): its per-day boxes laid out on the month of HR05V2's period
    /// combo, and the save that keys the row by that month before HR05V2BZ's A10 rebuilds the
    /// contract's used leave (kadry.update_urlopy).
    /// </summary>
    [Collection("Eden")]
    public class P1BzScheduleCalendarPictureTests
    {
        [Fact]
        public void Hr05v2bzSavedOnItsCalendarKeysTheMonthAndRebuildsTheYearsUsedLeaveFromTheDaysLeaveCodes()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            EdenHost.Execute("DELETE FROM ka_harmsla WHERE rok = 2026");
            EdenHost.Execute("INSERT INTO ka_harmsla (rok, kodskl) VALUES (2026, 41)");
            EdenHost.Execute("DELETE FROM ka_kcslow WHERE kuide IN ('U72', 'W72', 'C72')");
            EdenHost.Execute("INSERT INTO ka_kcslow (kuide, limit_wspol) VALUES ('U72', '1'), ('W72', '2'), ('C72', '5')");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2025-01-01') RETURNING id");
            var june = EdenHost.Scalar("INSERT INTO ka_harmbza (id_ka_umowy, rok, mc, pdz1, kide) VALUES (:u, 2026, 6, 41, ARRAY['U72', NULL, 'U72', 'C72', 'W72']) RETURNING id", "u", umowa);
            EdenHost.Execute("INSERT INTO ka_harmbza (id_ka_umowy, rok, mc, pdz1, kide) VALUES (:u, 2025, 12, 41, ARRAY['U72'])", "u", umowa);
            EdenHost.Execute("INSERT INTO ka_urlopy (id_ka_umowy, kuide, rodzaj, uwagi, rok_w, mc_w, dni_robocz) VALUES " +
                "(:u, 'U72', 'W', 'BZ', 2026, 6, 9), (:u, 'U72', 'W', NULL, 2026, 6, 4)", "u", umowa);

            // The form in P1's session: its calendar month 2026/06 leaves June open for editing.
            var form = P1PanelTests.OpenModule("edenbzpic");
            form.SaveView(":modul", "P1");
            P1PanelTests.ClickMenu(form, "MMP1HR05V2");
            var periods = (MyControlPanel)DalvofenBuilder.FindBottomControl(form.TabControl.SelectedTab, "HR05V2");
            ((Eden.Src.Gui.Controls.ToolStrip.MyToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(periods, "HR05V2_okr_zatr")).ComboBox.SelectedValue = "2026-06";
            EdenPanels.SelectRow(periods, "id", umowa);
            EdenHost.Dialogs.Clear();
            var days = EdenPanels.ShowTab(periods, "HR05V2BZ");

            // The picture lays the day boxes on June 2026, the period chosen in HR05V2's combo above: the
            // 1st a Monday, so the 7th ends the first week row and the 8th opens the next.
            Assert.NotNull(days.PictureBox?.MyGraphHarm);
            var box = (Func<string, System.Windows.Forms.Control>)(n => days.PictureBox.Controls[n]);
            Assert.True(box("pdz7").Top == box("pdz1").Top && box("pdz7").Left > box("pdz1").Left && box("pdz8").Top > box("pdz1").Top && box("pdz8").Left == box("pdz1").Left,
                string.Join(" | ", EdenHost.Dialogs));

            // Saved with another month typed in, the row is keyed by the calendar's month again and
            // A10 rebuilds the year's used leave: the leave codes (1 basic, 2 free) of each day
            // counted, the other codes and the rows not made from the schedules left as they are.
            EdenPanels.SelectRow(days, "id", june);
            EdenPanels.WithAnswers(() => { days.ControlPanelController.BeginEdit(); return true; });
            EdenPanels.WithAnswers(() => { days.ControlPanelController.SetCellValue("mc", (short)1); return true; });
            EdenHost.Dialogs.Clear();
            PanelAddTests.SetActiveWindow(days.MyForm.Handle);
            days.Grid.Focus();
            var stop = Record.Exception(() => EdenPanels.Click(days, "TBSTDSAVE"));
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            Assert.Equal("2026-6", EdenHost.Scalar("SELECT rok || '-' || mc FROM ka_harmbza WHERE id = :h", "h", june));
            Assert.Equal("NULL 4 U72, BZ 2 U72, BZ 1 W72", EdenHost.Scalar("SELECT string_agg(coalesce(uwagi, 'NULL') || ' ' || dni_robocz || ' ' || kuide, ', ' " +
                "ORDER BY uwagi NULLS FIRST, kuide) FROM ka_urlopy WHERE id_ka_umowy = :u", "u", umowa) + string.Join(" | ", EdenHost.Dialogs));
            // The host's recount of the month after the save (place.harmbza_update2) is not shipped.
            Assert.Contains("place.harmbza_update2", stop?.Message ?? "");
            form.Dispose();
        }

        [Fact]
        public void Hr05v2bzCalendarSwitchedToAnotherMonthColoursItsDaysByThatMonthsStatusesOnly()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2033, 3)");
            // March 2033: the 4th a holiday; April 2033 has no statuses.
            EdenHost.Execute("DELETE FROM ka_statd WHERE (rok = 2033 OR rok IS NULL) AND mc IN (3, 4)");
            EdenHost.Execute("INSERT INTO ka_statd (rok, mc, dzien, status) VALUES (2033, 3, 4, 3)");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2030-01-01') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_harmbza (id_ka_umowy, rok, mc) VALUES (:u, 2033, 3), (:u, 2033, 4)", "u", umowa);

            var form = P1PanelTests.OpenModule("edenbzpic2");
            form.SaveView(":modul", "P1");
            P1PanelTests.ClickMenu(form, "MMP1HR05V2");
            var periods = (MyControlPanel)DalvofenBuilder.FindBottomControl(form.TabControl.SelectedTab, "HR05V2");
            var combo = ((Eden.Src.Gui.Controls.ToolStrip.MyToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(periods, "HR05V2_okr_zatr")).ComboBox;
            combo.SelectedValue = "2033-03";
            EdenPanels.SelectRow(periods, "id", umowa);
            var days = EdenPanels.ShowTab(periods, "HR05V2BZ");
            var graph = days.PictureBox.MyGraphHarm;
            Assert.NotEqual(graph.HarmKolor[4], graph.HarmKolor[3]);

            // April chosen in the combo: its 4th has no status, as its 5th.
            EdenPanels.WithAnswers(() => { combo.SelectedValue = "2033-04"; return true; });

            Assert.Equal(graph.HarmKolor[4], graph.HarmKolor[3]);
            form.Dispose();
            EdenHost.Execute("DELETE FROM ka_harmbza WHERE id_ka_umowy = :u", "u", umowa);
        }
    }
}
