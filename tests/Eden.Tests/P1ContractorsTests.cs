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
            EdenHost.Execute("UPDATE ka_perso SET nr_prac = NULL WHERE nr_prac LIKE 'K7-%'");
            EdenHost.Execute("INSERT INTO ka_perso (nazwisko, imie, nr_prac, prac) VALUES ('Wiśniewska', 'Ola', 'K7-9041', 'P')");
            var contractor = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, zlec, nr_zlec) VALUES ('Zając', 'Piotr', 'P', 'Z-17') RETURNING id");
            var employee = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, zlec, nr_zlec, prac, nr_prac) VALUES ('Lis', 'Anna', 'P', 'Z-18', 'P', 'K7-0003') RETURNING id");
            var panel = P1PanelTests.OpenShipped("edenzlecp1", "HR02");
            try
            {
                EdenPanels.SelectRow(panel, "id", contractor);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBHR02BHR02Z", "Yes", "OK");

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Czy dopisać zleceniobiorcę Z-17 Zając Piotr do pracowników?") && dialogs.Contains("Zleceniobiorca Z-17 Zając Piotr został dopisany do pracowników"), dialogs);
                Assert.Equal("P;K7-9042", EdenHost.Scalar("SELECT prac || ';' || nr_prac FROM ka_perso WHERE id = :id", "id", contractor));

                EdenPanels.SelectRow(panel, "id", employee);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(panel, "TBHR02BHR02Z", "Yes", "OK");

                dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Zleceniobiorca Z-18 Lis Anna jest już w pracownikach Aktywnych"), dialogs);
                Assert.Equal("P;K7-0003", EdenHost.Scalar("SELECT prac || ';' || nr_prac FROM ka_perso WHERE id = :id", "id", employee));
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
