/*
 * Checks the field rules of the PR14C, PN02, PN03 and PA12 payroll panels. Each test inserts its
 * rows with SQL, opens the shipped panel, selects the row and starts an edit. It then sets cells
 * and calls Run, which runs one of the panel's numbered algorithm routines for a column. Routine 3
 * is checked by the cells it fills from other cells. Routine 2 is checked by the messages it
 * raises and the Result it leaves.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's field rules of the payroll panels: the sickness absences PR14C, the payroll lists PN02 and PN03, the archive corrections PA12.</summary>
    [Collection("Eden")]
    public class P1PayrollFieldRulesTests
    {
        /// <summary>
        /// Returns the dialogs raised by one routine run, joined with " | ", or an empty string
        /// when the routine raised none; the tests read that empty string as no message.
        /// </summary>
        private static string Run(Eden.Src.Gui.Controls.MyControlPanel panel, int routine, string column)
        {
            var controller = panel.ControlPanelController;
            // Seeds "result" as true before each run, so Algor.Result read afterwards shows only
            // this run's outcome and not a false left by an earlier call.
            controller.Algor.DodajZmienna("result", true);
            // Clears the dialogs so the returned text holds only this run's messages.
            EdenHost.Dialogs.Clear();
            // Runs the routine for the column, passing two "OK" answers.
            EdenPanels.WithAnswers(() => { controller.RunAlgorCv(routine, column); return true; }, "OK", "OK");
            return string.Join(" | ", EdenHost.Dialogs);
        }

        [Fact]
        public void Pr14csDatesGiveTheYearAndMonthAndAnEndBeforeTheStartOrInAnotherMonthIsRefused()
        {
            EdenHost.Connect();
            // Inserts a sickness absence with only default values; its returned id is used to
            // select it on the panel.
            var absence = EdenHost.Scalar("INSERT INTO ka_kurchb DEFAULT VALUES RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenpr14cfr", "PR14C");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", absence);
            // The collected dialogs are the assertion's message, so a refused edit shows why.
            Assert.True(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }), string.Join(" | ", EdenHost.Dialogs));
            controller.SetCellValue("d_od", new DateTime(2026, 5, 11));
            // Routine 3 on d_od fills rok and mc from the start date, so 2026-05-11 gives "2026"
            // and "5".
            Run(panel, 3, "d_od");
            Assert.Equal("2026/5", controller.GetCellValue("rok") + "/" + controller.GetCellValue("mc"));

            controller.SetCellValue("d_do", new DateTime(2026, 5, 4));
            // An end of 4 May before the 11 May start is refused and leaves Result false.
            Assert.Contains("'Data do' nie może być wcześniejsza od 'Data od'", Run(panel, 2, "d_do"));
            Assert.False(controller.Algor.Result);
            controller.SetCellValue("d_do", new DateTime(2026, 6, 2));
            // An end of 2 June comes after the start but falls in June, not May, so it gets the
            // message about splitting into monthly ranges.
            Assert.Contains("Podziel nieobecność na przedziały miesięczne", Run(panel, 2, "d_do"));
            Assert.False(controller.Algor.Result);
            controller.SetCellValue("d_do", new DateTime(2026, 5, 20));
            // An end of 20 May is in the start's month and after it, so no dialog is raised and
            // Result stays true.
            Assert.Equal(string.Empty, Run(panel, 2, "d_do"));
            Assert.True(controller.Algor.Result);
            // An empty end date passes without a message.
            controller.SetCellValue("d_do", DBNull.Value);
            Assert.Equal(string.Empty, Run(panel, 2, "d_do"));
            Assert.True(controller.Algor.Result);
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Pn02sPayoutTypeNamesTheListAndPn03WarnsOfAPayoutDateBeforeTheWorkingMonth()
        {
            EdenHost.Connect();
            // A TYPWYPL dictionary with item PR; the item's opis is the name expected on the list.
            var dictionary = EdenHost.Scalar("INSERT INTO ka_slownik (kods) VALUES ('TYPWYPL') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis) VALUES (:d, 'PR', 'Premia kwartalna')", "d", dictionary);
            // An open list (status false); the finally block deletes it.
            var list = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (71, false) RETURNING id");
            try
            {
                var panel = P1PanelTests.OpenShipped("edenpn02fr", "PN02");
                var controller = panel.ControlPanelController;
                EdenPanels.SelectRow(panel, "id", list);
                Assert.True(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }), string.Join(" | ", EdenHost.Dialogs));
                controller.SetCellValue("typ_wypl", "PR");
                // Routine 3 on typ_wypl copies the opis of the matching dictionary item into
                // nazwa_listy.
                Run(panel, 3, "typ_wypl");
                Assert.Equal("Premia kwartalna", controller.GetCellValue("nazwa_listy"));
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
                panel.MyForm.Dispose();

                // The working month is 2026/06.
                panel = P1PanelTests.OpenShipped("edenpn03fr", "PN03");
                controller = panel.ControlPanelController;
                EdenPanels.SelectRow(panel, "id", list);
                Assert.True(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }), string.Join(" | ", EdenHost.Dialogs));
                // A payout on 28 May comes before the June working month and gets the warning; the
                // next case, 10 June, gets none.
                controller.SetCellValue("d_wyplaty", new DateTime(2026, 5, 28));
                Assert.Contains("Data wypłaty jest mniejsza od miesiąca obliczeniowego!", Run(panel, 2, "d_wyplaty"));
                controller.SetCellValue("d_wyplaty", new DateTime(2026, 6, 10));
                Assert.Equal(string.Empty, Run(panel, 2, "d_wyplaty"));
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
                panel.MyForm.Dispose();
            }
            finally
            {
                // P1PanelTests counts every payroll list.
                EdenHost.Execute("DELETE FROM pl_listy WHERE id = :l", "l", list);
            }
        }

        [Fact]
        public void Pa12sContractKindComesFromTheMarkAndFindsThePersonsContractOfThatKindInTheMonth()
        {
            EdenHost.Connect();
            // The person has a contract that ended on 2026-02-28, an open contract from 2026-03-01
            // and a kind-Z agreement covering April 2026. The correction is for 2026/4 and is
            // marked Z.
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Gil', 'Ewa') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_umowy (id_ka_perso, d_start, d_end) VALUES (:p, '2020-01-01', '2026-02-28')", "p", person);
            var employment = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, '2026-03-01') RETURNING id", "p", person);
            var agreement = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_perso, rodzaj_um, d_od, d_do) VALUES (:p, 'Z', '2026-04-01', '2026-04-30') RETURNING id", "p", person);
            var correction = EdenHost.Scalar("INSERT INTO pl_bparch_kor (id_ka_perso, zlepr, rok, mc) VALUES (:p, 'Z', 2026, 4) RETURNING id", "p", person);
            var panel = P1PanelTests.OpenShipped("edenpa12fr", "PA12");
            var controller = panel.ControlPanelController;
            EdenPanels.SelectRow(panel, "id", correction);
            Assert.True(EdenPanels.WithAnswers(() => { controller.BeginEdit(); return controller.IsEdit; }), string.Join(" | ", EdenHost.Dialogs));
            // Routine 3 on zlepr copies the mark Z into rodzaj_um.
            Run(panel, 3, "zlepr");
            Assert.Equal("Z", controller.GetCellValue("rodzaj_um"));

            // After routines 1 and 3 on rodzaj_um, the April agreement is linked through
            // id_ka_umowa and id_ka_umowy stays empty.
            Run(panel, 1, "rodzaj_um");
            Run(panel, 3, "rodzaj_um");
            Assert.Equal(agreement.ToString(), Convert.ToString(controller.GetCellValue("id_ka_umowa")));
            Assert.Equal(string.Empty, Convert.ToString(controller.GetCellValue("id_ka_umowy")));

            // An employment contract of the month, not the one that ended before it.
            controller.SetCellValue("rodzaj_um", "P");
            // For kind P, the contract running in April, which started in March, is the one
            // chosen; the agreement link is emptied.
            Run(panel, 3, "rodzaj_um");
            Assert.Equal(employment.ToString(), Convert.ToString(controller.GetCellValue("id_ka_umowy")));
            Assert.Equal(string.Empty, Convert.ToString(controller.GetCellValue("id_ka_umowa")));
            EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            panel.MyForm.Dispose();
        }
    }
}
