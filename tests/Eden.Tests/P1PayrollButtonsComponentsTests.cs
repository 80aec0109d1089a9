using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's payroll buttons and the payroll components (PA07), started from their shipped items.</summary>
    [Collection("Eden")]
    public class P1PayrollButtonsComponentsTests
    {
        [Fact]
        public void Bpl01dpSetsTheTransferDateOfTheChosenListUnlessItIsLaterThanTodayOrTheListsPayoutTypeIsX()
        {
            EdenHost.Connect();
            var plain = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, rodzaj_wypl) VALUES ('901', false, 'P') RETURNING id");
            var excluded = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status, rodzaj_wypl, typ_wypl) VALUES ('902', false, 'P', 'x') RETURNING id");
            Func<object, string> date = id => Convert.ToString(EdenHost.Scalar("SELECT coalesce(data_przelewu::text, '-') FROM pl_listy WHERE id = :id", "id", id));
            var panel = P1PanelTests.OpenShipped("edenbpl01dp", "PN01");

            EdenPanels.SelectRow(panel, "id", plain);
            EdenPanels.Click(panel, "TBPN01BPL01DP", "2026-06-10");
            Assert.Equal("2026-06-10", date(plain));
            EdenPanels.SelectRow(panel, "id", plain);
            EdenPanels.Click(panel, "TBPN01BPL01DP", "2099-01-05");
            Assert.Equal("2026-06-10", date(plain));

            EdenPanels.SelectRow(panel, "id", excluded);
            EdenPanels.Click(panel, "TBPN01BPL01DP", "2026-06-10");
            Assert.Equal("-", date(excluded));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bpa07oAssignsTheChosenComponentToTheChosenTabOnlyWhenConfirmed()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO pl_bpedit_cbox (kod_formatka, opis, lporz) VALUES ('PN03SK', 'Koszty', 1), ('PN04S', 'Składniki', 2)");
            var component = EdenHost.Scalar("INSERT INTO pl_skladniki (kodskl, nazskl) VALUES ('Z07', 'Premia') RETURNING id");
            Func<object> tab = () => EdenHost.Scalar("SELECT coalesce(kod_formatka, '-') FROM pl_skladniki WHERE id = :id", "id", component);
            var panel = P1PanelTests.OpenShipped("edenbpa07o", "PA07");
            EdenPanels.SelectRow(panel, "id", component);

            EdenPanels.Click(panel, "TBPA07BPA07O", "No");
            Assert.Equal("-", tab());
            EdenPanels.Click(panel, "TBPA07BPA07O", "Yes", "PN04S");
            Assert.Equal("PN04S", tab());
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bhf04RefusesInAnArchivalMonthAndOtherwiseAsksForTheWorkingMonth()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 7)");
            var form = P1PanelTests.OpenModule("edenbhf04");
            try
            {
                EdenHost.Dialogs.Clear();
                P1PanelTests.ClickMenu(form, "MMP1BHF04", "OK");
                Assert.Contains("W archiwalnych miesiącach nie można aktualizować premii", string.Join(" | ", EdenHost.Dialogs));
                Assert.DoesNotContain("Czy przenieść", string.Join(" | ", EdenHost.Dialogs));

                EdenHost.Execute("UPDATE iksys.moduly SET mc_kal = 6 WHERE modul = 'P1'");
                EdenHost.Dialogs.Clear();
                P1PanelTests.ClickMenu(form, "MMP1BHF04", "No");
                Assert.Contains("Czy przenieść do archiwum zwolnionych pracowników", string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                EdenHost.Execute("UPDATE iksys.moduly SET mc_kal = 6 WHERE modul = 'P1'");
                form.Dispose();
            }
        }
    }
}
