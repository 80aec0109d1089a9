using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 003's letters SEK01P and diary entries SED01 added and deleted from their tabs' TBSTD items, as their own rules allow.</summary>
    [Collection("Eden")]
    public class A1LettersDiaryEntriesCommandsTests
    {
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>A secretariat user (no service account) of the person given, logged in; the tab of MMA1's menu item, the session's person that one.</summary>
        private static MyControlPanel Open(string login, string osoba, string menuItem, string panelName)
        {
            EdenHost.Connect();
            EdenHost.AddUser(login, "Ola " + osoba, "Sek#2026" + osoba);
            EdenHost.Execute("UPDATE iksys.users SET osoba = :osoba, is_service = false WHERE user_name = :login", "osoba", osoba, "login", login);
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Spółdzielnia Testowa', 'DEM', 3)");
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, "Sek#2026" + osoba), Dialogs);
            EdenPanels.ReloadDefinitions();
            var form = EdenPanels.OpenForm((string)EdenHost.Scalar("SELECT click_par FROM iksys.a7 WHERE object_name = 'MMMODA1'"));
            form.SaveView(":osoba", osoba);
            var panel = EdenPanels.OpenTab(form, menuItem, panelName);
            Assert.True(panel != null, Dialogs);
            return panel;
        }

        /// <summary>The register's letters SEK01P, opened by the registers tab's item as its specification.</summary>
        private static MyControlPanel Letters(MyControlPanel registers, object register)
        {
            EdenPanels.SelectRow(registers, "id", register);
            EdenPanels.Click(registers, "BSEK01P");
            return registers.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "SEK01P");
        }

        /// <summary>The panel's TBSTDADD, the values typed, TBSTDSAVE (the form the active window); whether the new row was saved.</summary>
        private static bool Add(MyControlPanel panel, params object[] values)
        {
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBSTDADD", "OK");
            if (!panel.ControlPanelController.IsEdit) return false;
            for (var i = 0; i < values.Length; i += 2)
                panel.ControlPanelController.SetCellValue((string)values[i], values[i + 1]);
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDSAVE", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            return !panel.ControlPanelController.IsEdit;
        }

        /// <summary>The register's print (BSEK01PRAP on SEK01P's strip), a letter of no kind current, lists the register's letters
        /// under the outgoing title.</summary>
        [Fact]
        public void TheRegistersPrintWithALetterOfNoKindCurrentListsItsLettersAsOutgoing()
        {
            var registers = Open("edensekrap", "RAP", "MMA1KORESPONDENCJA", "SEK01");
            var register = EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa) VALUES ('RAP/1', 'Różna') RETURNING id");
            EdenHost.Execute("INSERT INTO se_uprawnienia (id_se_korespondencja, osoba, operacja) VALUES (:reg, '.', 'E')", "reg", register);
            EdenHost.Execute("INSERT INTO se_korespondencja_poz (id_se_korespondencja, lporz, znak, adresat) VALUES (:reg, 1, 'RAP/1/1', 'Jan Bezrodzajowy')", "reg", register);
            try
            {
                registers.ControlPanelController.ReloadData(true);
                var letters = Letters(registers, register);
                EdenHost.Dialogs.Clear();
                var lines = S1ReportTests.AllLines(EdenPanels.RunReportItem(letters, "BSEK01PRAP", false));
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
                Assert.Contains(lines, l => l.StartsWith("BSEK01PRAP;STR;Rejestr korespondencji wychodzącej;"));
                Assert.Contains(lines, l => l.StartsWith("BSEK01PRAP;p03;1;") && l.Contains(";RAP/1/1;") && l.Contains(";Jan Bezrodzajowy;"));
            }
            finally
            {
                registers.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM se_korespondencja_poz WHERE id_se_korespondencja = :r; DELETE FROM se_uprawnienia WHERE id_se_korespondencja = :r; " +
                    "DELETE FROM se_korespondencja WHERE id = :r", "r", register);
            }
        }

        [Fact]
        public void Sek01pAddsALetterToTheChosenRegisterAndRefusesOneWhereTheUserHasNoRight()
        {
            var registers = Open("edensekadd", "BUK", "MMA1KORESPONDENCJA", "SEK01");
            var open = EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa) VALUES ('ADD/1', 'Przychodząca') RETURNING id");
            var closed = EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa) VALUES ('ADD/2', 'Zarząd') RETURNING id");
            EdenHost.Execute("INSERT INTO se_uprawnienia (id_se_korespondencja, osoba, operacja) VALUES (:reg, '.', 'E')", "reg", open);
            try
            {
                registers.ControlPanelController.ReloadData(true);
                var letters = Letters(registers, open);
                Assert.True(Add(letters, "lporz", 1, "rodzaj", "P", "znak", "ZN/77", "data_wplywu", new DateTime(2026, 12, 14)), Dialogs);
                Assert.Equal("1 P ZN/77 2026-12-14", EdenHost.Scalar("SELECT lporz || ' ' || rodzaj || ' ' || znak || ' ' || data_wplywu FROM se_korespondencja_poz WHERE id_se_korespondencja = :reg", "reg", open));

                // In a register the user has no right in, adding is refused (A04).
                letters = Letters(registers, closed);
                Assert.False(Add(letters));
                Assert.Contains("Nie posiadasz uprawnień", Dialogs);
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM se_korespondencja_poz WHERE id_se_korespondencja = :reg", "reg", closed)));
            }
            finally
            {
                registers.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM se_korespondencja_poz WHERE id_se_korespondencja IN (:a, :b); DELETE FROM se_uprawnienia WHERE id_se_korespondencja IN (:a, :b); " +
                    "DELETE FROM se_korespondencja WHERE id IN (:a, :b)", "a", open, "b", closed);
            }
        }

        [Fact]
        public void Sek01pDeletesALetterUnlessTheRegistersRightBlocksIt()
        {
            var registers = Open("edensekdel", "JODLA", "MMA1KORESPONDENCJA", "SEK01");
            var register = EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa) VALUES ('DEL/1', 'Kasowanie') RETURNING id");
            var right = EdenHost.Scalar("INSERT INTO se_uprawnienia (id_se_korespondencja, osoba, operacja) VALUES (:reg, 'JODLA', 'P') RETURNING id", "reg", register);
            var letter = EdenHost.Scalar("INSERT INTO se_korespondencja_poz (id_se_korespondencja, lporz, rodzaj, znak) VALUES (:reg, 1, 'P', 'D/1') RETURNING id", "reg", register);
            try
            {
                registers.ControlPanelController.ReloadData(true);
                var letters = Letters(registers, register);
                EdenPanels.SelectRow(letters, "id", letter);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(letters, "TBSTDDELETE", "OK");
                Assert.Contains("Edycja zablokowana w uprawnieniach", Dialogs);
                Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM se_korespondencja_poz WHERE id = :id", "id", letter)));

                EdenHost.Execute("UPDATE se_uprawnienia SET operacja = 'E' WHERE id = :id", "id", right);
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(letters, "TBSTDDELETE", "Yes");
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM se_korespondencja_poz WHERE id = :id", "id", letter)));
            }
            finally
            {
                registers.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM se_korespondencja_poz WHERE id_se_korespondencja = :reg; DELETE FROM se_uprawnienia WHERE id_se_korespondencja = :reg; " +
                    "DELETE FROM se_korespondencja WHERE id = :reg", "reg", register);
            }
        }

        [Fact]
        public void Sed01AddsAnEntryToTheChosenDiaryUnlessItsRightBlocksEditing()
        {
            EdenHost.Connect();
            var diary = EdenHost.Scalar("INSERT INTO se_dziennik (numer, nazwa) VALUES ('000DADD', 'Podawczy') RETURNING id");
            var right = EdenHost.Scalar("INSERT INTO se_uprawnienia (id_se_dziennik, osoba, operacja) VALUES (:d, '.', 'P') RETURNING id", "d", diary);
            var items = Open("edensedadd", "KLON", "MMA1SED01", "SED01");
            try
            {
                Assert.False(Add(items), Dialogs);
                Assert.Contains("Edycja zablokowana w uprawnieniach", Dialogs);

                EdenHost.Execute("UPDATE se_uprawnienia SET operacja = 'E' WHERE id = :id", "id", right);
                Assert.True(Add(items, "temat", "Zebranie", "tresc", "O 10:00"), Dialogs);
                Assert.Equal("P Zebranie " + DateTime.Today.ToString("yyyy-MM-dd"),
                    EdenHost.Scalar("SELECT rodzaj || ' ' || temat || ' ' || data FROM se_dziennik_poz WHERE id_se_dziennik = :d", "d", diary));
            }
            finally
            {
                items.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM se_dziennik_poz WHERE id_se_dziennik = :d; DELETE FROM se_uprawnienia WHERE id_se_dziennik = :d; DELETE FROM se_dziennik WHERE id = :d", "d", diary);
            }
        }
    }
}
