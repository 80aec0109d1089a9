using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The host's contractor lookup KSKONTR, opened from the person cell (KontrPerso) of the imported statement lines
    /// BF01WYC: the contractors' kontr_perso rows listed, the picked one's kpid written into the line with K as its kind.</summary>
    [Collection("Eden")]
    public class F1ContractorPersonLookupTests
    {
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void KskontrFromTheStatementLinesPersonCellPutsThePickedContractorIntoTheLine()
        {
            F1AlgorTests.LogIn();
            var bank = F1AlgorTests.Id("INSERT INTO sl_bank (kods, opis) VALUES ('WYC218', 'Bank')");
            var statement = F1AlgorTests.Id("INSERT INTO ks_bank_temp (id_sl_bank, nr_rap, rok, mc) VALUES (:b, 218, 2047, 5)", "b", bank);
            var first = F1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot, nip) VALUES ('21801', 'Odbiorca 218', '5260002181')");
            var second = F1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot, nip) VALUES ('21802', 'Dostawca 218', '5260002182')");
            var firstPerson = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", first);
            var secondPerson = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", second);
            var employee = F1AlgorTests.Id("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Pracownik', 'Jan')");
            var employeePerson = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_perso) VALUES ('P', :p)", "p", employee);
            var line = F1AlgorTests.Id("INSERT INTO ks_bank_poz_temp (id_ks_bank_temp, pozrap, id_kontr_perso, kwota) VALUES (:w, 1, :p, 15)",
                "w", statement, "p", firstPerson);

            var statements = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKBF01", "BF01");
            EdenPanels.SelectRow(statements, "id", statement);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(statements, "F1BF01WYC");
            Application.DoEvents();
            var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(statements.MyForm.TabControl.SelectedTab, "BF01WYC");
            Assert.True(lines != null && EdenHost.Dialogs.Count == 0, Dialogs());

            EdenPanels.SelectRow(lines, "id", line);
            lines.ControlPanelController.BeginEdit();
            Assert.True(lines.ControlPanelController.IsEdit, Dialogs());
            var column = lines.Grid.GridBoundColumns.Cast<Syncfusion.Windows.Forms.Grid.GridBoundColumn>().ToList().FindIndex(c => c.MappingName == "id_kontr_perso") + 1;
            lines.Grid.CurrentCell.MoveTo(lines.Grid.Binder.PositionToRowIndex(lines.ControlPanelController.Position), column);
            EdenPanels.WithAnswers(() => { lines.Grid.CurrentCell.ShowDropDown(); return true; });
            var lookup = (MyControlPanel)DalvofenBuilder.FindBottomControl(statements.MyForm.TabControl.SelectedTab, "KSKONTR");
            Assert.True(lookup != null, Dialogs());

            // Only the contractors are listed, each by its kontr_perso row.
            var listed = Enumerable.Range(0, lookup.ControlPanelController.Count)
                .Select(i => { lookup.ControlPanelController.Position = i; return Convert.ToInt64(lookup.ControlPanelController.GetCellValue("kpid")); }).ToList();
            Assert.Contains(firstPerson, listed);
            Assert.Contains(secondPerson, listed);
            Assert.DoesNotContain(employeePerson, listed);

            EdenPanels.SelectRow(lookup, "kpid", secondPerson);
            var insert = lookup.ToolStrips[0].Items.OfType<ToolStripItem>().First(i => i.Text == "F3 Wstaw");
            EdenPanels.WithAnswers(() => { insert.PerformClick(); return true; });
            Assert.Equal(secondPerson, Convert.ToInt64(lines.ControlPanelController.GetCellValue("id_kontr_perso")));
            Assert.Equal("K", Convert.ToString(lines.ControlPanelController.GetCellValue("zlepr")));
            // Saved as the grid saves it when the user leaves the row (the window active, the grid focused).
            PanelAddTests.SetActiveWindow(lines.MyForm.Handle);
            lines.Grid.Focus();
            EdenPanels.WithAnswers(() => { lines.ControlPanelController.Save(lines); return true; }, "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            Assert.False(lines.ControlPanelController.IsEdit, Dialogs());
            Assert.Equal(secondPerson + " K", EdenHost.Scalar("SELECT id_kontr_perso || ' ' || zlepr FROM ks_bank_poz_temp WHERE id = :l", "l", line));
            statements.MyForm.Dispose();
        }
    }
}
