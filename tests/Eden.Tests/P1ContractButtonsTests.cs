/*
 * Tests two contract buttons. On HR11, archiving an employee is refused while the contract has no
 * end date. Once an end date is set, archiving flags the person A and marks the person's bank
 * accounts, and pressing the same button again restores P. On HR11WT, the edit button on a print
 * row shows that print's template path.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's buttons of the contracts: an employee to the archive and back (BHR11S on HR11), a print's template opened for editing (HR11WEDIT on HR11WT).</summary>
    [Collection("Eden")]
    public class P1ContractButtonsTests
    {
        [Fact]
        public void Bhr11sArchivesTheEmployeeMarkingTheirAccountsOnlyOnceNoContractIsOpenAndRestoresThem()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Bąk', 'Ola', 'P') RETURNING id");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, '2020-01-01') RETURNING id", "p", person);
            EdenHost.Execute("INSERT INTO ks_rach_bank (id_ka_perso, zlepr, aktyw, bank1, lp) VALUES (:p, 'P', false, '11', 1)", "p", person);
            // Reads prac followed by the comma-joined aktyw of all the person's accounts. ::text
            // gives true/false, so one inactive account reads P false.
            Func<string> state = () => Convert.ToString(EdenHost.Scalar(
                "SELECT p.prac || ' ' || string_agg(b.aktyw::text, ',') FROM ka_perso p JOIN ks_rach_bank b ON b.id_ka_perso = p.id WHERE p.id = :p GROUP BY p.prac", "p", person));
            var panel = P1PanelTests.OpenShipped("edenbhr11s", "HR11");
            EdenPanels.SelectRow(panel, "id", contract);
            EdenHost.Dialogs.Clear();

            // Yes confirms the move and OK closes the message; with no end date the state stays P
            // false.
            EdenPanels.Click(panel, "TBHR11BHR11S", "Yes", "OK");
            Assert.Contains("Proszę najpierw uzupełnić datę zwolnienia w rejestrze umów osobowych", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("P false", state());

            // Gives the only contract an end date, which lets the archive go through.
            EdenHost.Execute("UPDATE ka_umowy SET d_end = '2026-05-31' WHERE id = :u", "u", contract);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBHR11BHR11S", "Yes", "OK");
            Assert.Contains("Pracownik Bąk Ola został przeniesiony do Archiwum", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("A true", state());

            // Back to the active ones (an account left marked would be offered for choosing).
            EdenHost.Execute("UPDATE ks_rach_bank SET aktyw = false WHERE id_ka_perso = :p", "p", person);

            // The row is selected again, and the same button now restores the archived person.
            EdenPanels.SelectRow(panel, "id", contract);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBHR11BHR11S", "Yes", "OK");
            Assert.Contains("Pracownik Bąk Ola został przywrócony do Aktywnych", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("P false", state());
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Hr11weditOpensTheChosenPrintsTemplateForEditing()
        {
            EdenHost.Connect();
            // A unique path in the temp folder: Guid format N is 32 hex digits without hyphens. No
            // file is created there.
            var template = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "edenwedit" + Guid.NewGuid().ToString("N") + ".doc");
            var contract = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            var print = EdenHost.Scalar("INSERT INTO ka_wydruki (id_ka_umowy, sciezka) VALUES (:u, :s) RETURNING id", "u", contract, "s", template);
            var master = P1PanelTests.OpenShipped("edenwedit", "HR11T");
            EdenPanels.SelectRow(master, "id", contract);
            // Opens the prints child panel HR11WT, which is found by name among the child panels.
            EdenPanels.Click(master, "TBHR11TWYDRUKI");
            var prints = master.SpecChildPanel.OfType<Eden.Src.Gui.Controls.MyControlPanel>().Single(p => p.Name == "HR11WT");
            EdenPanels.SelectRow(prints, "id", print);
            EdenHost.Dialogs.Clear();

            // The two OKs answer the script's dialogs, one of which must contain the template
            // path.
            EdenPanels.Click(prints, "TBHR11WTHR11WEDIT", "OK", "OK");

            // The script shows the row and the template's path it opens (a missing file is not opened).
            Assert.Contains(template, string.Join(" | ", EdenHost.Dialogs));
            master.MyForm.Dispose();
        }
    }
}
