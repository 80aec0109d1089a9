using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's field rules (IxbeNia: PANEL_column, run from their column's cv_algor as the grid
    /// runs them when a cell is left, RunAlgorCv 2/3) and tool-strip searches, on the P1 form's panels.
    /// </summary>
    [Collection("Eden")]
    public class P1FieldRulesSchedulesTests
    {
        /// <summary>Runs the column's rule 2 on the row, result preset as the grid does; returns the result and the messages' texts.</summary>
        private static string Check(MyControlPanel panel, object id, string column)
        {
            EdenPanels.SelectRow(panel, "id", id);
            panel.ControlPanelController.Algor.DodajZmienna("result", true);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.RunAlgorCv(2, column); return true; });
            return panel.ControlPanelController.Algor.Result + " " + string.Join(" | ", EdenHost.Dialogs.Select(d => d.Substring(d.IndexOf('\n') + 1)));
        }

        [Fact]
        public void TheEmployeesRecordsRefuseAnEndDateBeforeItsStartAndPassEqualDates()
        {
            EdenHost.Connect();
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, woj_od, woj_do) VALUES ('IX-1', 'Lis', 'Jan', DATE '2001-05-02', DATE '2001-05-01') RETURNING id");
            var equal = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, woj_od, woj_do) VALUES ('IX-2', 'Lis', 'Ewa', DATE '2001-05-02', DATE '2001-05-02') RETURNING id");
            var training = EdenHost.Scalar("INSERT INTO ka_szkolenia_bhp (id_ka_perso, d_szkolenia, d_nastepnego) VALUES (:p, DATE '2026-03-10', DATE '2026-03-09') RETURNING id", "p", perso);
            var exam = EdenHost.Scalar("INSERT INTO ka_badania (id_ka_perso, d_badania, d_nastepnego) VALUES (:p, DATE '2026-03-10', DATE '2025-03-10') RETURNING id", "p", perso);
            var penalty = EdenHost.Scalar("INSERT INTO ka_kary_nagrody (id_ka_perso, d_wpisu, d_zatar) VALUES (:p, DATE '2026-03-10', DATE '2026-01-10') RETURNING id", "p", perso);
            var certificate = EdenHost.Scalar("INSERT INTO ka_ew_swiad (id_ka_perso, d_egzamin, d_waznosci) VALUES (:p, DATE '2026-05-10', DATE '2026-05-09') RETURNING id", "p", perso);
            var disability = EdenHost.Scalar("INSERT INTO ka_niepelnosprawnosc (id_ka_perso, d_od, d_do, d_skr_norma) VALUES (:p, DATE '2026-01-10', DATE '2026-01-05', DATE '2026-02-01') RETURNING id", "p", perso);

            var military = P1PanelTests.OpenShipped("edenixp1", "HR01D1D");
            Assert.Equal("False 'Służba wojskowa do' nie może być wcześniejsza od 'Służba wojskowa od'", Check(military, perso, "woj_od"));
            Assert.Equal("False 'Służba wojskowa do' nie może być wcześniejsza od 'Służba wojskowa od'", Check(military, perso, "woj_do"));
            Assert.Equal("True ", Check(military, equal, "woj_do"));
            military.MyForm.Dispose();

            var trainings = P1PanelTests.OpenShipped("edenixp1", "HR01D3A");
            Assert.Equal("False 'Data następnego szkolenia' nie może być wcześniejsza niż 'Data szkolenia'", Check(trainings, training, "d_nastepnego"));
            trainings.MyForm.Dispose();
            foreach (var name in new[] { "HR01D3B", "HR026" })
            {
                var exams = P1PanelTests.OpenShipped("edenixp1", name);
                Assert.Equal("False 'Data badania następnego' nie może być wcześniejsza niż 'Data badania'", Check(exams, exam, "d_nastepnego"));
                exams.MyForm.Dispose();
            }
            var penalties = P1PanelTests.OpenShipped("edenixp1", "HR01D4A");
            Assert.Equal("False 'Data zatarcia wpisu' nie może być wcześniejsza od 'Data wpisu'", Check(penalties, penalty, "d_wpisu"));
            Assert.Equal("False 'Data zatarcia wpisu' nie może być wcześniejsza od 'Data wpisu'", Check(penalties, penalty, "d_zatar"));
            penalties.MyForm.Dispose();
            var certificates = P1PanelTests.OpenShipped("edenixp1", "HR01D1C");
            Assert.Equal("False 'Data ważności' nie może być wcześniejsza od 'Data egazminu'", Check(certificates, certificate, "d_egzamin"));
            certificates.MyForm.Dispose();
            // Disability: the end before the start, the shortened norm's start after the end.
            var disabilities = P1PanelTests.OpenShipped("edenixp1", "HR01D3C");
            Assert.Equal("False 'Data do' nie może być wcześniejsza od 'Data od'", Check(disabilities, disability, "d_do"));
            Assert.Equal("False Data obowiązywania skróconej normy od nie może być późniejsza od daty do", Check(disabilities, disability, "d_skr_norma"));
            disabilities.MyForm.Dispose();
        }

        [Fact]
        public void Hr04v2bzTakesOnlyTheCalendarCodesOfThePeriodsYearAsTheDaysCodes()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM ka_harmsla WHERE rok IN (2026, 2027)");
            EdenHost.Execute("INSERT INTO ka_harmsla (rok, kodskl) VALUES (2026, 31), (2026, 32), (2027, 33)");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (NULL, DATE '2026-03-01') RETURNING id");
            var plan = EdenHost.Scalar("INSERT INTO ka_harmpla (id_ka_umowy, rok, mc, pdz1, pdz2, pdz3) VALUES (:u, 2026, 3, 31, 33, 32) RETURNING id", "u", umowa);

            var contracts = P1PanelTests.OpenShipped("edenixp1", "HR04V2");
            var period = (MyToolCombo)BankRenmeVexBankRoutinesTests.ToolItem(contracts, "HR04V2_okr_zatr");
            var unused = period.MyValue;
            period.ComboBox.SelectedValue = "2026-03";
            EdenPanels.SelectRow(contracts, "id", umowa);
            EdenPanels.Click(contracts, "TBHR04V2HARM");
            var days = contracts.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR04V2BZ");
            EdenPanels.SelectRow(days, "id", plan);
            // Beginning to edit loads the year's codes (A06); a day's code passes only when it is among them.
            EdenPanels.WithAnswers(() => { days.ControlPanelController.BeginEdit(); return true; });
            Assert.True(days.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("True ", Check(days, plan, "pdz1"));
            Assert.Equal("False ", Check(days, plan, "pdz2"));
            Assert.Equal("True ", Check(days, plan, "pdz3"));
            days.ControlPanelController.CancelEdit();
            contracts.MyForm.Dispose();
        }
    }
}
