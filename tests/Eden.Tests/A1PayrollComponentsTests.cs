/*
 * Seeds payroll component rows, and for the second test archive rows, straight into the database.
 * It logs in a new user, opens the AP03 tab through the module form and drives it the way the grid
 * and tool strip would. It then checks the stored values and the messages the host collected. Open
 * logs in, so each test connects and inserts its data before calling it. Each test removes its own
 * rows in finally, which leaves the shared database as it was for the next test in the collection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The payroll components AP03 (Administracja > Składniki płacowe): the save check of their leave flags and their use in the archive.</summary>
    [Collection("Eden")]
    public class A1PayrollComponentsTests
    {
        /// <summary>
        /// Fails the test with every message the host collected when the tab does not open, so a
        /// login or definition error shows in the assertion text.
        /// </summary>
        private static MyControlPanel Open(string login)
        {
            EdenHost.LogInNewUser(login, "Anna Składnik", "Skl#2026A1", "Firma Składników", null, "DEM", 1);
            var panel = EdenPanels.OpenModuleTab("MMMODA1", "MMA1AP03", "AP03");
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            return panel;
        }

        [Fact]
        public void Ap03WarnsWhenStawgIsFixedForTheEquivalentWhileWynGodzIsVariable()
        {
            EdenHost.Connect();
            var stawg = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl) VALUES ('stawg', 'Stawka godzinowa') RETURNING id");
            // wyn_godz is stored with u_uw set, the variable case that the save check weighs
            // against the u_eks flag set on stawg below.
            var godz = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl, u_uw) VALUES ('wyn_godz', 'Wynagrodzenie godzinowe', true) RETURNING id");
            var panel = Open("edenap03");
            try
            {
                EdenPanels.SelectRow(panel, "id", stawg);
                // Beginning the edit may raise a dialog; WithAnswers replies "OK" to it so the
                // call does not wait for input.
                EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
                panel.ControlPanelController.SetCellValue("u_eks", true);
                // Cleared so the assertions below see only what the save produced.
                EdenHost.Dialogs.Clear();

                PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
                panel.Grid?.Focus();
                EdenPanels.Click(panel, "TBSTDSAVE", "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);

                // The save still stores u_eks, because the check only warns. So both the stored
                // flag and the warning text are asserted.
                Assert.True(EdenHost.Scalar("SELECT u_eks FROM pl_skladniki WHERE id = :id", "id", stawg) is true, string.Join(" | ", EdenHost.Dialogs));
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Parametr 'stały do ekwiwalenu' nie moze być zaznaczony na kodzie 'stawg'"));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_skladniki WHERE id IN (:a, :b)", "a", stawg, "b", godz);
            }
        }

        [Fact]
        public void Bap03wListsTheComponentsNewestArchiveAmounts()
        {
            EdenHost.Connect();
            var wynagr = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl) VALUES ('wynagr', 'Wynagrodzenie') RETURNING id");
            // The row with a zero amount is there to be left out: the expected text lists only the
            // non-zero rows, newest month first.
            EdenHost.Execute("INSERT INTO pl_bparch (rok, mc, wynagr, danec) VALUES (2091, 3, 4100.50, '{Nowak Jan}'), (2091, 4, 0, '{Zero Ewa}'), (2091, 5, 4200, '{Kowal Piotr}')");
            var panel = Open("edenbap03w");
            try
            {
                EdenPanels.SelectRow(panel, "id", wynagr);
                EdenHost.Dialogs.Clear();

                EdenPanels.Click(panel, "BAP03W", "OK");

                var shown = Assert.Single(EdenHost.Dialogs);
                Assert.StartsWith("Administracja: \n2091  5  4200  Kowal Piotr\n2091  3  4100.50  Nowak Jan", shown);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM pl_skladniki WHERE id = :a; DELETE FROM pl_bparch WHERE rok = 2091", "a", wynagr);
            }
        }
    }
}
