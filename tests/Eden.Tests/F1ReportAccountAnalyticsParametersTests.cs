using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's account analytics of the ledger's turnover (F1ZSZ) from their items, their queries' parameters bound.</summary>
    [Collection("Eden")]
    public class F1ReportAccountAnalyticsParametersTests
    {
        /// <summary>
        /// A posting of May 2079 on account 201-01 with its month's turnover: "Analityka kont (ZL)", "... (ZL) 2" and "... wody"
        /// run from their items with the form's period, as MyPrinter.cmdRapGridRun gives it, with no error box (their months
        /// :mca, :mcb bound, a byte month sent as a smallint, the account not yet read trimmed as ""); the last, whose query runs
        /// in each of the firm's databases (iksys.select_do_baz, its text in $$), lists the posting.
        /// </summary>
        [Fact]
        public void TheAnalyticsStatementsRunFromTheirItemsAndTheOneRunInTheFirmsDatabasesListsThePosting()
        {
            F1AlgorTests.LogIn();
            var sd = EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES ('PD') RETURNING id");
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, poza_bil, nal_zob, kontr_prac) VALUES (2079, 1, '201', false, 'N', 'K')");
            var doc = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, mc, ksiegi, rok_kal, mc_kal, id_sl_sd, ndowo, nr_dowodu, opis, d_dowodu, koszty, status) " +
                "VALUES (2079, 5, 1, 2079, 5, :sd, 1, 'PD/1', 'Sprzedaz', '2079-05-10', false, 3)", "sd", sd);
            EdenHost.Execute("INSERT INTO ks_dekret (id_ks_velsavik, rok, mc, ksiegi, rok_kal, mc_kal, id_sl_sd, sd, ndowo, lporz, opera, konto, kwota, nr_dowodu, opis, d_dowodu, poza_bil) " +
                "VALUES (:d, 2079, 5, 1, 2079, 5, :sd, 'PD', 1, 1, 1, '201-01', 123.45, 'PD/1', 'Odbiorca', '2079-05-10', false)", "d", doc, "sd", sd);
            EdenHost.Execute("WITH z AS (INSERT INTO ks_zsz (rok, ksiegi, konto, nazwa) VALUES (2079, 1, '201-01', 'Odbiorcy') RETURNING id) " +
                "INSERT INTO ks_zsz_m (id_ks_zsz, mc, wn, ma, rodz, rok_kal, mc_kal) SELECT id, 5, 123.45, 0, 'M', 2079, 5 FROM z");
            var panel = F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ", ":rok", (short)2079, ":mc", (short)5, ":rokKal", (short)2079, ":mcKal", (short)5, ":ksiegi", (short)1);
            var period = new Dictionary<string, object> { ["WarSelekt"] = "" };
            foreach (var v in new[] { "rok", "mc", "rokKal", "mcKal", "ksiegi" })
                foreach (var ab in new[] { "a", "b" })
                    period[v + ab] = period[ab + v] = panel.MyForm.ReadView(":" + v, null);

            MyPrinter printer = null;
            foreach (var item in new[] { "F1RANALITKONTZL", "F1RANALKONTZL2", "F1RANALKONTZL3WODY" })
            {
                printer = EdenPanels.RunReportItem(panel, item, true, period);
                Assert.True(EdenHost.Dialogs.Count == 0, item + ": " + string.Join(" | ", EdenHost.Dialogs));
            }
            Assert.Contains("ANALKONTZL3WODY;p01;;790510;;;0;PD;1;1;;PD/1;Odbiorca;N;1;;1;123.45;0.00;",
                printer.myImage.Spooler.SelectMany(p => p.Value));
            panel.MyForm.Dispose();
        }
    }
}
