using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's finance and accounting scripts (Telbetix.Eden.Algor.F1), run on Eden's runtime.</summary>
    [Collection("Eden")]
    public class F1AlgorTests
    {
        internal static void LogIn() => EdenHost.LogInNewUser("edenf1", "Ewa Księgowa", "Ksi#2026egowa", "Księgowość Testowa", null, "DEM", 1);

        /// <summary>The module form MMF1 as the modules form's entry opens it, with the form's views (":rok", value, ...) given in pairs.</summary>
        internal static MyForm OpenForm(params object[] views)
        {
            EdenPanels.ReloadDefinitions();
            var form = EdenPanels.OpenForm((string)EdenHost.Scalar("SELECT click_par FROM iksys.a7 WHERE object_name = 'MMMODF1'"));
            for (var i = 0; i < views.Length; i += 2)
            {
                form.SaveView((string)views[i], views[i + 1]);
            }
            EdenHost.Dialogs.Clear();
            return form;
        }

        /// <summary>The shipped panel that MMF1's menu item opens on its tab (EdenPanels.OpenTab), with the form's views given in pairs.</summary>
        internal static MyControlPanel OpenPanel(string menuItem, string panelName, params object[] views)
        {
            var panel = EdenPanels.OpenTab(OpenForm(views), menuItem, panelName);
            EdenHost.Dialogs.Clear();
            return panel;
        }

        /// <summary>Starts the form's shipped menu item as a click on it does (its handler with its ClickPar); the caller answers the dialogs.</summary>
        internal static void Start(MyForm form, string itemName)
        {
            var item = (IEdenClickable)EdenPanels.FindItem(form, itemName);
            typeof(EdenControlsEventMethods).GetMethod(item.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, item.ClickPar });
        }

        internal static long Id(string sql, params object[] nameValuePairs)
        {
            return Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));
        }

        [Fact]
        public void SmgexpkosztyWritesTheMonthsCostAccountsToTheCsvFile()
        {
            LogIn();
            var plan = Id("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (1999, 1, '501', 'Koszty produkcji')");
            EdenHost.Execute("INSERT INTO ks_struk_kont (id_ks_plan_kont, id_sl_anal, nr_anal) VALUES (:p, :a, 2)",
                "p", plan, "a", Id("INSERT INTO sl_anal (ilosc) VALUES (3)"));
            EdenHost.Execute("INSERT INTO ks_struk_kont (id_ks_plan_kont, id_sl_anal, nr_anal) VALUES (:p, :a, 1)",
                "p", plan, "a", Id("INSERT INTO sl_anal (ilosc) VALUES (2)"));
            foreach (var row in new[] { new object[] { "50102002", 3, 10m, 2m }, new object[] { "50101001", 3, 1200.5m, 0m },
                                        new object[] { "50101001", 4, 7m, 0m }, new object[] { "50201001", 3, 5m, 0m } })
            {
                var zsz = Id("INSERT INTO ks_zsz (rok, konto) VALUES (1999, :k)", "k", row[0]);
                EdenHost.Execute("INSERT INTO ks_zsz_m (id_ks_zsz, mc, wn, ma) VALUES (:z, :mc, :wn, :ma)", "z", zsz, "mc", (short)(int)row[1], "wn", row[2], "ma", row[3]);
            }
            // The month chosen on the module's form, as the script reads it (":rokKal", ":mcKal"); the turnover statement's tab.
            var panel = OpenPanel("MMF1ZSZ", "F1ZSZ", ":rokKal", (short)1999, ":mcKal", (short)3);
            var form = panel.MyForm;
            var config = (EdenConfig)typeof(EdenConfig).Assembly.GetType("Eden.Program").GetField("EdenConfig").GetValue(null);
            var paths = config.Paths;
            var directory = Path.Combine(Path.GetTempPath(), "eden-f1-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            try
            {
                // The export folder, as eden.cfg's first path gives it.
                config.Paths = new[] { directory + Path.DirectorySeparatorChar };

                EdenPanels.Click(panel, "F1SMGEXPKOSZTY");

                var file = Path.Combine(directory, "smg199903.csv");
                Assert.True(File.Exists(file), string.Join(" | ", EdenHost.Dialogs));
                var lines = File.ReadAllLines(file);
                // Only the chosen year and month's 501 accounts, in account order, the account laid
                // into the mask of 501 and its analytics (lengths 2 and 3, by nr_anal).
                Assert.Equal(new[] { "1999;3;\"501-01-001\";1200,50;0,00", "1999;3;\"501-02-002\";10,00;2,00" }, lines);
            }
            finally
            {
                config.Paths = paths;
                Directory.Delete(directory, true);
                form.Dispose();
            }
        }

        [Fact]
        public void KratyRwdekretReplacesThePeriodsRwDocumentAndPostsItsLines()
        {
            LogIn();
            var oddzial = Id("INSERT INTO ks_oddzial DEFAULT VALUES");
            EdenHost.Execute("INSERT INTO ks_velsavik (id_sl_sd, rok, mc, nr_dowodu) VALUES (77, 1998, 5, 'stary'), (77, 1998, 6, 'czerwiec')");
            // The period of the form the report runs on (":rok", ":mc").
            var form = new MyForm("Kraty", null, "MMF1");
            form.SaveView(":rok", (short)1998);
            form.SaveView(":mc", (short)5);
            var runtime = EdenHost.Runtime(form);

            // As KRATYSQLRW runs it: the SQL texts, the period's earlier documents removed, then
            // one document per issue with its sums.
            EdenHost.RunAlgor(runtime, "KRATY_RWDEKRET", 0);
            runtime.DodajZmienna("id_sl_sd", 77L);
            EdenHost.RunAlgor(runtime, "KRATY_RWDEKRET", 1);
            runtime.DodajZmienna("koszty", true);
            runtime.DodajZmienna("nr_dowodu", "RW/12");
            runtime.DodajZmienna("d_dowodu", new DateTime(1998, 5, 20));
            runtime.DodajZmienna("konto", "5010");
            runtime.DodajZmienna("kwota", 300m);
            runtime.DodajZmienna("kwotaPK1", 200m);
            runtime.DodajZmienna("kwotaPK2", 100m);
            runtime.DodajZmienna("t", new object[] { "RW", "12", new DateTime(1998, 5, 20), 1998, "5010" });
            EdenHost.RunAlgor(runtime, "KRATY_RWDEKRET", 2);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("czerwiec", EdenHost.Scalar("SELECT string_agg(nr_dowodu, ',') FROM ks_velsavik WHERE id_sl_sd = 77 AND mc = 6"));
            // Inserted at status 1, the document takes 3 once its postings agree (their trigger, 153).
            Assert.Equal("RW/12;RW;True;3;0;1998;5;1998-05-20;" + oddzial, EdenHost.Scalar(
                "SELECT string_agg(concat_ws(';', nr_dowodu, opis, CASE WHEN koszty THEN 'True' END, status, ksiegi, rok_kal, mc_kal, d_dowodu, id_ks_oddzial), ',') FROM ks_velsavik WHERE id_sl_sd = 77 AND (rok, mc) = (1998, 5)"));
            Assert.Equal("1:2:311:300.00|2:1:5010101:200.00|3:1:40101:200.00|4:1:5010102:100.00|5:1:40102:100.00|6:2:490:300.00", EdenHost.Scalar(
                "SELECT string_agg(concat_ws(':', d.lporz, d.opera, d.konto, d.kwota), '|' ORDER BY d.lporz) FROM ks_dekret d JOIN ks_velsavik v ON v.id = d.id_ks_velsavik " +
                "WHERE v.id_sl_sd = 77 AND d.rok = 1998 AND d.nr_dowodu = 'RW/12' AND d.opis = 'RW'"));
            form.Dispose();
        }
    }
}
