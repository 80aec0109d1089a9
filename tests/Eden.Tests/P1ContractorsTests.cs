/*
 * Checks that the HR02 panel's add-to-employees button turns a contractor into an employee with
 * the next number, and leaves an active employee alone. Two ka_perso rows are inserted directly
 * and the shipped panel is opened. Each row is then selected, the dialogs are cleared and the
 * button is clicked with scripted answers. Finally the collected dialogs and the rows' prac and
 * nr_prac are asserted.
 */
using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's contractors (HR02 on the Kadry menu): adding a contractor to the employees (BHR02Z).</summary>
    [Collection("Eden")]
    public class P1ContractorsTests
    {
        [Fact]
        public void AContractorIsAddedToTheEmployeesWithTheNextNumberUnlessAlreadyAnActiveEmployee()
        {
            EdenHost.Connect();
            // A contractor with no employee flag or number: the case that should be converted.
            var contractor = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, zlec, nr_zlec) VALUES ('Zając', 'Piotr', 'P', 'Z-17') RETURNING id");
            // Already an employee, with prac 'P' and a number, so the button must refuse and keep
            // 'K7-0003' as it is.
            var employee = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, zlec, nr_zlec, prac, nr_prac) VALUES ('Lis', 'Anna', 'P', 'Z-18', 'P', 'K7-0003') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenzlecp1", "HR02");
            // The highest employee number kept (other tests' too), whose digits the new one follows.
            var highest = Convert.ToDecimal(EdenHost.Scalar("SELECT max(substring(nr_prac from '([0-9]+)$')::numeric) FROM ka_perso WHERE nr_prac ~ '[0-9]$'"));
            try
            {
                EdenPanels.SelectRow(panel, "id", contractor);
                EdenHost.Dialogs.Clear();
                // Answers are used in order: Yes to the confirmation, then OK to the closing
                // message.
                EdenPanels.Click(panel, "TBHR02BHR02Z", "Yes", "OK");

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Czy dopisać zleceniobiorcę Z-17 Zając Piotr do pracowników?") && dialogs.Contains("Zleceniobiorca Z-17 Zając Piotr został dopisany do pracowników"), dialogs);
                // Only the trailing digits are compared, so any prefix on the new number is
                // ignored. For example, if the highest number kept ends in 41, the contractor must
                // read "P;42". The maximum is read after both inserts, so it already counts the
                // employee's 0003.
                Assert.Equal("P;" + (highest + 1), EdenHost.Scalar("SELECT prac || ';' || substring(nr_prac from '([0-9]+)$')::numeric FROM ka_perso WHERE id = :id", "id", contractor));

                EdenPanels.SelectRow(panel, "id", employee);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBHR02BHR02Z", "Yes", "OK");

                dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Zleceniobiorca Z-18 Lis Anna jest już w pracownikach Aktywnych"), dialogs);
                Assert.Equal("P;K7-0003", EdenHost.Scalar("SELECT prac || ';' || nr_prac FROM ka_perso WHERE id = :id", "id", employee));
            }
            finally
            {
                // Disposed in finally so the panel's form is closed even when an assertion fails.
                panel.MyForm.Dispose();
            }
        }
    }
}
