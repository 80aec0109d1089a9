using System;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A cash report's line (KR04RAP) given its document symbol picked from the symbols' list by its text (165), as a bank
    /// statement's line (KR05RAP) is: its rule KR04RAP_id_sl_sd numbers it by the symbol, and sees no change in a symbol left
    /// empty (169).</summary>
    [Collection("Eden")]
    public class F1CashBankLineSymbolListTests
    {
        [Fact]
        public void ACashLinesSymbolPickedFromTheListNumbersTheLine()
        {
            F1AlgorTests.LogIn();
            var desk = F1AlgorTests.Id("INSERT INTO sl_kasa (kods) VALUES ('K65')");
            var report = F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, nr_rap) VALUES (:k, 1)", "k", desk);
            var sd = F1AlgorTests.Id("INSERT INTO sl_sd (sd, numrm) VALUES ('KP65', 'R')");
            var lines = F1LedgerDocumentsStatementsTests.CashReportLines(report);

            // Any message box closed, so that a refused symbol fails the test.
            EdenPanels.WithAnswers(() =>
            {
                F1PostingTurnoverNamesTableNumberTests.Post(lines, "id_sl_sd", "KP65", "kwota", "10");
                F1PostingTurnoverNamesTableNumberTests.Post(lines, "id_sl_sd", "KP65", "kwota", "20");
                return true;
            });

            var numbered = EdenHost.Scalar("SELECT string_agg(concat_ws(' ', kwota, ndowo), ', ' ORDER BY id) FROM ks_kasa_poz WHERE id_ks_kasa = :r AND id_sl_sd = :s",
                "r", report, "s", sd);
            Assert.True(Equals(numbered, "10.00 1, 20.00 2"), numbered + " | " + string.Join(" | ", EdenHost.Dialogs));
            lines.MyForm.Dispose();
        }

        [Fact]
        public void TabThroughANewCashLinesEmptySymbolShowsNoBoxThenThePickedSymbolNumbersTheLine()
        {
            F1AlgorTests.LogIn();
            var desk = F1AlgorTests.Id("INSERT INTO sl_kasa (kods, w_fifo) VALUES ('K69', false)");
            var report = F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, nr_rap) VALUES (:k, 1)", "k", desk);
            var sd = F1AlgorTests.Id("INSERT INTO sl_sd (sd, numrm) VALUES ('KP69', 'R')");
            var lines = F1LedgerDocumentsStatementsTests.CashReportLines(report);
            var grid = lines.Grid;
            var symbol = grid.Binder.NameToColIndex("id_sl_sd");
            PanelAddTests.SetActiveWindow(lines.MyForm.Handle);
            try
            {
                // A new line, Tab through its empty symbol: the rule sees no change.
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() =>
                {
                    grid.Focus();
                    EdenPanels.Click(lines, "TBSTDADD");
                    grid.CurrentCell.MoveTo(grid.CurrentCell.RowIndex, symbol);
                    grid.Focus();
                    GridCellTypingTests.Press(grid, Keys.Tab);
                    return true;
                }, "OK");
                Assert.Empty(EdenHost.Dialogs);

                // KP69 then picked from the list, the cell left and the line saved: the rule numbers it.
                EdenPanels.WithAnswers(() =>
                {
                    grid.CurrentCell.MoveTo(grid.CurrentCell.RowIndex, symbol);
                    grid.Focus();
                    F1PostingTurnoverNamesTableNumberTests.Type(grid, "KP69");
                    GridCellTypingTests.Press(grid, Keys.Tab);
                    EdenPanels.Click(lines, "TBSTDSAVE");
                    return true;
                }, "OK");
                var numbered = EdenHost.Scalar("SELECT string_agg(ndowo::text, ', ') FROM ks_kasa_poz WHERE id_ks_kasa = :r AND id_sl_sd = :s", "r", report, "s", sd);
                Assert.True(Equals(numbered, "1") && EdenHost.Dialogs.Count == 0, numbered + " | " + string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                lines.MyForm.Dispose();
            }
        }
    }
}
