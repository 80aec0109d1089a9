using System;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's moving an employee to the archive and back from the contracts HR11 (BHR11S).</summary>
    [Collection("Eden")]
    public class P1EmployeeArchiveTests
    {
        [Fact]
        public void Bhr11sArchivesTheEmployeeMarkingTheirAccountsOnlyOnceNoContractIsOpenAndRestoresThem()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Bąk', 'Ola', 'P') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, '2020-01-01') RETURNING id", "p", person);
            EdenHost.Execute("INSERT INTO ks_rach_bank (id_ka_perso, zlepr, aktyw, bank1, lp) VALUES (:p, 'P', false, '11', 1)", "p", person);
            Func<string> state = () => Convert.ToString(EdenHost.Scalar(
                "SELECT p.prac || ' ' || string_agg(b.aktyw::text, ',') FROM ka_perso p JOIN ks_rach_bank b ON b.id_ka_perso = p.id WHERE p.id = :p GROUP BY p.prac", "p", person));
            var panel = P1PanelTests.OpenShipped("edenbhr11s", "HR11");
            EdenPanels.SelectRow(panel, "id", contract);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "TBHR11BHR11S", "Yes", "OK");
            Assert.Contains("Proszę najpierw uzupełnić datę zwolnienia w rejestrze umów osobowych", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("P false", state());

            EdenHost.Execute("UPDATE ka_umowy SET d_end = '2026-05-31' WHERE id = :u", "u", contract);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBHR11BHR11S", "Yes", "OK");
            Assert.Contains("Pracownik Bąk Ola został przeniesiony do Archiwum", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("A true", state());

            // Back to the active ones (an account left marked would be offered for choosing).
            EdenHost.Execute("UPDATE ks_rach_bank SET aktyw = false WHERE id_ka_perso = :p", "p", person);

            EdenPanels.SelectRow(panel, "id", contract);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBHR11BHR11S", "Yes", "OK");
            Assert.Contains("Pracownik Bąk Ola został przywrócony do Aktywnych", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("P false", state());
            panel.MyForm.Dispose();
        }
    }
}
