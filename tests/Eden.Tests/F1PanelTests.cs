using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's panel-bound finance jobs, run from their shipped panels of the module form MMF1.</summary>
    [Collection("Eden")]
    public class F1PanelTests
    {
        /// <summary>The F1 module's working period, as KosztyTests sets it (2026/03), so 2026/06 is an open month.</summary>
        private static void F1Module()
        {
            EdenHost.Connect();
            EdenHost.Execute("UPDATE iksys.moduly SET rok_kal = 2026, mc_kal = 3, rok = 2026, mc = 3 WHERE modul = 'F1'");
        }

        [Fact]
        public void KratyrozlComputesTheCompletionOfTheToolbarsMonthOnKk06()
        {
            F1Module();
            EdenHost.Execute("INSERT INTO kraty_mat (rok, mc, kw_pm, kw_bm, wsp) VALUES (2026, 6, 100, 50, 12.5), (2026, 6, 10, 0.01, 50), (2026, 5, 100, 0, 10)");
            F1AlgorTests.LogIn();
            // KK06 on the working month 2026/06, its toolbar's year and month fields filled in.
            var panel = F1AlgorTests.OpenPanel("MMF1KK06", "KK06", ":rok", 2026, ":mc", 6);
            foreach (var item in panel.ToolStrips.SelectMany(t => t.Items.Cast<System.Windows.Forms.ToolStripItem>()))
            {
                item.Text = item.Name == "KK06_rok" ? "2026" : item.Name == "KK06_mc" ? "6" : item.Text;
            }

            EdenPanels.Click(panel, "F1KRATYROZL", "Yes");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy chcesz obliczyć zaawansowanie ?") && dialogs.Contains("Obliczenie zaawansowania zakończone."), dialogs);
            // (kw_pm + kw_bm) * wsp / 100, rounded to the grosz, for the month only.
            Assert.Equal("2026/5: 2026/6:18.75 2026/6:5.01", EdenHost.Scalar("SELECT string_agg(rok || '/' || mc || ':' || coalesce(kw_rk::text, ''), ' ' ORDER BY mc, id) FROM kraty_mat"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bkr04blokLocksTheChosenCashReportOfAnOpenMonth()
        {
            F1Module();
            var chosen = EdenHost.Scalar("INSERT INTO ks_kasa (nr_raportu, bloka) VALUES ('K1', false), ('K2', true), ('K3', false) RETURNING id");
            F1AlgorTests.LogIn();
            var panel = F1AlgorTests.OpenPanel("MMF1KR04", "KR04", ":rokKal", 2026, ":mcKal", 6, ":rok", 2026, ":mc", 6);
            EdenPanels.SelectRow(panel, "id", chosen);

            EdenPanels.Click(panel, "F1KR04BLOK");

            // Only the chosen report's lock flag is turned over.
            Assert.Equal("K1:true K2:true K3:false", EdenHost.Scalar("SELECT string_agg(nr_raportu || ':' || bloka, ' ' ORDER BY nr_raportu) FROM ks_kasa"));
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Zr02TellsTheConfirmerOfTheInvoicesHandedOverAndClearsTheirHandOver()
        {
            F1AlgorTests.LogIn();
            EdenHost.Execute("INSERT INTO ks_faz (nr_dowodu, rok_fak, ksiegi, osoba_potw, d_przekaz) VALUES " +
                "('FZ1', 2026, 1, 'ewa', now() - interval '1 day'), ('FZ2', 2026, 1, 'jan', now() - interval '1 day'), " +
                "('FZ3', 2026, 1, 'ewa', now() + interval '1 day'), ('FZ4', 2025, 1, 'ewa', now() - interval '1 day'), ('FZ5', 2026, 1, 'ewa', now() - interval '2 hours')");
            // The register of invoices to confirm on the form of year 2026, books 1 and person "ewa",
            // which its item gives the script as its variables "rok", "ksiegi" and "osoba".
            var panel = F1AlgorTests.OpenPanel("MMF1ZR02", "ZR02", ":rok", (short)2026, ":ksiegi", 1, ":osoba", "ewa");

            EdenPanels.Click(panel, "F1ZR02");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Masz 2 nowe faktury."), dialogs);
            // Only that person's invoices of the year already handed over lose their hand-over time.
            Assert.Equal("FZ2 FZ3 FZ4", EdenHost.Scalar("SELECT string_agg(nr_dowodu, ' ' ORDER BY nr_dowodu) FROM ks_faz WHERE nr_dowodu LIKE 'FZ_' AND d_przekaz IS NOT NULL"));
            Assert.Equal(2L, EdenHost.Scalar("SELECT count(*) FROM ks_faz WHERE nr_dowodu IN ('FZ1', 'FZ5') AND d_przekaz IS NULL"));
            panel.MyForm.Dispose();
        }
    }
}
