using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A tool's stock following its documents, and a repair order's register and prints (N1).</summary>
    [Collection("Eden")]
    public class N1ToolStockRepairOrderTests
    {
        /// <summary>The value picked in the panel's strip combo, its handlers run as its kind's do (var_ctrl 2: its column script,
        /// then the panel reloaded), which Mono hooks only once the strip is shown.</summary>
        internal static void Pick(MyControlPanel panel, string combo, object value)
        {
            var item = panel.ToolStrips.SelectMany(t => t.Items.OfType<MyToolStripComboBox>()).Single(c => c.Name == combo);
            EdenPanels.WithAnswers(() =>
            {
                item.ComboBox.SelectedValue = value;
                foreach (var handler in new[] { "MyToolStripComboBox_SelectedIndexChanged2", "MyToolStripComboBox_SelectedIndexChanged" })
                    typeof(MyToolStripComboBox).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(item, new object[] { item, EventArgs.Empty });
                return true;
            });
        }

        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Dodaj, the cells typed, Zapisz on the panel, the window active as a user has it.</summary>
        private static void Add(MyControlPanel panel, Action cells)
        {
            void Click(string item)
            {
                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                try
                {
                    panel.Grid.Focus();
                    EdenPanels.Click(panel, item, "OK");
                }
                finally
                {
                    PanelAddTests.SetActiveWindow(IntPtr.Zero);
                }
            }
            Click("TBSTDADD");
            cells();
            Click("TBSTDSAVE");
            Assert.True(!panel.ControlPanelController.IsEdit && EdenHost.Dialogs.Count == 0, Dialogs);
        }

        /// <summary>
        /// A receipt (PZ) of 5 drills and a lending (WY) of 2 of them to a worker, entered on NR01 as a user enters them: the
        /// kind picked in the strip, Dodaj, Zapisz, the lines below; the lending's line picks the receipt's line by its lookup.
        /// The receipt's line holds 5 with 3 available, the lending's 2 lent, and "Stan narzędziowni" prints them.
        /// </summary>
        [Fact]
        public void AReceiptOfFiveAndALendingOfTwoLeaveThreeAvailableOnTheLinesAndInNastan()
        {
            EdenHost.Connect();
            var rejestr = N1ReportTests.Id("INSERT INTO na_rejestry (rejestr, nazwa, b_cena, b_kody) VALUES ('S6', 'Narzędziownia S6', true, false)");
            var pz = N1ReportTests.Id("INSERT INTO na_dowody (typdo, nazwa, opera) VALUES ('PS6', 'Przyjęcie', '1')");
            var wy = N1ReportTests.Id("INSERT INTO na_dowody (typdo, nazwa, opera) VALUES ('WS6', 'Wypożyczenie', '2')");
            var jm = N1ReportTests.Id("INSERT INTO na_jmiar (jmiar) VALUES ('szt')");
            var wiertlo = N1ReportTests.Id("INSERT INTO na_slin (indek, nazwa, id_na_jmiar) VALUES ('S6-WIERT01', 'Wiertło 8', :j)", "j", jm);
            N1ReportTests.LogIn();
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NR01", "NR01");
            EdenHost.Dialogs.Clear();
            var data = new DateTime(Convert.ToInt32(panel.MyForm.ReadView(":rokKal")), Convert.ToInt32(panel.MyForm.ReadView(":mcKal")), 12);
            try
            {
                Pick(panel, "NR01_id_na_rejestry", rejestr);
                long Line(long kind, int numer, Action<MyControlPanel> cells)
                {
                    Pick(panel, "NR01_id_na_dowody", kind);
                    Add(panel, () => { EdenPanels.ChangeCell(panel, "numer", numer); EdenPanels.ChangeCell(panel, "data", data); });
                    EdenPanels.Click(panel, "TBNR01NR01SPEC");
                    var lines = panel.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "NR01SPEC");
                    Add(lines, () => cells(lines));
                    return Convert.ToInt64(lines.ControlPanelController.GetCellValue("id"));
                }
                var przyjecie = Line(pz, 1, lines =>
                {
                    M1WarehouseReceiptIssueStockTests.Pick(lines, "id_na_slin", "NSLINKROPKI", wiertlo);
                    EdenPanels.ChangeCell(lines, "nazwa", "Wiertło 8");
                    EdenPanels.ChangeCell(lines, "id_na_jmiar", jm);
                    EdenPanels.ChangeCell(lines, "ilosc", 5m);
                    EdenPanels.ChangeCell(lines, "cena", 12m);
                });
                var wydanie = Line(wy, 2, lines =>
                {
                    M1WarehouseReceiptIssueStockTests.Pick(lines, "id_na_velsavik_pozycje", "NKPRKROPKI", przyjecie);
                    M1WarehouseReceiptIssueStockTests.Type(lines, "ilosc", "2");
                });

                Assert.Equal("5 0 3", EdenHost.Scalar("SELECT stan_m || ' ' || coalesce(stan_o, 0) || ' ' || stan_d FROM na_velsavik_pozycje WHERE id = :p", "p", przyjecie));
                Assert.Equal("2 " + przyjecie, EdenHost.Scalar("SELECT stan_o || ' ' || id_na_velsavik_pozycje FROM na_velsavik_pozycje WHERE id = :p", "p", wydanie));
                var printer = EdenPanels.RunReportItem(panel, "TBNR01NASTAN", false, new System.Collections.Generic.Dictionary<string, object>
                {
                    { "WarSelekt", "rejestr = 'S6'" }, { "roka", data.Year }, { "mca", data.Month }, { "rokKala", data.Year }, { "mcKala", data.Month },
                });
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                var page = printer.myImage.Spooler[1];
                Assert.True(page.Exists(l => l.Contains(";S6;S6-WIERT01;") && l.EndsWith(";szt;12;5;60;2;3;;")), string.Join("\n", page));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        /// <summary>
        /// A repair order entered on NN01 as a user enters it: its register picked in the strip, Dodaj, its number and date
        /// typed, Zapisz. It is stored with that register, and its work card (Karta zlecenia, NN01A) prints the order's number
        /// under the register and the register's warehouse register.
        /// </summary>
        [Fact]
        public void ARepairOrderKeepsTheRegisterPickedAndItsWorkCardPrintsIt()
        {
            EdenHost.Connect();
            var magazyn = N1ReportTests.Id("INSERT INTO mg_rejestry (rejestr) VALUES ('MZN')");
            var rejestr = N1ReportTests.Id("INSERT INTO na_zlec_rejestry (rejestr, nazwa, id_mg_rejestry) VALUES ('ZN', 'Zlecenia napraw', :m)", "m", magazyn);
            N1ReportTests.LogIn();
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NN01", "NN01");
            EdenHost.Dialogs.Clear();
            try
            {
                Pick(panel, "NN01_id_na_zlec_rejestry", rejestr);
                Add(panel, () => { EdenPanels.ChangeCell(panel, "numer", 77); EdenPanels.ChangeCell(panel, "data", new DateTime(2026, 12, 3)); });

                Assert.Equal(rejestr, Convert.ToInt64(EdenHost.Scalar("SELECT id_na_zlec_rejestry FROM na_zlec_naprawy WHERE id = :id", "id", panel.ControlPanelController.GetCellValue("id"))));
                var printer = EdenPanels.RunReportItem(panel, "TBNN01NN01A", true);
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Contains(printer.myImage.Spooler[1], l => l.StartsWith("NN01A;STR;NR ZN/MZN/77 z dnia 03.12.2026 r.;"));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }

        /// <summary>
        /// Escape pressed in the receipt lines' picker (NKPRKROPKI) opened from the batch cell of a lending line being added:
        /// the picker closes, the tab and the line being edited stay (it asked that the edit be finished first, twice, then
        /// closed the whole tab).
        /// </summary>
        [Fact]
        public void EscapeInAPickerDuringALinesEditClosesThePickerAndLeavesTheLine()
        {
            var dokument = N1ToolStoreTests.Document("2", out _);
            var line = N1ReportTests.Id("INSERT INTO na_velsavik_pozycje (id_na_velsavik, opera) VALUES (:d, '2')", "d", dokument);
            var lines = N1ToolStoreTests.Lines(dokument, line);
            var tabs = lines.MyForm.TabControl.TabPages.Count;
            try
            {
                PanelAddTests.SetActiveWindow(lines.MyForm.Handle);
                lines.Grid.Focus();
                EdenPanels.Click(lines, "TBSTDADD", "OK");
                var column = lines.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_na_velsavik_pozycje") + 1;
                lines.Grid.CurrentCell.MoveTo(lines.Grid.Binder.PositionToRowIndex(lines.ControlPanelController.Position), column);
                EdenPanels.WithAnswers(() => { lines.Grid.CurrentCell.ShowDropDown(); return true; });
                var picker = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(lines.MyForm.TabControl.SelectedTab, "NKPRKROPKI");
                EdenHost.Dialogs.Clear();

                EdenPanels.WithAnswers(() => typeof(MyGridDataBoundGrid).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(picker.Grid, new object[] { System.Windows.Forms.Message.Create(picker.Grid.Handle, 0x0100, (IntPtr)System.Windows.Forms.Keys.Escape, IntPtr.Zero), System.Windows.Forms.Keys.Escape }), "OK");

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.False(picker.MyControl.Visible);
                Assert.True(!lines.IsDisposed && lines.ControlPanelController.IsEdit && lines.MyForm.TabControl.TabPages.Count == tabs);
                EdenPanels.WithAnswers(() => { lines.ControlPanelController.CancelEdit(); return true; }, "OK");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                lines.MyForm.Dispose();
            }
        }
    }
}
