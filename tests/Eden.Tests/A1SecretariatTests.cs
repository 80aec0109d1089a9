using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 003's secretariat rules and buttons: the registers' and diaries' owners and rights, the diaries' items, the archived registers, started from the module form MMA1's shipped tabs and items.</summary>
    [Collection("Eden")]
    public class A1SecretariatTests
    {
        /// <summary>A user of the secretariat (no service account) whose person is osoba, logged in.</summary>
        private static void LogIn(string login, string osoba)
        {
            EdenHost.Connect();
            EdenHost.AddUser(login, "Ola " + osoba, "Sek#2026" + osoba);
            EdenHost.Execute("UPDATE iksys.users SET osoba = :osoba, is_service = false WHERE user_name = :login", "osoba", osoba, "login", login);
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Spółdzielnia Testowa', 'DEM', 3)");
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, "Sek#2026" + osoba), string.Join(" | ", EdenHost.Dialogs));
        }

        private static MyControlPanel Open(string menuItem, string panelName)
        {
            var panel = EdenPanels.OpenModuleTab("MMMODA1", menuItem, panelName);
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            return panel;
        }

        /// <summary>The panel's edit begun as the host begins it (its routine 6 may refuse); whether it is editing.</summary>
        private static bool BeginEdit(MyControlPanel panel)
        {
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
            var editing = panel.ControlPanelController.IsEdit;
            if (editing) panel.ControlPanelController.CancelEdit();
            return editing;
        }

        [Fact]
        public void Sea02AndSea03LetOnlyTheOwnerEditARegisterOrDiary()
        {
            LogIn("edensea02", "NOWAK");
            var mine = EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa, osoba) VALUES ('SEA/1', 'Moje', 'NOWAK') RETURNING id");
            var theirs = EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa, osoba) VALUES ('SEA/2', 'Cudze', 'KOWAL') RETURNING id");
            var diary = EdenHost.Scalar("INSERT INTO se_dziennik (numer, nazwa, osoba) VALUES ('DZ/9', 'Cudzy', 'KOWAL') RETURNING id");

            var registers = Open("MMA1SEA02", "SEA02");
            EdenPanels.SelectRow(registers, "id", mine);
            Assert.True(BeginEdit(registers), string.Join(" | ", EdenHost.Dialogs));
            EdenPanels.SelectRow(registers, "id", theirs);
            Assert.False(BeginEdit(registers));
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Nie jesteś właścicielem tego rejestru"));
            registers.MyForm.Dispose();

            var diaries = Open("MMA1SEA03", "SEA03");
            EdenPanels.SelectRow(diaries, "id", diary);
            Assert.False(BeginEdit(diaries));
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Nie jesteś właścicielem tego dziennika"));
            diaries.MyForm.Dispose();
        }
    }
}
