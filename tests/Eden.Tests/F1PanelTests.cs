using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's panel-bound finance jobs, run on a panel of an opened form (EdenPanels).</summary>
    [Collection("Eden")]
    public class F1PanelTests
    {
        /// <summary>The F1 module's working period, as KosztyTests sets it (2026/03), so 2026/06 is an open month.</summary>
        private static void F1Module()
        {
            EdenHost.Connect();
            if (Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM iksys.moduly WHERE modul = 'F1'")) == 0)
            {
                EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal, rok, mc) VALUES ('F1', 2026, 3, 2026, 3)");
            }
        }

        [Fact]
        public void KratyrozlComputesTheCompletionOfTheToolbarsMonthOnKk06()
        {
            F1Module();
            EdenHost.Execute("INSERT INTO kraty_mat (rok, mc, kw_pm, kw_bm, wsp) VALUES (2026, 6, 100, 50, 12.5), (2026, 6, 10, 0.01, 50), (2026, 5, 100, 0, 10)");
            // KK06 with its toolbar (year and month fields) as its definitions give it.
            EdenHost.Execute("INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by, \"ToolStrips\") VALUES ('KK06', 'KK06', 'id, rok, mc, kw_rk', 'kraty_mat', 'id', 'KK06TS') ON CONFLICT (object_name) DO NOTHING");
            EdenHost.Execute("INSERT INTO iksys.a7 (object_name, class_name, tekst) VALUES ('KK06_rok', 'ToolText', '2026'), ('KK06_mc', 'ToolText', '6') ON CONFLICT (object_name) DO NOTHING");
            EdenHost.Execute("INSERT INTO iksys.a6 (dalvofen, object_name, lpfor) SELECT 'KK06TS', o, l FROM (VALUES ('KK06_rok', 1), ('KK06_mc', 2)) v (o, l) " +
                "WHERE NOT EXISTS (SELECT 1 FROM iksys.a6 WHERE dalvofen = 'KK06TS')");
            var panel = P1PanelTests.OpenPanel("edenkk06f1", "KK06", "id, rok, mc, kw_rk", "kraty_mat", "id", "id", "rok", "mc", "kw_rk");
            EdenHost.Dialogs.Clear();

            EdenPanels.RunAlgor(panel, "KRATYROZL", 0, "Yes");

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
            var panel = P1PanelTests.OpenPanel("edenkr04f1", "KR04", "id, nr_raportu, bloka", "ks_kasa", "nr_raportu", "id", "nr_raportu", "bloka");
            EdenPanels.SelectRow(panel, "id", chosen);
            EdenHost.Dialogs.Clear();

            EdenPanels.RunAlgor(panel, "BKR04BLOK", 0);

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
            // The purchase register's form of year 2026.
            var form = new Eden.Src.Gui.Controls.MyForm("Zakup", null, "MMF1");
            form.SaveView(":rok", (short)2026);
            var runtime = EdenHost.Runtime(form);
            // The script's books and person are its variables "ksiegi" and "osoba" (AlgorBase), not the form's views.
            runtime.DodajZmienna("ksiegi", 1);
            runtime.DodajZmienna("osoba", "ewa");
            EdenHost.Dialogs.Clear();

            EdenHost.RunAlgor(runtime, "ZR02", 0);

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Masz 2 nowe faktury."), dialogs);
            // Only that person's invoices of the year already handed over lose their hand-over time.
            Assert.Equal("FZ2 FZ3 FZ4", EdenHost.Scalar("SELECT string_agg(nr_dowodu, ' ' ORDER BY nr_dowodu) FROM ks_faz WHERE nr_dowodu LIKE 'FZ_' AND d_przekaz IS NOT NULL"));
            Assert.Equal(2L, EdenHost.Scalar("SELECT count(*) FROM ks_faz WHERE nr_dowodu IN ('FZ1', 'FZ5') AND d_przekaz IS NULL"));
            form.Dispose();
        }
    }
}
