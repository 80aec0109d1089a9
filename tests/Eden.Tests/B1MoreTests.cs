using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>More of part 004's panel-bound jobs: the budget execution panel DR02 and a machine's location change (Sit).</summary>
    [Collection("Eden")]
    public class B1MoreTests
    {
        [Fact]
        public void Pkps09zMovesTheChosenMachineToALocationOfTheToolbarsGroup()
        {
            EdenHost.Connect();
            var machine = EdenHost.Scalar("INSERT INTO zallelor_slurz (nr_rejestracyjny, opis) VALUES ('KR 7001', 'Dźwig Liebherr') RETURNING id");
            var other = EdenHost.Scalar("INSERT INTO zallelor_slurz (nr_rejestracyjny, opis) VALUES ('KR 7002', 'Walec') RETURNING id");
            var group = 70 + Convert.ToInt64(machine);
            var hala = EdenHost.Scalar("INSERT INTO zallelor_slsprz (id_zallelor_slgrsprz, kods, opis) VALUES (:g, 'L2', 'Hala B') RETURNING id", "g", group);
            EdenHost.Execute("INSERT INTO zallelor_slsprz (id_zallelor_slgrsprz, kods, opis) VALUES (:g, 'L1', 'Plac'), (:h, 'L3', 'Baza')", "g", group, "h", group + 1);
            // The panel's toolbar holds the group of locations (PKPS09_GRSPRZ), as an iksys.a2 row of kind T gives it.
            W1MoreTests.Toolbar("PKPS09", "id, nr_rejestracyjny, opis", "zallelor_slurz", "GRSPRZ");
            var panel = P1PanelTests.OpenPanel("edenpkpsb1", "PKPS09", "id, nr_rejestracyjny, opis", "zallelor_slurz", "id", "id", "nr_rejestracyjny", "opis");
            W1MoreTests.Type(panel, "GRSPRZ", group.ToString());
            EdenPanels.SelectRow(panel, "id", machine);
            EdenHost.Dialogs.Clear();

            // Yes to the question, then the location chosen from the group's list.
            EdenPanels.RunAlgor(panel, "PKPS09Z", 0, "Yes", "L2 - Hala B");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy chcesz zmienić lokalizację dla KR 7001 - Dźwig Liebherr ?") && dialogs.Contains("Wybierz nową lokalizacje"), dialogs);
            Assert.Equal(Convert.ToInt64(hala), Convert.ToInt64(EdenHost.Scalar("SELECT id_zallelor_slsprz FROM zallelor_slurz WHERE id = :id", "id", machine)));
            Assert.Equal(DBNull.Value, EdenHost.Scalar("SELECT id_zallelor_slsprz FROM zallelor_slurz WHERE id = :id", "id", other));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Dr02dxaSavesTheRefundAndRemarksTypedOnTheExecutionDocument()
        {
            EdenHost.Connect();
            var doc = EdenHost.Scalar("INSERT INTO wykon_dokum (kwota_refund, uwagi) VALUES (10, 'Stare') RETURNING id");
            var other = EdenHost.Scalar("INSERT INTO wykon_dokum (kwota_refund, uwagi) VALUES (20, 'Inny') RETURNING id");
            var panel = P1PanelTests.OpenPanel("edendr02xb1", "DR02DXA", "id, kwota_refund, uwagi", "wykon_dokum", "id", "id", "kwota_refund", "uwagi");
            EdenPanels.SelectRow(panel, "id", doc);
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; });
            panel.ControlPanelController.SetCellValue("kwota_refund", 125.40m);
            panel.ControlPanelController.SetCellValue("uwagi", "Zwrot częściowy");

            // The row's save (A09) writes the typed refund and remarks to the document.
            EdenPanels.RunAlgor(panel, "DR02DXA", 9);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("125.40 Zwrot częściowy", EdenHost.Scalar("SELECT kwota_refund || ' ' || uwagi FROM wykon_dokum WHERE id = :id", "id", doc));
            Assert.Equal("20.00 Inny", EdenHost.Scalar("SELECT kwota_refund || ' ' || uwagi FROM wykon_dokum WHERE id = :id", "id", other));
            panel.ControlPanelController.CancelEdit();
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Dr02dOutsideBranchZHidesTheTaxIdColumnsAndKeepsTheContractorOnes()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO wykon_dokum (uwagi) VALUES ('Dokument')");
            var panel = P1PanelTests.OpenPanel("edendr02b1", "DR02D", "id, nip, nip_dok, sd_kb, zlepr, id_kontr_perso_kb", "wykon_dokum", "id",
                "id", "nip", "nip_dok", "sd_kb", "zlepr", "id_kontr_perso_kb");
            // The branch is that of the first licence row (the demonstration company's, no branch).
            Assert.Equal(DBNull.Value, EdenHost.Scalar("SELECT coalesce(idoddz, NULL) FROM iksys.nf_cnf LIMIT 1"));
            EdenHost.Dialogs.Clear();

            EdenPanels.RunAlgor(panel, "DR02D", 0);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var hidden = panel.Grid.Model.HideCols;
            Assert.Equal(new[] { "nip:True", "nip_dok:True", "sd_kb:True", "zlepr:False", "id_kontr_perso_kb:False" },
                new[] { "nip", "nip_dok", "sd_kb", "zlepr", "id_kontr_perso_kb" }.Select(c => c + ":" + hidden[c]));
            panel.MyForm.Dispose();
        }
    }
}
