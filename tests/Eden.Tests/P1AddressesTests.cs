using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's employee addresses HR01D2C, opened under the employees HR01: copying an address to another kind.</summary>
    [Collection("Eden")]
    public class P1AddressesTests
    {
        [Fact]
        public void TheAddressButtonsCopyTheChosenAddressToTheOtherKindOnceAndNotWithoutAStartDate()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Pawlak', 'Jan', 'P') RETURNING id");
            var registered = EdenHost.Scalar("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica, nr_domu, miejscowosc, kraj) VALUES (:p, '1', '2024-03-01', 'Lipowa', '7', 'Kielce', 'PL') RETURNING id", "p", person);
            var undated = EdenHost.Scalar("INSERT INTO ka_adresy (id_ka_perso, rodzaj, ulica) VALUES (:p, '1', 'Polna') RETURNING id", "p", person);
            var employees = P1PanelTests.OpenShipped("edenhr01d2c", "HR01");
            // The employee's row change may create the person's folder, whose starting files' list the host reads (panel_katalogi) is not shipped: that message is answered.
            EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(employees, "id", person); return true; }, "OK");
            EdenPanels.Click(employees, "TBHR01ADRESY");
            var panel = employees.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01D2C");
            Assert.Equal("1", Convert.ToString(((ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "HR01D2C_rodzaj")).ComboBox.SelectedValue));
            Func<string> copies = () => Convert.ToString(EdenHost.Scalar(
                "SELECT string_agg(concat_ws(';', rodzaj, d_od, ulica, miejscowosc, kraj), ' ' ORDER BY rodzaj) FROM ka_adresy WHERE id_ka_perso = :p AND rodzaj <> '1'", "p", person));

            // (The scripts bind the house number untyped: it is given.) Of a registered address: the first button copies it to residence, the second to correspondence.
            EdenPanels.SelectRow(panel, "id", registered);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "BHR01D2C1", "OK");
            EdenPanels.Click(panel, "BHR01D2C2", "OK");
            Assert.Equal("2;2024-03-01;Lipowa;Kielce;PL 3;2024-03-01;Lipowa;Kielce;PL", copies());
            Assert.Contains("Przepisanie zakończone", string.Join(" | ", EdenHost.Dialogs));

            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "BHR01D2C1", "OK");
            Assert.Contains("W adresie zamieszkania jest już wpis z taką datą - przepisanie nie nastąpi", string.Join(" | ", EdenHost.Dialogs));
            EdenPanels.SelectRow(panel, "id", undated);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "BHR01D2C2", "OK");
            Assert.Contains("Brak daty obowiązywania od - przepisanie nie nastąpi", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("2;2024-03-01;Lipowa;Kielce;PL 3;2024-03-01;Lipowa;Kielce;PL", copies());
            employees.MyForm.Dispose();
        }
    }
}
