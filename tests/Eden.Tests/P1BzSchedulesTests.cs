using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's BZ work schedules: HR05 (the contracts for the period chosen in its combo) and its
    /// contracts' month schedules HR05BZ with the day-code rules HR05BZ_pdz1-31 (IxbeNia), the code
    /// legends HR05PNLR/HR05V2PNLR/HR04V2PNLR (HARMHELP) and BHH05 (planned schedules into BZ).
    /// </summary>
    [Collection("Eden")]
    public class P1BzSchedulesTests
    {
        private static void Month(int rok, int mc)
        {
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', :r, :m)", "r", rok, "m", mc);
        }

        [Fact]
        public void Hr05bzTakesOnlyTheChosenYearsCodesAsTheDaysCodesAndKeysANewScheduleByContractAndPeriod()
        {
            EdenHost.Connect();
            Month(2026, 6);
            EdenHost.Execute("DELETE FROM ka_harmsla WHERE rok IN (2026, 2027)");
            EdenHost.Execute("INSERT INTO ka_harmsla (rok, kodskl) VALUES (2026, 41), (2026, 42), (2027, 43)");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2025-01-01') RETURNING id");
            var plan = EdenHost.Scalar("INSERT INTO ka_harmbza (id_ka_umowy, rok, mc, pdz1, pdz2, pdz3) VALUES (:u, 2026, 6, 41, 43, 42) RETURNING id", "u", umowa);

            var contracts = P1PanelTests.OpenShipped("edenbzp1", "HR05");
            // The period is the module's calendar month at the start.
            EdenPanels.SelectRow(contracts, "id", umowa);
            Assert.Equal("2026-06", contracts.ControlPanelController.GetCellValue("okr_zatr"));
            EdenPanels.Click(contracts, "TBHR05HARM");
            var days = contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR05BZ");

            // Choosing the year loads its codes (A13); a day's code passes only when it is among them.
            var year = (MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(days, "cb_rok");
            year.ComboBox.SelectedValue = "2026";
            Assert.Equal("True ", P1FieldRulesSchedulesTests.Check(days, plan, "pdz1"));
            Assert.Equal("False ", P1FieldRulesSchedulesTests.Check(days, plan, "pdz2"));
            Assert.Equal("True ", P1FieldRulesSchedulesTests.Check(days, plan, "pdz3"));

            // A new schedule is keyed by the contract and the period (A05).
            EdenPanels.WithAnswers(() => { days.ControlPanelController.AddNew(); return true; });
            Assert.Equal(umowa + ",2026-06", days.ControlPanelController.GetCellValue("klucz"));
            days.ControlPanelController.CancelEdit();
            contracts.MyForm.Dispose();
        }

        [Fact]
        public void TheCodeLegendsDrawThePeriodYearsCodes()
        {
            EdenHost.Connect();
            Month(2026, 6);
            EdenHost.Execute("DELETE FROM ka_harmsla WHERE rok IN (2026, 2027)");
            EdenHost.Execute("INSERT INTO ka_harmsla (rok, kodskl, zmiana, nazskl) VALUES (2026, 41, 1, 'Ranna'), (2026, 42, 2, 'Popołudniowa'), (2027, 43, 3, 'Nocna')");
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2026-06-01')");
            var contracts = P1PanelTests.OpenShipped("edenbzp1", "HR05");
            EdenPanels.Click(contracts, "TBHR05KODY");
            var legend = contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR05PNLR");
            var texts = legend.ControlPanelController.Algor.PictureBox.PainterParams.Select(p => p.TextLabel).ToList();
            Assert.Contains("2 2026-06", texts);
            Assert.Contains("Ranna", texts);
            Assert.Contains("Popołudniowa", texts);
            Assert.DoesNotContain("Nocna", texts);
            contracts.MyForm.Dispose();
        }

        [Fact]
        public void Bhh05CopiesTheMonthsPlannedSchedulesIntoBzKeepingOrOverwritingTheEarlierOnes()
        {
            EdenHost.Connect();
            Month(2026, 6);
            EdenHost.Execute("DELETE FROM ka_harmbza WHERE rok = 2026 AND mc = 6");
            var kept = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            var copied = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            EdenHost.Execute("INSERT INTO ka_harmpla (id_ka_umowy, rok, mc, pdz1, pdz2) VALUES (:a, 2026, 6, 1, 2), (:b, 2026, 6, 3, 4), (:b, 2026, 5, 5, 6)", "a", kept, "b", copied);
            EdenHost.Execute("INSERT INTO ka_harmbza (id_ka_umowy, rok, mc, pdz1, pdz2) VALUES (:a, 2026, 6, 9, 9)", "a", kept);
            var form = P1PanelTests.OpenModule("edenbhh5p1");
            Func<string> bz = () => (string)EdenHost.Scalar("SELECT string_agg(CASE id_ka_umowy WHEN :a THEN 'a' ELSE 'b' END || ':' || pdz1 || pdz2, ' ' ORDER BY id_ka_umowy) FROM ka_harmbza WHERE rok = 2026 AND mc = 6 AND id_ka_umowy IN (:a, :b)", "a", kept, "b", copied);

            // Copy: Yes; overwrite the one made earlier: No.
            EdenHost.Dialogs.Clear();
            P1PanelTests.ClickMenu(form, "MMP1BHH05", "Yes", "No", "OK");
            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy nadpisać wcześniej wygenerowane harmonogramy BZ (1) ?") && dialogs.Contains("Przepisanie zakończone"), dialogs);
            Assert.Equal("a:99 b:34", bz());

            // Again, overwriting: the planned codes replace the earlier BZ schedule.
            P1PanelTests.ClickMenu(form, "MMP1BHH05", "Yes", "Yes", "OK");
            Assert.Equal("a:12 b:34", bz());
            form.Dispose();
        }
    }
}
