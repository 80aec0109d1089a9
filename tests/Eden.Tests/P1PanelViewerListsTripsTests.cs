/*
 * Checks three P1 toolbar jobs and one field rule on panels opened through
 * P1PanelTests.OpenShipped: clearing and narrowing stored viewer selections in ka_przegladarka,
 * unlocking a payroll list specification, and dropping a business trip's settlement when its rate
 * changes. Each test seeds rows, selects one on the panel, clears the captured dialogs and acts,
 * then reads the tables back as one string_agg string, so a single Assert.Equal covers every row,
 * including those that must stay untouched.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's panel jobs beyond P1PanelTests and P1StaffAndPayrollTests: Kadry viewer, Place list specifications, IxbeNia field rules.</summary>
    [Collection("Eden")]
    public class P1PanelViewerListsTripsTests
    {
        [Fact]
        public void Bhs20cClearsEveryStoredSelectionOfTheChosenViewOnly()
        {
            EdenHost.Connect();
            // Two rows of view Kadry A are inserted; the check covers both, so the job acts on the
            // whole view of the chosen row, not on that row alone.
            var chosen = EdenHost.Scalar("INSERT INTO ka_przegladarka (widok, mapping_name, rowne, opera, sort, w_do, warunek) VALUES " +
                "('Kadry A', 'nazwisko', 'Nowak', '=', 'ASC', 'Z', 'nazwisko = ''Nowak'''), ('Kadry A', 'imie', 'Jan', '=', NULL, NULL, NULL) RETURNING id");
            // A row of another view, which must keep all its values.
            EdenHost.Execute("INSERT INTO ka_przegladarka (widok, mapping_name, rowne, opera, sort) VALUES ('Kadry B', 'nazwisko', 'Wilk', '=', 'DESC')");
            var panel = P1PanelTests.OpenShipped("edenhs20p1", "HS20");
            EdenPanels.SelectRow(panel, "id", chosen);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBHS20BHS20C");

            Assert.Empty(EdenHost.Dialogs);
            // Each row renders as view/column:equal,operator,sort,to,condition with nulls as empty
            // text; ",,,," means all five are cleared, while Kadry B keeps Wilk,=,DESC.
            Assert.Equal("Kadry A/imie:,,,, Kadry A/nazwisko:,,,, Kadry B/nazwisko:Wilk,=,DESC,,", EdenHost.Scalar(
                "SELECT string_agg(widok || '/' || mapping_name || ':' || concat_ws(',', coalesce(rowne, ''), coalesce(opera, ''), coalesce(sort, ''), coalesce(w_do, ''), coalesce(warunek, '')), ' ' ORDER BY widok, mapping_name) FROM ka_przegladarka WHERE widok LIKE 'Kadry %'"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bhs22rokmcFiltersTheChosenViewToTheWorkingYearAndMonth()
        {
            EdenHost.Connect();
            // All three Płace A rows have druk true; the rok row starts with '>' on another year
            // and the mc row starts empty.
            var chosen = EdenHost.Scalar("INSERT INTO ka_przegladarka (widok, mapping_name, rowne, opera, druk) VALUES " +
                "('Płace A', 'rok', '2025', '>', true), ('Płace A', 'mc', NULL, NULL, true), ('Płace A', 'nazwisko', 'Nowak', '=', true) RETURNING id");
            EdenHost.Execute("INSERT INTO ka_przegladarka (widok, mapping_name, rowne, opera, druk) VALUES ('Płace B', 'rok', '2024', '=', true)");
            var panel = P1PanelTests.OpenShipped("edenhs22p1", "HS20");
            EdenPanels.SelectRow(panel, "id", chosen);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBHS20BHS22ROKMC");

            Assert.Empty(EdenHost.Dialogs);
            // The rok and mc rows get the working year and month with '=' and druk false; nazwisko
            // keeps Nowak, '=' and true, and Płace B stays unchanged.
            Assert.Equal("Płace A/mc:6=false Płace A/nazwisko:Nowak=true Płace A/rok:2026=false Płace B/rok:2024=true", EdenHost.Scalar(
                "SELECT string_agg(widok || '/' || mapping_name || ':' || rowne || opera || druk, ' ' ORDER BY widok, mapping_name) FROM ka_przegladarka WHERE widok LIKE 'Płace %'"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bpn01bs2UnlocksTheChosenListSpecificationAndRefusesInAnArchivedMonth()
        {
            EdenHost.Connect();
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            // The list has status false, while both of its specifications start with status_spec
            // true.
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (91, false) RETURNING id");
            var chosen = EdenHost.Scalar("INSERT INTO pl_listy_spec (id_pl_listy, nazwa, status_spec) VALUES (:l, 'Etat', true) RETURNING id", "l", list);
            var other = EdenHost.Scalar("INSERT INTO pl_listy_spec (id_pl_listy, nazwa, status_spec) VALUES (:l, 'Zlecenia', true) RETURNING id", "l", list);
            // The list's entries, the payroll lists' detail tab.
            var lists = P1PanelTests.OpenShipped("edenbs2p1", "PN01");
            EdenPanels.SelectRow(lists, "id", list);
            // ShowTab opens the PN01S tab for the list selected on the parent panel, and the
            // button is clicked there.
            var panel = EdenPanels.ShowTab(lists, "PN01S");
            EdenPanels.SelectRow(panel, "id", chosen);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBPN01SBPN01BS2");

            Assert.Empty(EdenHost.Dialogs);
            Assert.Equal("Etat:false Zlecenia:true", EdenHost.Scalar("SELECT string_agg(nazwa || ':' || status_spec, ' ' ORDER BY id) FROM pl_listy_spec WHERE id IN (:c, :o)", "c", chosen, "o", other));

            // A month before the module's working month is archived: refused, nothing unlocked.
            panel.MyForm.SaveView(":mcKal", 5);
            EdenPanels.SelectRow(panel, "id", other);
            EdenHost.Dialogs.Clear();
            // "OK" closes the refusal message.
            EdenPanels.Click(panel, "TBPN01SBPN01BS2", "OK");
            Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("W archiwalnych miesiącach nie można odblokować list płac"), string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(true, EdenHost.Scalar("SELECT status_spec FROM pl_listy_spec WHERE id = :o", "o", other));
            panel.MyForm.Dispose();
            // The specifications are deleted before their list, so no row of list 91 is left for
            // later tests.
            EdenHost.Execute("DELETE FROM pl_listy_spec WHERE id_pl_listy = :l; DELETE FROM pl_listy WHERE id = :l", "l", list);
        }

        [Fact]
        public void Hr20cKursDropsTheTripsSettlementWhenItsRateChanges()
        {
            EdenHost.Connect();
            var trip = EdenHost.Scalar("INSERT INTO delegacje (kurs, rozliczona, kwota_pln, data_rozliczenia) VALUES (4.2500, true, 425.00, DATE '2026-06-10') RETURNING id");
            var other = EdenHost.Scalar("INSERT INTO delegacje (kurs, rozliczona, kwota_pln) VALUES (4.2500, true, 85.00) RETURNING id");
            // Three settlement lines: 300 and 125 for trip, 85 for other.
            EdenHost.Execute("INSERT INTO delegacje_roz (id_delegacje, kwota) VALUES (:t, 300), (:t, 125), (:o, 85)", "t", trip, "o", other);
            // The rate's column runs its field rule (HR20C_kurs) when the cell is left.
            var panel = P1PanelTests.OpenShipped("edenhr20p1", "HR20C");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", trip);
            EdenHost.Dialogs.Clear();

            EdenPanels.WithAnswers(() =>
            {
                // Starting an edit, setting the rate and running the column's rule replays leaving
                // the edited cell.
                controller.BeginEdit();
                controller.SetCellValue("kurs", 4.3100m);
                controller.RunAlgorCv(3, "kurs");
                return true;
            });

            Assert.Empty(EdenHost.Dialogs);
            // Only other's 85.00 remains: the trip's own settlement lines are deleted and the
            // other trip's line is kept.
            Assert.Equal("85.00", Convert.ToString(EdenHost.Scalar("SELECT string_agg(kwota::text, ',') FROM delegacje_roz WHERE id_delegacje IN (:t, :o)", "t", trip, "o", other)));
            // The edited row in the grid is reset: not settled, zero amount and no settlement
            // date.
            Assert.False(Convert.ToBoolean(controller.GetCellValue("rozliczona")));
            Assert.Equal(0m, Convert.ToDecimal(controller.GetCellValue("kwota_pln")));
            Assert.True(controller.GetCellValue("data_rozliczenia") == null || controller.GetCellValue("data_rozliczenia") is DBNull);
            // The pending edit is cancelled inside WithAnswers so any dialog it raises gets an
            // answer before the form is disposed.
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }
    }
}
