using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Grid;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// The P1 report panel's report list (item "Raporty z parametrami", OpenRep): a report picked in CBRAPORT,
    /// its parameters set in its grid, run by TBRAPRUN; a named parameter set (CBRAPORTPARAM) saved and picked again.
    /// </summary>
    [Collection("Eden")]
    public class H1ReportListParametersTests
    {
        private static Control ReportList()
        {
            EdenHost.LogInNewUser("edenraplist", "Halina Kadrowa", "Rap#2026ortH1", "Firma Kadrowa", "Rzeszów", "DEM", 1);
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('H1L-01', 'Adreskontrolny', 'Jan', 'P') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, ulica, nr_domu, kod_pocztowy, poczta, miejscowosc) " +
                             "VALUES (:p, '2', '2020-01-01', 'Polna', '5', '00-001', 'Warszawa', 'Warszawa')", "p", person);
            var panel = EdenPanels.OpenModuleTab("MMMODP1", "MMP1RAP", "MMP1RAPKADRY");
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBMMP1RAPRAPLISTA");
            return panel.MyForm.Controls.Find("MMP1RAPKADRY_", true).Single();
        }

        /// <summary>Picks the report in the window's list as a user does; returns its parameter grid.</summary>
        private static MySelectionGrid Pick(Control window, string report)
        {
            var combo = (MyToolCombo)EdenPanels.FindItem(window, "CBRAPORT");
            var id = EdenHost.Scalar("SELECT id FROM iksys.raporty WHERE object_name = 'MMP1RAPKADRY' AND short_name = :r", "r", report);
            // The list's change runs its FunPrinter cmdRapCB where the window has the focus (EdenControl_Click): run as it ends.
            EdenPanels.WithAnswers(() => combo.ComboBox.SelectedValue = id);
            EdenPanels.ClickItem(combo);
            return (MySelectionGrid)window.Controls.Find("SelectionGrid", true).Single();
        }

        internal static int Row(MySelectionGrid grid, string caption)
        {
            return Enumerable.Range(1, grid.RowCount).Single(r => Convert.ToString(grid[r, 0].CellValue) == caption);
        }

        /// <summary>Runs the picked report by the window's run button; returns its page's lines of employees.</summary>
        private static string[] Run(Control window)
        {
            EdenPanels.Click(window, "TBRAPRUN");
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var printer = (MyPrinter)window.Controls.Find("PRINTER", true).Single();
            return printer.myImage.Spooler[1].Where(l => l.StartsWith("ADRESKONTROL;p01;")).ToArray();
        }

        [Fact]
        public void AdreskontrolPickedFromTheListListsTheEmployeeWithHisAddressUnlessNarrowedToAnotherName()
        {
            var window = ReportList();
            var grid = Pick(window, "ADRESKONTROL");
            Assert.Equal("B", grid[Row(grid, "Rodzaj kontroli"), 2].CellValue);

            var lines = Run(window);
            var printer = (MyPrinter)window.Controls.Find("PRINTER", true).Single();
            Assert.Contains(printer.myImage.Spooler[1], l => l.Contains("Kontrola adresów zamieszkania"));
            Assert.Contains(lines, l => l.Contains(";ADRESKONTROLNY JAN;H1L-01;Polna 5") && l.Contains(";00-001;Warszawa;Warszawa;"));

            // Picked again (after another: the list changes only to another item), its grid shown anew.
            Pick(window, "KONTPESNIP");
            grid = Pick(window, "ADRESKONTROL");
            grid[Row(grid, "Nazwisko"), 2].Text = "Inny";
            Assert.DoesNotContain(Run(window), l => l.Contains("ADRESKONTROLNY"));
            window.FindForm().Dispose();
        }

        [Fact]
        public void AReportWithPeriodCombosPickedFromTheListShowsThemPainted()
        {
            var window = ReportList();
            Pick(window, "KURCH1");
            // Its period combos as the screen paints them (their flat border drawn over their window).
            System.Collections.Generic.IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
            var combos = All(window.FindForm()).OfType<MyComboBoxMc>().ToList();
            Assert.NotEmpty(combos);
            foreach (var combo in combos)
                combo.Refresh();
            Application.DoEvents();
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            window.FindForm().Dispose();
        }

        [Fact]
        public void AParameterSetSavedUnderItsNameAsTheReportRunsIsPickedAgainWithItsValues()
        {
            var window = ReportList();
            var grid = Pick(window, "ADRESKONTROL");
            grid[Row(grid, "Nazwisko"), 2].Text = "Inny";
            var sets = (MyToolCombo)EdenPanels.FindItem(window, "CBRAPORTPARAM");
            sets.Text = "Tylko Inny";
            Run(window);

            Pick(window, "KONTPESNIP");
            grid = Pick(window, "ADRESKONTROL");
            Assert.Equal("", grid[Row(grid, "Nazwisko"), 2].Text);
            EdenPanels.WithAnswers(() => sets.ComboBox.SelectedIndex = sets.ComboBox.FindStringExact("Tylko Inny"));
            EdenPanels.ClickItem(sets);
            Assert.Equal("Inny", grid[Row(grid, "Nazwisko"), 2].Text);
            Assert.Equal("B", grid[Row(grid, "Rodzaj kontroli"), 2].Text);
            Assert.DoesNotContain(Run(window), l => l.Contains("ADRESKONTROLNY"));
            window.FindForm().Dispose();
        }
    }
}
