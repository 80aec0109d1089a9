using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>P1's employees HR01 by the status its strip's combo gives, a department entered on Działy (KSDZIAL) and the
    /// employee's addresses HR01D2C with the tax office and health fund fields and the copy buttons on its picture box.</summary>
    [Collection("Eden")]
    public class P1EmployeeStatusDictionariesAddressFieldsTests
    {
        private static object[] Ids(MyControlPanel panel) =>
            Enumerable.Range(0, panel.ControlPanelController.Count).Select(i => panel.ControlPanelController.GetCellValue(i, "id")).ToArray();

        /// <summary>An employee added on HR01 under "Aktywni" is active: listed there and not under "Archiwum" (Odśwież), and
        /// BHR01S moves him to the archive, where he is listed then.</summary>
        [Fact]
        public void AnEmployeeAddedUnderActiveIsListedThereAndBhr01sMovesHimToTheArchive()
        {
            var panel = P1PanelTests.OpenShipped("edenhr01prac", "HR01");
            var status = ((ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "HR01_prac")).ComboBox;
            Assert.Equal("P", Convert.ToString(status.SelectedValue));
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDADD");
            panel.ControlPanelController.Position = panel.ControlPanelController.Count - 1;
            EdenPanels.ChangeCell(panel, "nazwisko", "Kowalski");
            EdenPanels.ChangeCell(panel, "imie", "Jan");
            EdenPanels.Click(panel, "TBSTDSAVE", "OK", "OK", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            var person = EdenHost.Scalar("SELECT id FROM ka_perso WHERE nazwisko = 'Kowalski' AND imie = 'Jan'");
            Assert.Equal("P", EdenHost.Scalar("SELECT prac FROM ka_perso WHERE id = :id", "id", person));

            status.SelectedValue = "A";
            EdenPanels.Click(panel, "TBSTDREFRESH");
            Assert.DoesNotContain(person, Ids(panel));
            status.SelectedValue = "P";
            EdenPanels.Click(panel, "TBSTDREFRESH");
            Assert.Contains(person, Ids(panel));

            EdenPanels.SelectRow(panel, "id", person);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBHR01BHR01S", "Yes", "OK");
            Assert.Contains("Kowalski Jan został przeniesiony do Archiwum", string.Join(" | ", EdenHost.Dialogs));
            Assert.DoesNotContain(person, Ids(panel));
            status.SelectedValue = "A";
            EdenPanels.Click(panel, "TBSTDREFRESH");
            Assert.Contains(person, Ids(panel));
            panel.MyForm.Dispose();
            EdenHost.Execute("DELETE FROM ka_perso WHERE id = :id", "id", person);
        }

        /// <summary>A department added on Działy takes the shipped dictionary 'DZIAŁ' and is listed after Odśwież.</summary>
        [Fact]
        public void ADepartmentAddedOnDzialyIsListedAfterRefresh()
        {
            var panel = P1PanelTests.OpenShipped("edenksdzial", "KSDZIAL");
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDADD");
            panel.ControlPanelController.Position = panel.ControlPanelController.Count - 1;
            EdenPanels.ChangeCell(panel, "kods", "ADM");
            EdenPanels.ChangeCell(panel, "opis", "Administracja");
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            EdenPanels.Click(panel, "TBSTDREFRESH");
            var c = panel.ControlPanelController;
            Assert.Contains("ADM Administracja", Enumerable.Range(0, c.Count).Select(i => c.GetCellValue(i, "kods") + " " + c.GetCellValue(i, "opis")));
            Assert.Empty(EdenHost.Dialogs);
            panel.MyForm.Dispose();
            EdenHost.Execute("DELETE FROM ka_slownik_poz WHERE kods = 'ADM'");
        }

        /// <summary>HR01D2C opened under an employee and its kinds chosen with no error box: the tax office and health fund
        /// fields shown only for the residence (2), the copy buttons captioned by the kind.</summary>
        [Fact]
        public void TheAddressKindShowsTheTaxOfficeOnlyForResidenceWithNoErrorBox()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Adresowy', 'Jan', 'P') RETURNING id");
            var employees = P1PanelTests.OpenShipped("edenhr01d2cpola", "HR01");
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(employees, "id", person); return true; }, "OK");
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(employees, "TBHR01ADRESY");
            var panel = employees.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01D2C");
            var kind = ((ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "HR01D2C_rodzaj")).ComboBox;
            Func<string> shown = () => string.Join(" ", new[] { "id_ka_urzedy_skarb", "kod_nfz" }.Select(f => panel.PictureBox.PainterParams.Where(p => p.NameBox == f).All(p => p.Visible)))
                + " " + panel.PictureBox.Controls["BHR01D2C1"].Text + " / " + panel.PictureBox.Controls["BHR01D2C2"].Text;
            Assert.Equal("False False Do zamieszkania / Do korespondencji", shown());
            EdenPanels.WithAnswers(() => kind.SelectedValue = "2", "OK");
            Assert.Equal("True True Do Korespondencji / Do zameldowania", shown());
            EdenPanels.WithAnswers(() => kind.SelectedValue = "3", "OK");
            Assert.Equal("False False Do zamieszkania / Do zameldowania", shown());
            Assert.Empty(EdenHost.Dialogs);
            employees.MyForm.Dispose();
            EdenHost.Execute("DELETE FROM ka_perso WHERE id = :id", "id", person);
        }
    }
}
