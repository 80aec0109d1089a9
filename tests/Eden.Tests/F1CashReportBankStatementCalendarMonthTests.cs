using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A cash report (KR04) and a bank statement (KR05) added on their panels with only their number typed take the
    /// form's calendar year and month, by which their balances find them: the cash report's print counts its balance, and a
    /// second statement's balance starts from the first one's.</summary>
    [Collection("Eden")]
    public class F1CashReportBankStatementCalendarMonthTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The panel on the module's form of November 2084, its desk or bank picked on the strip.</summary>
        private static MyControlPanel Open(string item, string panel, string combo, object value)
        {
            var opened = F1AlgorTests.OpenPanel(item, panel, ":rok", (short)2084, ":ksiegi", 0, ":mc", (short)11, ":rokKal", (short)2084, ":mcKal", (short)11);
            M1Shipped.Pick(opened, combo, value);
            return opened;
        }

        /// <summary>Dodaj answered Tak, the number typed into nr_rap, Zapisz; the new row then chosen.</summary>
        private static void Add(MyControlPanel panel, string table, string number)
        {
            var grid = panel.Grid;
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                grid.Focus();
                EdenPanels.Click(panel, "TBSTDADD", "Yes");
                grid.CurrentCell.MoveTo(grid.CurrentCell.RowIndex, grid.Binder.NameToColIndex("nr_rap"));
                grid.Focus();
                GridCellTypingTests.TypeKeys(grid, number);
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
            Assert.False(panel.ControlPanelController.IsEdit, Dialogs);
            EdenPanels.SelectRow(panel, "id", EdenHost.Scalar("SELECT max(id) FROM " + table));
        }

        /// <summary>The chosen row's lines opened by its item, a line of the symbol and amount typed and saved, the window closed by Escape.</summary>
        private static void Line(MyControlPanel panel, string item, string linesPanel, string symbol, string amount)
        {
            EdenPanels.Click(panel, item);
            Application.DoEvents();
            var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(panel.MyForm.TabControl.SelectedTab, linesPanel);
            F1PostingTurnoverNamesTableNumberTests.Post(lines, "id_sl_sd", symbol, "kwota", amount);
            Assert.False(lines.ControlPanelController.IsEdit, Dialogs);
            EdenPanels.WithAnswers(() =>
            {
                lines.Grid.Focus();
                GridCellTypingTests.Press(lines.Grid, Keys.Escape);
                Application.DoEvents();
                return true;
            }, "OK");
        }

        /// <summary>The chosen row's print started by its item: the lines drawn on its pages.</summary>
        private static string[] Printed(MyControlPanel panel, string item, string report)
        {
            var printer = EdenPanels.RunReportItem(panel, item, false);
            return printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).Where(l => l.StartsWith(report + ";")).ToArray();
        }

        [Fact]
        public void ACashReportAddedWithItsNumberAndAKpLinePrintsItsBalance()
        {
            F1AlgorTests.LogIn();
            var desk = F1AlgorTests.Id("INSERT INTO sl_kasa (kods, w_fifo) VALUES ('K84', false)");
            EdenHost.Execute("INSERT INTO sl_sd (sd, numrm) VALUES ('KP84', 'R')");
            var reports = Open("MMF1KR04", "KR04", "KR04_id_sl_kasa", desk);
            try
            {
                Add(reports, "ks_kasa", "1");
                Line(reports, "F1KR04RAP", "KR04RAP", "KP84", "500");

                var printed = Printed(reports, "F1RBKR04DRU1A", "BKR04DRU1A");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Contains(printed, l => l.EndsWith(";Stan kasy obecny;;-----------------;500.00;"));
            }
            finally
            {
                reports.MyForm.Dispose();
            }
        }

        [Fact]
        public void ASecondBankStatementsBalanceStartsFromTheFirstOnes()
        {
            F1AlgorTests.LogIn();
            // The user's name, by which KR05RAP's routine 0 looks the service flag up.
            EdenHost.Execute("UPDATE iksys.users SET osoba = real_name WHERE user_name = 'edenf1'");
            var bank = F1AlgorTests.Id("INSERT INTO sl_bank (kods) VALUES ('B84')");
            EdenHost.Execute("INSERT INTO sl_sd (sd, numrm) VALUES ('BP84', 'R'), ('BW84', 'R')");
            var statements = Open("MMF1KR05", "KR05", "KR05_id_sl_bank", bank);
            try
            {
                Add(statements, "ks_bank", "1");
                Line(statements, "F1KR05RAP", "KR05RAP", "BP84", "400");
                Add(statements, "ks_bank", "2");
                Line(statements, "F1KR05RAP", "KR05RAP", "BW84", "150");

                Assert.Equal("400.00 250.00", EdenHost.Scalar("SELECT string_agg(kwota::text, ' ' ORDER BY nr_rap) FROM ks_bank WHERE id_sl_bank = :b", "b", bank));
                var printed = Printed(statements, "F1KR05DRU1A", "BKR05DRU1A");
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Contains(printed, l => l.EndsWith(";Stan banku poprzedni;;400.00;-----------------;"));
            }
            finally
            {
                statements.MyForm.Dispose();
                EdenHost.Execute("UPDATE iksys.users SET osoba = NULL WHERE user_name = 'edenf1'");
            }
        }
    }
}
