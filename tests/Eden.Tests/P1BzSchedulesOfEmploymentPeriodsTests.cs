using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's BZ schedules of an employment period: HR05V2BZ under the employment periods HR05V2
    /// (its own script HR05V2BZ, AvKadry) with the day-code rules HR05V2BZ_pdz1-31 (IxbeNia) and the
    /// leave recount its save runs (kadry.update_urlopy).
    /// </summary>
    [Collection("Eden")]
    public class P1BzSchedulesOfEmploymentPeriodsTests
    {
        [Fact]
        public void Hr05v2bzChecksTheDaysCodesByTheChosenYearOrThePeriodKeysANewRowAndRecountsTheLeaveOnSave()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            EdenHost.Execute("DELETE FROM ka_harmsla WHERE rok IN (2026, 2027)");
            EdenHost.Execute("INSERT INTO ka_harmsla (rok, kodskl) VALUES (2026, 41), (2027, 42)");
            EdenHost.Execute("DELETE FROM ka_kcslow WHERE kuide IN ('U71', 'C71')");
            EdenHost.Execute("INSERT INTO ka_kcslow (kuide, limit_wspol) VALUES ('U71', '1'), ('C71', '5')");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2026-01-01') RETURNING id");
            var june = EdenHost.Scalar("INSERT INTO ka_harmbza (id_ka_umowy, rok, mc, pdz1, kide) VALUES (:u, 2026, 6, 41, ARRAY['U71', NULL, 'U71', 'C71']) RETURNING id", "u", umowa);
            var july = EdenHost.Scalar("INSERT INTO ka_harmbza (id_ka_umowy, rok, mc, pdz1, kide) VALUES (:u, 2026, 7, 42, ARRAY['U71']) RETURNING id", "u", umowa);
            EdenHost.Execute("INSERT INTO ka_urlopy (id_ka_umowy, kuide, rodzaj, uwagi, rok_w, mc_w, dni_robocz) VALUES (:u, 'U71', 'W', 'BZ', 2026, 6, 9), (:u, 'U71', 'W', NULL, 2026, 6, 4)", "u", umowa);

            // The form in P1's session: its calendar month 2026/06 leaves June open for editing.
            var form = P1PanelTests.OpenModule("edenbzv2p1");
            form.SaveView(":modul", "P1");
            P1PanelTests.ClickMenu(form, "MMP1HR05V2");
            var periods = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(form.TabControl.SelectedTab, "HR05V2");
            EdenPanels.SelectRow(periods, "id", umowa);
            EdenHost.Dialogs.Clear();
            var days = EdenPanels.ShowTab(periods, "HR05V2BZ");
            var controller = days.ControlPanelController;

            // The year chosen in the tool strip loads its codes (A13): a day's code passes only among them.
            ((MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(days, "cb_rok")).ComboBox.SelectedValue = "2027";
            Assert.Equal("42 ", string.Join(" ", ((MyToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(days, "HR05V2BZ_cb_slownik")).ComboBox.Items.Cast<System.Data.DataRowView>().Select(r => r["v"])) + " " + string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("False ", P1FieldRulesSchedulesTests.Check(days, june, "pdz1"));
            Assert.Equal("True ", P1FieldRulesSchedulesTests.Check(days, july, "pdz1"));

            // Editing loads the codes of the period chosen in HR05V2's combo, the module's month (A06).
            EdenPanels.SelectRow(days, "id", june);
            EdenPanels.WithAnswers(() => { controller.BeginEdit(); return true; });
            controller.CancelEdit();
            Assert.Equal("True ", P1FieldRulesSchedulesTests.Check(days, june, "pdz1"));
            Assert.Equal("False ", P1FieldRulesSchedulesTests.Check(days, july, "pdz1"));

            // A new row is keyed by the contract and the employment period's year (A05).
            EdenPanels.WithAnswers(() => { controller.AddNew(); return true; });
            Assert.Equal(umowa + ",2026", controller.GetCellValue("klucz"));
            controller.CancelEdit();

            periods.MyForm.Dispose();
        }
    }
}
