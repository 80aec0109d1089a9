using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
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
        public void Kr01sDziennikDowodowRunsFromItsItemAndListsTheNumberedDocumentWithItsPostings()
        {
            F1AlgorTests.LogIn();
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('PD') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, poza_bil, nal_zob, kontr_prac) VALUES (2097, 1, '201', false, 'N', 'K'), (2097, 1, '700', false, NULL, NULL)");
            var doc = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, mc, ksiegi, rok_kal, mc_kal, id_sl_sd, ndowo, nr_dowodu, opis, d_dowodu, koszty, status) " +
                "VALUES (2097, 5, 1, 2097, 5, :sd, 1, 'PD/1', 'Sprzedaz', '2097-05-10', false, 3)", "sd", sd);
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_velsavik, rok, mc, ksiegi, rok_kal, mc_kal, id_sl_sd, sd, ndowo, lporz, opera, konto, kwota, nr_dowodu, opis, d_dowodu, poza_bil) VALUES " +
                "(:d, 2097, 5, 1, 2097, 5, :sd, 'PD', 1, 1, 1, '201-01', 123.45, 'PD/1', 'Odbiorca', '2097-05-10', false), " +
                "(:d, 2097, 5, 1, 2097, 5, :sd, 'PD', 1, 2, 2, '700', 123.45, 'PD/1', 'Sprzedaz', '2097-05-10', false)", "d", doc, "sd", sd);
            var panel = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rok", (short)2097, ":mc", (short)5, ":rokKal", (short)2097, ":mcKal", (short)5, ":ksiegi", (short)1);
            EdenPanels.SelectRow(panel, "id", doc);
            // The postings put on the turnover as their window closes (KR01DEK's routine 2), the journal number given (BKR01LPD).
            EdenPanels.Click(panel, "F1KR01DEK");
            Application.DoEvents();
            EdenPanels.RunAlgor((MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, "KR01DEK"), "KR01DEK", 2);
            EdenPanels.Click(panel, "F1KR01LPD", "Yes");
            EdenHost.Dialogs.Clear();

            // The report window as the item opens and runs it (RapGrid, MyPrinter.cmdRapGridRun): no selection form, the module's period.
            EdenPanels.Click(panel, "F1RDOWKSIEG");
            var printer = (MyPrinter)panel.MyForm.Controls.Find("KR01_DOWKSIEG", true).Single().Controls.Find("PRINTER", true).Single();

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            // The document with its journal number, date and who gave it, its postings, their sums (the document's, the month's) and
            // the year's turnover agreeing: the version its A99 starts at, the journal (Dziennik dowodów), checked first for documents
            // with no journal number (modulf1.dziennik_kontrola: none, so no message).
            Assert.Equal(new[]
            {
                "p02;;;PD;1;PD/1;10-05-2097;10-05-2097;N;Sprzedaz;3;----;edenf1;1;" + DateTime.Today.ToString("dd-MM-yyyy") + ";",
                "d01;;;;;1;_201-01;;1;123.45;0.0;;;;;;", "d01;;;;;2;_700;;2;0.0;123.45;;;;;;", "d02;;;==>>>;;bilansowe;;;;123.45;123.45;;5;2097;;;",
                "d01;;;Razem;;bilansowe;;;;123.45;123.45;;;;", "d01;;;RAZEM OBROTY ROCZNE;;bilansowe;;;;123.45;123.45;;;;",
            }, printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value)
                .Where(l => l.StartsWith("DOWKSIEG;p02;") || l.StartsWith("DOWKSIEG;d0") && l.Contains("123.45")).Select(l => l.Substring(9)));
            panel.MyForm.Dispose();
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
