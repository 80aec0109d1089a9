/*
 * Checks that a user without the service flag may see or change a project only through rows in
 * produkcja.uprawnienia_projekt. Each test inserts a project, opens PRO00 as its own login and
 * clears that login's service flag. It then checks the refused or hidden behaviour, inserts a
 * rights row with a mode letter ('K', 'M' or 'E') and checks that the same action now succeeds.
 * Whatever happens, the finally block disposes the current PRO00 form and Cleanup deletes the rows
 * the test made.
 */
using System;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The projects' rights (produkcja.uprawnienia, produkcja.uprawnienia_projekt) on PRO00 and the panels below it:
    /// the project's users PRO00U and cost estimate PRO01KO2 (270_m1_project_rights.sql).</summary>
    [Collection("Eden")]
    public class M1ProjectRightsTests
    {
        /// <summary>
        /// The joined dialog texts serve as the assert message, so a failing check shows what the
        /// panel reported.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Appends " RETURNING id" so the caller's single INSERT yields the new row's key;
        /// nameValuePairs alternate parameter name and value, as in "p", project.
        /// </summary>
        private static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>The user logged in as login loses the service flag, so only the rights table speaks for him.</summary>
        private static void NoService(string login) => EdenHost.Execute("UPDATE iksys.users SET is_service = false WHERE user_name = :l", "l", login);

        /// <summary>
        /// The project row is deleted last, after the rows that refer to it by id; rights rows are
        /// matched only by login, so every rights row of that login goes, whatever its id_obiekt.
        /// </summary>
        private static void Cleanup(long project, string login) => EdenHost.Execute(
            "DELETE FROM produkcja.uprawnienia_projekt WHERE osoba = :l; DELETE FROM produkcja.projekt_pracownicy WHERE id_projekt = :p; " +
            "DELETE FROM produkcja.kosztorys WHERE id_table = :p; DELETE FROM produkcja.projekt WHERE id = :p", "l", login, "p", project);

        [Fact]
        public void Pro01ko2HidesTheEstimatesPricesFromAUserWithoutTheRight()
        {
            EdenHost.Connect();
            // The project gets only a year and a status; the rights tests need no number.
            var project = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2036, 5)");
            // One estimate line with a price and a final value, so the price columns have data to
            // hide or show.
            Id("INSERT INTO produkcja.kosztorys (id_table, sciezka_t, nazwa, cena, wart0, pr_marzy, wart2) VALUES (:p, '1', 'Konstrukcja', 10, 100, 10, 110)", "p", project);
            var projects = M1Shipped.Open("edenprok2", "PRO00");
            try
            {
                // The flag is cleared inside try, so the form opened above is still disposed if
                // this step fails.
                NoService("edenprok2");
                // Opens the estimate panel M1PRO01KO2 for the inserted project from the PRO00 row.
                var estimate = M1Shipped.Spec(projects, project, "M1PRO01KO2", "PRO01KO2");
                // With no rights row the price column is hidden; the dialogs go in the message
                // because a refused open would explain a failure here.
                Assert.True(estimate.Grid.Model.HideCols["cena"], Dialogs);
                Assert.True(estimate.Grid.Model.HideCols["wart2"]);
                // The first PRO00 form is disposed before the rights row is added, so the estimate
                // panel is built again under the new rights.
                projects.MyForm.Dispose();

                // A 'K' rights row with no id_obiekt for this login.
                EdenHost.Execute("INSERT INTO produkcja.uprawnienia_projekt (osoba, tryb) VALUES ('edenprok2', 'K')");
                // PRO00 is reopened, and the estimate panel opened from it must now show cena and
                // wart2.
                projects = M1Shipped.Tab("PRO00");
                estimate = M1Shipped.Spec(projects, project, "M1PRO01KO2", "PRO01KO2");
                Assert.False(estimate.Grid.Model.HideCols["cena"], Dialogs);
                Assert.False(estimate.Grid.Model.HideCols["wart2"]);
            }
            finally
            {
                // projects holds whichever PRO00 form is current: the first one or the one
                // reopened at the second step.
                projects.MyForm.Dispose();
                Cleanup(project, "edenprok2");
            }
        }

        [Fact]
        public void Pro00uAddsAProjectsUserOnlyWithTheManagingRight()
        {
            EdenHost.Connect();
            var project = Id("INSERT INTO produkcja.projekt (rok_kal, status) VALUES (2036, 5)");
            var projects = M1Shipped.Open("edenprou", "PRO00");
            try
            {
                NoService("edenprou");
                // Opens the project users panel M1PRO00U for the inserted project.
                var users = M1Shipped.Spec(projects, project, "M1PRO00U", "PRO00U");
                // Cleared so the assertion below sees only the dialogs raised by this add.
                EdenHost.Dialogs.Clear();
                // Pressing add with no rights row must show the refusal and leave the panel out of
                // edit mode.
                EdenPanels.Click(users, "TBSTDADD", "OK");
                Assert.Contains("Nie posiadasz uprawnień", Dialogs);
                Assert.False(users.ControlPanelController.IsEdit);

                // An 'M' rights row bound to this project through id_obiekt.
                EdenHost.Execute("INSERT INTO produkcja.uprawnienia_projekt (osoba, tryb, id_obiekt) VALUES ('edenprou', 'M', :p)", "p", project);
                // The postgres account's id serves as the user to add to the project.
                var other = EdenHost.Scalar("SELECT id FROM iksys.users WHERE user_name = 'postgres'");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(users, "TBSTDADD", "OK");
                Assert.True(users.ControlPanelController.IsEdit, Dialogs);
                // The panel's form is made the active window for the save, and reset to zero once
                // the save is done.
                PanelAddTests.SetActiveWindow(users.MyForm.Handle);
                EdenPanels.WithAnswers(() =>
                {
                    users.ControlPanelController.SetCellValue("id_users", other);
                    users.ControlPanelController.Save(users);
                    return true;
                }, "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                // Exactly one project_pracownicy row links the project to that user after the
                // save.
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM produkcja.projekt_pracownicy WHERE id_projekt = :p AND id_users = :u",
                    "p", project, "u", other)));
            }
            finally
            {
                projects.MyForm.Dispose();
                Cleanup(project, "edenprou");
            }
        }

        [Fact]
        public void Pro00RefusesAChangeWithoutTheEditRightAndRecordsThePriorityPerson()
        {
            EdenHost.Connect();
            // The client order number 'Z-1' is the value the refused change must leave in place.
            var project = Id("INSERT INTO produkcja.projekt (rok_kal, status, nr_zlec_obcy) VALUES (2036, 5, 'Z-1')");
            var projects = M1Shipped.Open("edenproe", "PRO00");
            try
            {
                NoService("edenproe");
                // The form from Open is disposed and PRO00 is opened again through the module menu
                // after the flag is cleared, so the panel is built for a user without the service
                // flag.
                projects.MyForm.Dispose();
                EdenHost.Dialogs.Clear();
                projects = EdenPanels.OpenModuleTab("MMMODM1", "MMPRO00", "PRO00");
                // Opening the panel must raise no error dialog.
                Assert.DoesNotContain("Błąd", Dialogs);
                // kwota_zam is hidden from this user.
                Assert.True(projects.Grid.Model.HideCols["kwota_zam"]);
                EdenPanels.SelectRow(projects, "id", project);
                PanelAddTests.SetActiveWindow(projects.MyForm.Handle);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() =>
                {
                    projects.ControlPanelController.BeginEdit();
                    projects.ControlPanelController.SetCellValue("nr_zlec_obcy", "Z-2");
                    projects.ControlPanelController.Save(projects);
                    return true;
                }, "OK", "OK");
                // The refusal text is checked, and the table below must still hold the old number.
                Assert.True(Dialogs.Contains("Nie posiadasz uprawnień do zmiany"), Dialogs);
                Assert.Equal("Z-1", EdenHost.Scalar("SELECT nr_zlec_obcy FROM produkcja.projekt WHERE id = :p", "p", project));
                // The pending edit is cancelled so the next step starts from the stored row; "Yes"
                // answers the cancel's question.
                EdenPanels.WithAnswers(() => { projects.ControlPanelController.CancelEdit(); return true; }, "OK", "Yes");

                // An 'E' rights row bound to this project.
                EdenHost.Execute("INSERT INTO produkcja.uprawnienia_projekt (osoba, tryb, id_obiekt) VALUES ('edenproe', 'E', :p)", "p", project);
                EdenHost.Dialogs.Clear();
                EdenPanels.WithAnswers(() =>
                {
                    projects.ControlPanelController.BeginEdit();
                    // The priority person is set to the logged-in user.
                    projects.ControlPanelController.SetCellValue("priorytet2", "edenproe");
                    projects.ControlPanelController.Save(projects);
                    return true;
                }, "OK");
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                // Two results in one string: "1 edenproe" means the login appears once among the
                // project's users and priorytet2 holds the login.
                Assert.Equal("1 edenproe", Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM produkcja.projekt_pracownicy p JOIN iksys.users u ON u.id = p.id_users " +
                    "WHERE p.id_projekt = :p AND u.user_name = 'edenproe'", "p", project)) + " " + EdenHost.Scalar("SELECT coalesce(priorytet2, '-') FROM produkcja.projekt WHERE id = :p", "p", project));
            }
            finally
            {
                // Reset again here in case the test failed between setting the active window and
                // resetting it.
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                projects.MyForm.Dispose();
                Cleanup(project, "edenproe");
            }
        }
    }
}
