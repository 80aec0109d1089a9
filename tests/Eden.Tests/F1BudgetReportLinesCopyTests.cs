/*
 * Checks that F1FR08SCOPY2 on a budget report's lines copies only the hand-entered lines (bloka
 * false) of the immediately preceding report of the same type. It also checks that the action
 * refuses a report whose status is set. Four Rb-T reports for 2025, one per quarter, each get one
 * line. Lines opens each report's lines before its action is run.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>A budget report's lines entered by hand copied from the previous report of its type (BFR08SCOPY2 on FR08S).</summary>
    [Collection("Eden")]
    public class F1BudgetReportLinesCopyTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => F1AlgorTests.Id(sql, nameValuePairs);

        /// <summary>
        /// Opens FR08, selects the report and opens its lines tab; DoEvents lets the tab's panel be
        /// built before FindBottomControl looks for FR08S.
        /// </summary>
        private static MyControlPanel Lines(long report)
        {
            var reports = F1AlgorTests.OpenPanel("MMF1FR08", "FR08");
            EdenPanels.SelectRow(reports, "id", report);
            EdenPanels.Click(reports, "F1FR08POZ");
            Application.DoEvents();
            var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(reports.MyForm.TabControl.SelectedTab, "FR08S");
            EdenHost.Dialogs.Clear();
            return lines;
        }

        [Fact]
        public void Fr08sCopiesThePreviousReportsHandLinesAndRefusesAnApprovedReport()
        {
            F1AlgorTests.LogIn();
            var older = Id("INSERT INTO rb (typ, rok, kwartal, korekta) VALUES ('Rb-T', 2025, 1, 0)");
            var previous = Id("INSERT INTO rb (typ, rok, kwartal, korekta) VALUES ('Rb-T', 2025, 2, 0)");
            var report = Id("INSERT INTO rb (typ, rok, kwartal, korekta) VALUES ('Rb-T', 2025, 3, 0)");
            var approved = Id("INSERT INTO rb (typ, rok, kwartal, korekta, status) VALUES ('Rb-T', 2025, 4, 0, true)");
            // Only the previous report's P1 is hand-entered and should be copied; the older
            // report's line and P2 from the books must not be.
            EdenHost.Execute("INSERT INTO rb_spec (id_rb, oddz, bloka, uwagi) VALUES (:o, 'O1', false, 'starsza'), (:p, 'P1', false, 'ręczna'), (:p, 'P2', true, 'z księgi'), "
                + "(:r, 'R1', true, 'bieżąca'), (:a, 'A1', true, 'zatwierdzona')", "o", older, "p", previous, "r", report, "a", approved);
            var lines = Lines(report);
            try
            {
                EdenPanels.Click(lines, "F1FR08SCOPY2", "Yes");
                Assert.Contains("pozycje wprowadzone ręcznie z poprzedniego sprawozdania", string.Join(" | ", EdenHost.Dialogs));
                // The copy adds P1 and leaves the report's own R1 in place.
                Assert.Equal("P1:ręczna R1:bieżąca", EdenHost.Scalar("SELECT string_agg(oddz || ':' || uwagi, ' ' ORDER BY oddz) FROM rb_spec WHERE id_rb = :r", "r", report));
                // The first form is closed before reopening, so the finally block disposes only
                // the one still open.
                lines.MyForm.Dispose();

                lines = Lines(approved);
                EdenPanels.Click(lines, "F1FR08SCOPY2", "OK");
                Assert.Contains("Sprawozdanie zatwierdzone - nie można przepisywać", string.Join(" | ", EdenHost.Dialogs));
                // The approved report still has just its own A1 line.
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM rb_spec WHERE id_rb = :a", "a", approved)));
            }
            finally
            {
                lines.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM rb_spec WHERE id_rb IN (SELECT id FROM rb WHERE typ = 'Rb-T'); DELETE FROM rb WHERE typ = 'Rb-T'");
            }
        }
    }
}
