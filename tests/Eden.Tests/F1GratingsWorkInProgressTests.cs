/*
 * Exercises KK06 and KK06B, whose tool strip items build the month's material table from
 * kraty_mata, compute kw_rk from its wsp and write unfinished accounts to ks_rtoki. Each test
 * inserts source rows, opens the panel with Open and types the year and month with Type. It then
 * clicks items with scripted answers and compares aggregated SQL strings. The finally blocks empty
 * kraty_mata, kraty_matb and ks_rtoki entirely and delete the inserted ledger account.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The gratings' work in progress (KratyDekret) from the tool strips of KK06 and its RW variant KK06B.</summary>
    [Collection("Eden")]
    public class F1GratingsWorkInProgressTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The panel of the menu item on the working month, its tool strip's year and month typed in.</summary>
        private static MyControlPanel Open(string menuItem, string panelName, int month, int typedMonth)
        {
            EdenHost.Connect();
            // Pins F1's working month in iksys.moduly before logging in. The panel's own :mc may
            // differ from it, as month 6 does in the KK06B test.
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'");
            F1AlgorTests.LogIn();
            var panel = F1AlgorTests.OpenPanel(menuItem, panelName, ":rok", 2026, ":mc", month);
            // The typed month may differ from the panel's. KK06B opens month 6 with 5 typed to
            // provoke the refusal.
            Type(panel, typedMonth);
            return panel;
        }

        private static void Type(MyControlPanel panel, int month)
        {
            foreach (var item in panel.ToolStrips.SelectMany(t => t.Items.Cast<System.Windows.Forms.ToolStripItem>()))
            {
                // Matches by name suffix across every tool strip, so every year and month box gets
                // the value, not only the first one found.
                item.Text = item.Name.EndsWith("_rok") ? "2026" : item.Name.EndsWith("_mc") ? month.ToString() : item.Text;
            }
        }

        [Fact]
        public void Kk06bBuildsTheRwTableOfTheWorkingMonthItsCompletionAndWorkInProgressAndRefusesAnotherMonth()
        {
            EdenHost.Connect();
            // Month 6's kraty_mata gets two 501 accounts sharing their first ten characters and
            // one 400 account. Month 5's kraty_matb gets two 503 rows: the first has 10 + 5 − 7 =
            // 8 left and the second 10 + 0 − 10 = 0.
            EdenHost.Execute("INSERT INTO kraty_mata (rok, mc, konto, kw_bm) VALUES (2026, 6, '501000000101', 100), (2026, 6, '501000000155', 20), (2026, 6, '4000000000', 50); "
                + "INSERT INTO kraty_matb (rok, mc, konto, kw_pm, kw_bm, wsp, kw_rk) VALUES (2026, 5, '5030000000', 10, 5, 50, 7), (2026, 5, '5030000009', 10, 0, 100, 10)");
            var account = F1AlgorTests.Id("INSERT INTO ks_zsz (rok, konto, ksiegi) VALUES (2026, '501000000101', 0)");
            EdenHost.Execute("INSERT INTO ks_zsz_m (id_ks_zsz, mc, wn, ma) VALUES (:z, 3, 40, 10), (:z, 6, 5, 0), (:z, 7, 100, 0)", "z", account);
            var panel = Open("MMF1KK06B", "KK06B", 6, 5);
            try
            {
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "F1KRATYMATB", "OK");
                Assert.Contains("Tylko dla zgodnego z makietą m-ca można uruchamiać tę funkcję !!", Dialogs);
                // The refusal must leave month 6 of kraty_matb empty, so the rows checked below
                // come from the second click alone.
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM kraty_matb WHERE mc = 6")));

                Type(panel, 6);
                EdenPanels.Click(panel, "F1KRATYMATB", "Yes", "OK");
                // The month's 501/503 accounts by their first ten characters; an unfinished account of last month carried over.
                Assert.Equal("5010000001:0.00:120.00:100.00 5030000000:8.00:0.00:100.00", EdenHost.Scalar(
                    "SELECT string_agg(konto || ':' || kw_pm || ':' || kw_bm || ':' || wsp, ' ' ORDER BY konto) FROM kraty_matb WHERE (rok, mc) = (2026, 6)"));

                // With wsp 25 the next step gives 5010000001 a kw_rk of 120 × 25% = 30.00, and
                // 5030000000 keeps 8.00 at wsp 100.
                EdenHost.Execute("UPDATE kraty_matb SET wsp = 25 WHERE konto = '5010000001'");
                EdenPanels.Click(panel, "F1KRATYROZLB", "Yes", "OK");
                Assert.Equal("30.00 8.00", EdenHost.Scalar("SELECT string_agg(kw_rk::text, ' ' ORDER BY konto) FROM kraty_matb WHERE (rok, mc) = (2026, 6)"));

                EdenPanels.Click(panel, "F1KRATYRTOKB", "Yes", "OK");
                // The unfinished account's balance from the year's start to the month.
                Assert.Equal("5010000001999:35.00:25.00", EdenHost.Scalar("SELECT string_agg(konto || ':' || kwota || ':' || opis, ' ') FROM ks_rtoki WHERE (rok_kal, mc_kal) = (2026, 6)"));
                Assert.Contains("Dopisanie do robót w toku zakończone.", Dialogs);
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty_mata; DELETE FROM kraty_matb; DELETE FROM ks_rtoki; DELETE FROM ks_zsz_m WHERE id_ks_zsz = :z; DELETE FROM ks_zsz WHERE id = :z", "z", account);
            }
        }

        [Fact]
        public void Kk06AddsTheMonthsMaterialAccountsAndWritesTheUnfinishedOnesToWorkInProgress()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO kraty_mata (rok, mc, konto, kw_bm) VALUES (2026, 7, '5030000002', 70), (2026, 7, '5030000003', 10)");
            var account = F1AlgorTests.Id("INSERT INTO ks_zsz (rok, konto, ksiegi) VALUES (2026, '503000000201', 0)");
            EdenHost.Execute("INSERT INTO ks_zsz_m (id_ks_zsz, mc, wn, ma) VALUES (:z, 6, 40, 0), (:z, 7, 12, 2)", "z", account);
            var panel = Open("MMF1KK06", "KK06", 7, 7);
            try
            {
                EdenPanels.Click(panel, "F1KRATYMAT", "Yes", "OK");
                Assert.Equal("5030000002:70.00 5030000003:10.00", EdenHost.Scalar(
                    "SELECT string_agg(konto || ':' || kw_bm, ' ' ORDER BY konto) FROM kraty_mat WHERE (rok, mc) = (2026, 7)"));

                EdenHost.Execute("UPDATE kraty_mat SET wsp = 40 WHERE konto = '5030000002'");
                EdenPanels.Click(panel, "F1KRATYRTOK", "Yes", "OK");
                // Only the month's turnover of the unfinished account.
                Assert.Equal("5030000002999:10.00:40.00", EdenHost.Scalar("SELECT string_agg(konto || ':' || kwota || ':' || opis, ' ') FROM ks_rtoki WHERE (rok_kal, mc_kal) = (2026, 7)"));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM kraty_mata; DELETE FROM kraty_mat WHERE (rok, mc) = (2026, 7); DELETE FROM ks_rtoki; DELETE FROM ks_zsz_m WHERE id_ks_zsz = :z; DELETE FROM ks_zsz WHERE id = :z", "z", account);
            }
        }
    }
}
