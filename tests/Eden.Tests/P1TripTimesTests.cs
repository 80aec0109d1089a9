using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's trips HR20C with their own script: the dates and times checked on save
    /// (kadry.delegacje_valid), the time at home and abroad counted after it (kadry.delegacje_czas),
    /// a posted trip neither edited nor deleted.
    /// </summary>
    [Collection("Eden")]
    public class P1TripTimesTests
    {
        [Fact]
        public void Hr20cCountsTheTimeAtHomeAndAbroadRefusesArrivalBeforeTheBorderAndKeepsAPostedTrip()
        {
            EdenHost.Connect();
            var trip = EdenHost.Scalar("INSERT INTO delegacje (wyjazd_data, wyjazd_czas, przyjazd_data, przyjazd_czas) " +
                "VALUES (DATE '2026-06-01', '08:00', DATE '2026-06-01', '09:00') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenhr20cz", "HR20C");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", trip);
            Func<object> saved = () => EdenHost.Scalar("SELECT concat_ws(' ', kraj_d, kraj_g, kraj_m, zagranica_d, zagranica_g, zagranica_m) FROM delegacje WHERE id = :t", "t", trip);
            Action save = () =>
            {
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid.Focus();
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() => { controller.Save(panel); return true; }, "OK");
            };

            // Out 1 June 8:00, over the border 14:30, back over it 3 June 10:15, home 20:00.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            controller.SetCellValue("wyjazd_granica_data", new DateTime(2026, 6, 1));
            controller.SetCellValue("wyjazd_granica_czas", "14:30");
            controller.SetCellValue("przyjazd_granica_data", new DateTime(2026, 6, 3));
            controller.SetCellValue("przyjazd_granica_czas", "10:15");
            controller.SetCellValue("przyjazd_data", new DateTime(2026, 6, 3));
            controller.SetCellValue("przyjazd_czas", "20:00");
            save();
            Assert.True("0 16 15 1 19 45".Equals(saved()), saved() + ": " + string.Join(" | ", EdenHost.Dialogs));

            // Home before the border crossing back: refused, nothing saved.
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            controller.SetCellValue("przyjazd_data", new DateTime(2026, 6, 2));
            save();
            Assert.Contains("Data przyjazdu jest wcześniejsza od daty przekroczenia granicy przy powrocie", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(new DateTime(2026, 6, 3), Convert.ToDateTime(EdenHost.Scalar("SELECT przyjazd_data FROM delegacje WHERE id = :t", "t", trip)));
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; }, "No", "OK");

            // Posted: no edit, no delete.
            EdenHost.Execute("INSERT INTO ks_velsavik (ksiegi) SELECT 1 WHERE NOT EXISTS (SELECT 1 FROM ks_velsavik)");
            EdenHost.Execute("UPDATE delegacje SET id_ks_velsavik = (SELECT max(id) FROM ks_velsavik) WHERE id = :t", "t", trip);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; }, "OK");
            Assert.False(controller.IsEdit);
            Assert.Contains("Delegacja jest już zaksięgowana", string.Join(" | ", EdenHost.Dialogs));
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.Delete(); return true; }, "Yes", "OK", "OK");
            Assert.Contains("Delegacja jest już zaksięgowana", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM delegacje WHERE id = :t", "t", trip)));
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            panel.MyForm.Dispose();
        }
    }
}
