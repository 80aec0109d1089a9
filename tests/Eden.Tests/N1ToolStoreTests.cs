using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The tool store's documents, kits and archived indexes (part 009), run on their shipped N1 panels.</summary>
    [Collection("Eden")]
    public class N1ToolStoreTests
    {
        private static MyControlPanel Open(string name)
        {
            N1ReportTests.LogIn();
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1" + name, name);
            EdenHost.Dialogs.Clear();
            return panel;
        }

        [Fact]
        public void Nr01IdNaDowodyShowsTheColumnsOfTheDocumentKindPicked()
        {
            EdenHost.Connect();
            var zwrot = N1ReportTests.Id("INSERT INTO na_dowody (typdo, nazwa, opera, b_zestaw) VALUES ('ZW', 'Zwrot', '3', false)");
            var likwidacja = N1ReportTests.Id("INSERT INTO na_dowody (typdo, nazwa, opera, b_zestaw) VALUES ('LN', 'Likwidacja', '4', false)");
            var panel = Open("NR01");
            var combo = panel.ToolStrips.SelectMany(t => t.Items.OfType<MyToolStripComboBox>()).Single(c => c.Name == "NR01_id_na_dowody");
            combo.ComboBox.SelectedValue = likwidacja;

            // As the combo's change does (var_ctrl 2): routine 7 of the script its column binds.
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(7, "id_na_dowody"); return true; });

            Assert.True(panel.Grid.Model.HideCols["id_kontr_perso"]);
            Assert.True(panel.Grid.Model.HideCols["zlepr"]);
            Assert.True(panel.Grid.Model.HideCols["b_remont"]);

            combo.ComboBox.SelectedValue = zwrot;
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(7, "id_na_dowody"); return true; });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.False(panel.Grid.Model.HideCols["id_kontr_perso"]);
            Assert.False(panel.Grid.Model.HideCols["b_remont"]);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Ns01zestawIdNaSlinZFillsTheKitItemFromTheToolPicked()
        {
            EdenHost.Connect();
            var jm = N1ReportTests.Id("INSERT INTO na_jmiar (jmiar) VALUES ('kpl')");
            var grupa = N1ReportTests.Id("INSERT INTO na_grupy (grupa) VALUES ('KL')");
            var klucz = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa, id_na_jmiar, id_na_grupy) VALUES ('KL-19', 'Klucz oczkowy 19', :j, :g)", "j", jm, "g", grupa);
            var pozycja = N1ReportTests.Id("INSERT INTO na_slin_zestaw (ilosc) VALUES (3)");
            var panel = Open("NS01ZESTAW");
            EdenPanels.SelectRow(panel, "id", pozycja);

            // As the grid does when the tool's cell is left changed: routine 3 of its column script.
            EdenPanels.WithAnswers(() =>
            {
                panel.ControlPanelController.BeginEdit();
                panel.ControlPanelController.SetCellValue("id_na_slin_z", klucz);
                panel.ControlPanelController.RunAlgorCv(3, "id_na_slin_z");
                return true;
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("Klucz oczkowy 19", panel.ControlPanelController.GetCellValue("nazwa"));
            Assert.Equal(jm, Convert.ToInt64(panel.ControlPanelController.GetCellValue("id_na_jmiar")));
            Assert.Equal(grupa, Convert.ToInt64(panel.ControlPanelController.GetCellValue("id_na_grupy")));
            Assert.Equal(1m, Convert.ToDecimal(panel.ControlPanelController.GetCellValue("ilosc")));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bns01archreturnReturnsTheArchivedIndexToTheDictionary()
        {
            EdenHost.Connect();
            var id = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa, statu) VALUES ('AR-1', 'Wiertarka stara', true)");
            var panel = Open("NS01A");
            EdenPanels.SelectRow(panel, "id", id);

            EdenPanels.Click(panel, "TBNS01ARCHRETURN", "Yes");

            Assert.True(EdenHost.Dialogs.Exists(d => d.Contains("Czy przywrócić indeks z archiwum do słownika indeksów?")), string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(false, EdenHost.Scalar("SELECT statu FROM na_slin WHERE id = :id", "id", id));
            Assert.Equal(-1, panel.ControlPanelController.Find("id", id));
            panel.MyForm.Dispose();
        }
    }
}
