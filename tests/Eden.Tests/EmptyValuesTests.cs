using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Empty values reach the scripts as they expect them, each through its shipped item or cell: an empty
    /// field as a parameter, a null through the script base's helpers, a grid cell being typed, an empty
    /// register on the tool strip.
    /// </summary>
    [Collection("Eden")]
    public class EmptyValuesTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>Types the text into the current row's cell of the column, key by key as from the keyboard, then clicks the next column's cell.</summary>
        private static void Type(MyControlPanel panel, string column, string text, string next, params string[] answers)
        {
            var grid = panel.Grid;
            EdenPanels.WithAnswers(() =>
            {
                grid.CurrentCell.MoveTo(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex(column));
                grid.Focus();
                GridCellTypingTests.TypeKeys(grid, text);
                grid.CurrentCell.MoveTo(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex(next));
                return true;
            }, answers);
        }

        private static void Cancel(MyControlPanel panel)
        {
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.CancelEdit(); return true; }, "OK");
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Kr04rapSavesACashLineWithoutItsDocumentKindThroughItsRulesBeforeAndAfterTheSave()
        {
            F1AlgorTests.LogIn();
            // A desk as Kasy enters it (no FIFO desk) and its report, as Raporty kasowe adds it.
            var report = F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, nr_rap) VALUES (:k, 1)", "k", F1AlgorTests.Id("INSERT INTO sl_kasa (kods, w_fifo) VALUES ('K1', false)"));
            var lines = F1LedgerDocumentsStatementsTests.CashReportLines(report);
            try
            {
                PanelAddTests.SetActiveWindow(lines.MyForm.Handle);
                lines.Grid.Focus();
                EdenPanels.Click(lines, "TBSTDADD", "Yes");
                lines.ControlPanelController.SetCellValue("opis", "Wplata utargu");
                lines.ControlPanelController.SetCellValue("kwota", 150.50m);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(lines, "TBSTDSAVE", "OK");

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                Assert.Equal(150.50m, EdenHost.Scalar("SELECT kwota FROM ks_kasa_poz WHERE id_ks_kasa = :r AND opis = 'Wplata utargu'", "r", report));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                Cancel(lines);
            }
        }

        [Fact]
        public void Kr01TakesADocumentDateTypedBeforeItsRegister()
        {
            F1AlgorTests.LogIn();
            var panel = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rokKal", (short)2026, ":mcKal", (short)12);
            try
            {
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                EdenHost.Dialogs.Clear();
                Type(panel, "d_dowodu", "2026-12-10", "nr_dowodu", "OK");

                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
                Assert.Equal(new DateTime(2026, 12, 10), panel.ControlPanelController.GetCellValue("d_dowodu"));
            }
            finally
            {
                Cancel(panel);
            }
        }

        [Fact]
        public void Fasf03RunsFromSr01sItemWithItsMonthUnset()
        {
            var panel = M1Shipped.Open("edenfasf03null", "SR01");
            EdenHost.Dialogs.Clear();

            // The selection as the report window gives it, no month chosen.
            EdenPanels.RunReportItem(panel, "M1FASF03", true, new System.Collections.Generic.Dictionary<string, object> { ["WarSelekt"] = "" });

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Sr01WarnsOfAPaymentDateTypedBeforeTheIssueDate()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO mg_rejestry (rejestr, nazwa) VALUES ('FTP', 'Faktury')");
            var panel = M1Shipped.Open("edensr01term", "SR01");
            try
            {
                EdenPanels.Click(panel, "TBSTDADD", "OK");
                panel.ControlPanelController.SetCellValue("d_dowodu", new DateTime(2026, 12, 31));
                EdenHost.Dialogs.Clear();
                Type(panel, "term_p", "2026-12-30", "d_dowodu", "OK");

                Assert.True(EdenHost.Dialogs.Count == 1 && Dialogs().Contains("'Termin płatności' wcześniejszy od 'Daty wystawienia'"), Dialogs());
            }
            finally
            {
                Cancel(panel);
            }
        }

        [Fact]
        public void Wr01RefusesAddingWhileNoRegisterIsChosen()
        {
            EdenHost.Connect();
            EdenHost.Execute("TRUNCATE wp_rejestry CASCADE");
            var panel = W1ReportTests.Open("edenwr01brak", "MMW1WR01", "WR01");

            EdenPanels.Click(panel, "TBSTDADD", "OK");

            Assert.True(Dialogs().Contains("Przed dodaniem rekordu wybierz rejestr"), Dialogs());
            Assert.False(panel.ControlPanelController.IsEdit);
            panel.MyForm.Dispose();
        }
    }
}
