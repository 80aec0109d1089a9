/*
 * Tests the person lookup that HR14's person column opens for an agreement of mark P. It seeds an
 * employee with an address, two persons flagged zlec whose surnames share or miss the typed text,
 * another employee, and an agreement with no person. The test selects that agreement, opens the
 * drop-down of its person column and types part of a surname into the lookup's filter. It then
 * asserts that exactly the first employee is listed and that its postal code and street are drawn.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's person lookup of the agreements HR14 (HR14OSKROPKI with HR14OSKROPKI_nazw).</summary>
    [Collection("Eden")]
    public class P1AgreementPersonLookupTests
    {
        [Fact]
        public void Hr14PersonLookupListsThePersonsOfTheAgreementsMarkBySurnameAndDrawsTheAddress()
        {
            EdenHost.Connect();
            // The one person the lookup must return: an employee whose surname contains the filter
            // typed later.
            var employee = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Gąsiorowska', 'Ewa', 'B') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_perso (nazwisko, imie, zlec) VALUES ('Gąsiorowski', 'Jan', 'T'), ('Nowak', 'Jan', 'T')");
            EdenHost.Execute("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Nowacka', 'Iza', 'B')");
            // Stored as 38400, the postal code is expected to be drawn as 38-400, next to the
            // street and house number.
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, kod_pocztowy, poczta, miejscowosc, ulica, nr_domu) VALUES (:p, '2', '2020-01-01', '38400', 'Krosno', 'Krosno', 'Lwowska', '3')", "p", employee);
            var agreement = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_perso, rodzaj_um, zlepr, d_od) VALUES (NULL, 'P', 'P', DATE '2026-02-01') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenhr14lk", "HR14");
            try
            {
                ((Eden.Src.Gui.Controls.ToolStrip.MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(panel, "CBHR14R")).ComboBox.SelectedValue = "P";
                EdenPanels.SelectRow(panel, "id", agreement);
                // FindIndex is zero-based over the bound columns, while the grid's column 0 is its
                // header, hence the +1.
                var index = panel.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_ka_perso") + 1;
                panel.Grid.CurrentCell.MoveTo(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position), index);
                EdenHost.Dialogs.Clear();
                // The lookup opens as its own panel in the selected tab, which is searched for
                // next.
                EdenPanels.WithAnswers(() => { panel.Grid.CurrentCell.ShowDropDown(); return true; });
                var persons = DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "HR14OSKROPKI") as MyControlPanel;
                Assert.True(persons != null, string.Join(" | ", EdenHost.Dialogs));

                // The agreement's mark P: employees only, by the surname typed.
                EdenPanels.WithAnswers(() => persons.ToolStrips.SelectMany(s => s.Items.Cast<ToolStripItem>()).Single(i => i.Name == "HR14OSKROPKI_nazw").Text = "gąsior");
                // The query is lazy: it steps the controller's Position through every row only
                // when string.Join runs it on the next line.
                var ids = Enumerable.Range(0, persons.ControlPanelController.Count).Select(i => { persons.ControlPanelController.Position = i; return Convert.ToString(persons.ControlPanelController.GetCellValue("id")); });
                Assert.Equal(employee.ToString(), string.Join(",", ids));
                var texts = persons.ControlPanelController.Algor.PictureBox.PainterParams.Select(p => p.TextLabel).ToList();
                Assert.True(texts.Any(t => t.Contains("38-400") && t.Contains("Lwowska 3")), string.Join(" | ", texts) + string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                // Runs in finally, so a failed assertion still disposes the form before the next
                // test in the Eden collection.
                panel.MyForm.Dispose();
            }
        }
    }
}
