using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006's purchase-invoice register jobs (AvZakup), run on a panel of an opened form.</summary>
    [Collection("Eden")]
    public class F1PurchaseTests
    {
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        [Fact]
        public void Zar01termRefusesInstallmentsAboveTheInvoiceAmountOnly()
        {
            EdenHost.Connect();
            var over = Id("INSERT INTO ks_faz (nr_dowodu, kwota) VALUES ('FZ/TU1', 100)");
            var exact = Id("INSERT INTO ks_faz (nr_dowodu, kwota) VALUES ('FZ/TU2', 100)");
            var overLine = Id("INSERT INTO ks_faz_termp (id_ks_faz, kwota) VALUES (:f, 60)", "f", over);
            EdenHost.Execute("INSERT INTO ks_faz_termp (id_ks_faz, kwota) VALUES (:f, 50.01), (:e, 40), (:e, 60)", "f", over, "e", exact);
            var exactLine = Id("INSERT INTO ks_faz_termp (id_ks_faz, kwota) VALUES (:e, 0)", "e", exact);
            // The installments panel, routine 9 of ZAR01TERM run on its current line.
            var panel = P1PanelTests.OpenPanel("edenzar01t", "ZAR01TERMT", "id, id_ks_faz, kwota", "ks_faz_termp", "id", "id", "id_ks_faz", "kwota");

            EdenPanels.SelectRow(panel, "id", exactLine);
            EdenHost.Dialogs.Clear();
            EdenPanels.RunAlgor(panel, "ZAR01TERM", 9, "OK");
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));

            EdenPanels.SelectRow(panel, "id", overLine);
            EdenPanels.RunAlgor(panel, "ZAR01TERM", 9, "OK");
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Przekraczona kwota faktury. Popraw !!!"), string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Zar01pozHidesTheColumnsTheSettingLists()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO iksys.parametry (kod, wartosc) VALUES ('UKRYJKOLPOZYCJEFAK', 'id_ks_faz,kwota') ON CONFLICT (kod) DO UPDATE SET wartosc = EXCLUDED.wartosc");
            try
            {
                // The invoice lines' panel by its name; only the columns it shows matter here.
                var panel = P1PanelTests.OpenPanel("edenzar01p", "ZAR01POZ", "id, id_ks_faz, kwota", "ks_faz_termp", "id", "id", "id_ks_faz", "kwota");
                EdenHost.Dialogs.Clear();

                EdenPanels.RunAlgor(panel, "ZAR01POZ", 0);

                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                var hidden = panel.Grid.Model.HideCols;
                Assert.Equal("False True True", string.Join(" ", hidden["id"], hidden["id_ks_faz"], hidden["kwota"]));
                panel.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM iksys.parametry WHERE kod = 'UKRYJKOLPOZYCJEFAK'");
            }
        }
    }
}
