using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A panel's help texts (iksys.help_panel), edited and shown from its grid's context menu, which a maker's login sees.</summary>
    [Collection("Eden")]
    public class A1PanelHelpTextsTests
    {
        private static void Choose(MyControlPanel panel, string text)
        {
            EdenPanels.WithAnswers(() => { panel.Grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick(); return true; });
        }

        [Fact]
        public void HelppanelShowsEachOfThePanelsTextsAndEditsThemOnThePanel()
        {
            // SEA02 runs its scripts (av_algor), as the show item needs. user5: one of the maker's logins, as the service user, for whom the grid offers the help items.
            EdenHost.LogInNewUser("user5", "Pomoc Paneli", "Help#2026A1", "Firma Pomocy", null, "DEM", 1);
            EdenHost.Execute("INSERT INTO iksys.help_panel (object_name, opis) VALUES ('SEA02', '<b>Rejestry korespondencji</b>'), ('SEA02', 'Uprawnienia'), ('SEA03', 'Dzienniki')");
            // The help panel opens as a detail of the grid's panel, which reads it once that panel has a row.
            var register = EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa) VALUES ('RH/1', 'Pomoc') RETURNING id");
            try
            {
                var letters = EdenPanels.OpenModuleTab("MMMODA1", "MMA1SEA02", "SEA02");
                EdenHost.Dialogs.Clear();

                Choose(letters, "Help Panel Show");
                Assert.Equal(new[] { "Opis do panelu: ", "Opis do panelu: " }, EdenHost.Dialogs);

                Choose(letters, "Help Panel Edit");
                var help = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(letters.MyForm.TabControl.SelectedTab, "HELPPANEL");
                Assert.True(help != null, string.Join(" | ", EdenHost.Dialogs));
                EdenPanels.SelectRow(help, "opis", "Uprawnienia");
                Assert.Equal(2, help.ControlPanelController.Count);
                letters.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM iksys.help_panel WHERE object_name IN ('SEA02', 'SEA03')");
                EdenHost.Execute("DELETE FROM se_korespondencja WHERE id = :id", "id", register);
            }
        }
    }
}
