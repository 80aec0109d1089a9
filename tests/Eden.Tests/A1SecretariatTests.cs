/*
 * Tests the ownership and rights rules of the secretariat tabs. It logs in as a user tied to a
 * named person and inserts registers, diaries, letters and rights rows directly. Tabs are opened
 * through the MMA1 module form with that person written into the form's view. The static person
 * field set by LogIn is read by Open, so LogIn runs first in each test. The Eden collection keeps
 * these tests from running in parallel, which lets that field be shared. BeginEdit and the clicks
 * record the host's dialogs, and each assertion reads the messages or stored flags that follow.
 */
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
            // The password is built from the person, the same string LogIn below is given.
            EdenHost.AddUser(login, "Ola " + osoba, "Sek#2026" + osoba);
            // This update ties the login to osoba and clears the service flag, so the secretariat
            // rules apply to the session.
            EdenHost.Execute("UPDATE iksys.users SET osoba = :osoba, is_service = false WHERE user_name = :login", "osoba", osoba, "login", login);
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Spółdzielnia Testowa', 'DEM', 3)");
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn(login, "Sek#2026" + osoba), string.Join(" | ", EdenHost.Dialogs));
            // Stored for Open, which writes it into the module form's view.
            person = osoba;
        }

        /// <summary>The person of the user logged in last (the session's ":osoba").</summary>
        private static string person;

        /// <summary>The tab of MMA1's menu item, on the module form as the modules form's entry opens it, the session's person as the login reads it.</summary>
        private static MyControlPanel Open(string menuItem, string panelName)
        {
            // Definitions are reloaded before the module form opens from the click parameter
            // stored for MMMODA1.
            EdenPanels.ReloadDefinitions();
            var form = EdenPanels.OpenForm((string)EdenHost.Scalar("SELECT click_par FROM iksys.a7 WHERE object_name = 'MMMODA1'"));
            // The test host's session is its first login's; the person is the one this test logged in as.
            form.SaveView(":osoba", person);
            var panel = EdenPanels.OpenTab(form, menuItem, panelName);
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            return panel;
        }

        /// <summary>The panel's current row selected in its grid (what GridSelRow reads).</summary>
        private static void SelectInGrid(MyControlPanel panel)
        {
            panel.Grid.Selections.Clear();
            // PositionToRowIndex maps the controller's position to the grid's row index, and that
            // whole row is selected.
            panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
        }

        /// <summary>The panel's edit begun as the host begins it (its routine 6 may refuse); whether it is editing.</summary>
        private static bool BeginEdit(MyControlPanel panel)
        {
            // Cleared first so a refusal message found afterwards comes from this edit.
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return true; }, "OK");
            var editing = panel.ControlPanelController.IsEdit;
            // A begun edit is cancelled at once, leaving the row unchanged and the panel ready for
            // the next selection.
            if (editing) panel.ControlPanelController.CancelEdit();
            return editing;
        }

        [Fact]
        public void Sea02AndSea03LetOnlyTheOwnerEditARegisterOrDiary()
        {
            LogIn("edensea02", "NOWAK");
            // Only this register's owner matches the logged-in person; the other register and the
            // diary belong to someone else.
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
        /// <summary>A register added on Definicje rejestrów korespondencji with only its number and name typed: stored, its archive flag its column's default (not archived).</summary>
        [Fact]
        public void Sea02StoresARegisterAddedWithOnlyItsNumberAndName()
        {
            LogIn("edensea02add", "WRONA");
            var registers = Open("MMA1SEA02", "SEA02");
            // The helper adds a row through the panel with only the given columns typed; the
            // archive flag is left untouched.
            F1LedgerDictionariesRegistersTests.Add(registers, "numer", "SEA/7", "nazwa", "Przychodzące");
            registers.MyForm.Dispose();

            // false is what the column's default gives when nothing is typed for it.
            Assert.Equal("Przychodzące false", EdenHost.Scalar("SELECT nazwa || ' ' || archiwum FROM se_korespondencja WHERE numer = 'SEA/7'"));
        }

        /// <summary>The register's letters SEK01P, opened by the registers tab's item as its specification.</summary>
        private static MyControlPanel OpenLetters(object register)
        {
            // The letters panel is a specification child of SEK01, opened by its BSEK01P button
            // with the register selected.
            var master = Open("MMA1KORESPONDENCJA", "SEK01");
            EdenPanels.SelectRow(master, "id", register);
            EdenPanels.Click(master, "BSEK01P");
            return master.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "SEK01P");
        }

        [Fact]
        public void Sek01pLetsALetterBeEditedOnlyByTheRegistersRightsThePersonsOwnBeforeEveryones()
        {
            LogIn("edensekupr", "LIPA");
            var register = EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa) VALUES ('UPR/1', 'Uprawnienia') RETURNING id");
            var letter = EdenHost.Scalar("INSERT INTO se_korespondencja_poz (id_se_korespondencja, lporz, rodzaj, znak) VALUES (:reg, 1, 'P', 'U/1') RETURNING id", "reg", register);
            var letters = OpenLetters(register);
            EdenPanels.SelectRow(letters, "id", letter);

            // With no rights rows for the register, editing is refused outright.
            Assert.False(BeginEdit(letters));
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Nie posiadasz uprawnień"));
            // A '.' row with operation P then blocks editing, as the next message shows.
            EdenHost.Execute("INSERT INTO se_uprawnienia (id_se_korespondencja, osoba, operacja) VALUES (:reg, '.', 'P')", "reg", register);
            Assert.False(BeginEdit(letters));
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Edycja zablokowana w uprawnieniach"));
            // The person's own row with E is then weighed before the '.' row, and editing is
            // allowed.
            EdenHost.Execute("INSERT INTO se_uprawnienia (id_se_korespondencja, osoba, operacja) VALUES (:reg, 'LIPA', 'E')", "reg", register);
            Assert.True(BeginEdit(letters), string.Join(" | ", EdenHost.Dialogs));
            letters.MyForm.Dispose();
        }

        [Fact]
        public void Sed01TellsTheNewItemsOfTheDiaryAndBsed01aArchivesTheChosenOneUnlessBlocked()
        {
            LogIn("edensed01", "MAJ");
            var diary = EdenHost.Scalar("INSERT INTO se_dziennik (numer, nazwa) VALUES ('0SED01', 'Podawczy') RETURNING id");
            // Three items are seeded. The new-messages notice counts all three, while the tab
            // lists only the two of kind P.
            var first = EdenHost.Scalar("INSERT INTO se_dziennik_poz (id_se_dziennik, rodzaj, temat, icolor) VALUES (:d, 'P', 'Pierwsza', 12) RETURNING id", "d", diary);
            EdenHost.Execute("INSERT INTO se_dziennik_poz (id_se_dziennik, rodzaj, temat, icolor) VALUES (:d, 'P', 'Druga', 12), (:d, 'Z', 'Wysłana', 12)", "d", diary);

            var items = Open("MMA1SED01", "SED01");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Masz 3 nowe wiadomości"));
            Assert.Equal(2, items.ControlPanelController.Count);
            EdenPanels.SelectRow(items, "id", first);
            // BSED01A acts on the grid's selected row, so both the position and the grid selection
            // are set.
            SelectInGrid(items);
            // A '.' row with P on the diary blocks the archiving, so the item stays unarchived.
            EdenHost.Execute("INSERT INTO se_uprawnienia (id_se_dziennik, osoba, operacja) VALUES (:d, '.', 'P')", "d", diary);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(items, "BSED01A", "OK");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Edycja zablokowana w uprawnieniach"));
            Assert.Equal(false, EdenHost.Scalar("SELECT archiwum FROM se_dziennik_poz WHERE id = :id", "id", first));

            EdenHost.Execute("DELETE FROM se_uprawnienia WHERE id_se_dziennik = :d", "d", diary);
            EdenPanels.Click(items, "BSED01A");
            Assert.Equal(true, EdenHost.Scalar("SELECT archiwum FROM se_dziennik_poz WHERE id = :id", "id", first));
            // Only the selected item is archived; the other two keep the flag false.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM se_dziennik_poz WHERE id_se_dziennik = :d AND archiwum", "d", diary)));
            items.MyForm.Dispose();
        }

        [Fact]
        public void Bsek02aRestoresTheChosenArchivedRegisterUnlessItsRightsBlockIt()
        {
            LogIn("edensek02", "ZIMA");
            var register = EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa, archiwum) VALUES ('ARCH/1', 'Stary', true) RETURNING id");
            // The person's own P row blocks the restore. Once it is deleted, the register's
            // archive flag is cleared.
            EdenHost.Execute("INSERT INTO se_uprawnienia (id_se_korespondencja, osoba, operacja) VALUES (:reg, 'ZIMA', 'P')", "reg", register);
            var archive = Open("MMA1SEK02", "SEK02");
            EdenPanels.SelectRow(archive, "id", register);
            SelectInGrid(archive);

            EdenHost.Dialogs.Clear();
            EdenPanels.Click(archive, "BSEK02A", "OK");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Edycja zablokowana w uprawnieniach"));
            Assert.Equal(true, EdenHost.Scalar("SELECT archiwum FROM se_korespondencja WHERE id = :id", "id", register));

            EdenHost.Execute("DELETE FROM se_uprawnienia WHERE id_se_korespondencja = :reg", "reg", register);
            EdenPanels.Click(archive, "BSEK02A");
            Assert.Equal(false, EdenHost.Scalar("SELECT archiwum FROM se_korespondencja WHERE id = :id", "id", register));
            archive.MyForm.Dispose();
        }
            [Fact]
        public void SekpfzTakesOneInvoiceALetterRefusesEditingAPostedOneAndBsekpodlaczUnlinksIt()
        {
            LogIn("edensekpfz", "LATO");
            var register = EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa) VALUES ('FZ/1', 'Faktury') RETURNING id");
            // The invoice has bloka_dekr set, and editing it is refused below with the message
            // about posted invoices.
            var invoice = EdenHost.Scalar("INSERT INTO ks_faz (nr_dowodu, d_ksieg, bloka_dekr) VALUES ('FV/11/2026', '2026-05-31', true) RETURNING id");
            var letter = EdenHost.Scalar("INSERT INTO se_korespondencja_poz (id_se_korespondencja, lporz, rodzaj, znak, id_ks_faz) VALUES (:reg, 1, 'P', 'F/1', :faz) RETURNING id",
                "reg", register, "faz", invoice);
            var letters = OpenLetters(register);
            EdenPanels.SelectRow(letters, "id", letter);
            EdenPanels.Click(letters, "BSEK01PFAZ");
            var invoices = letters.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "SEKPFZ");
            EdenPanels.SelectRow(invoices, "id", invoice);

            EdenHost.Dialogs.Clear();
            // The letter already has an invoice, so adding a second is refused and no new row is
            // started.
            EdenPanels.WithAnswers(() => { invoices.ControlPanelController.AddNew(); return true; }, "OK");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Można dodać tylko jedną fakturę !"));
            Assert.False(invoices.ControlPanelController.IsNew);
            Assert.False(BeginEdit(invoices));
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Dekretowanych faktur nie można poprawiać !"));

            EdenHost.Dialogs.Clear();
            // The Yes answers the question checked below; the link column is then NULL, which
            // reads back as DBNull.Value.
            EdenPanels.Click(invoices, "BSEKPODLACZ", "Yes");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Czy odłączyć fakturę zakupową od korespondencji ?"));
            Assert.Equal(DBNull.Value, EdenHost.Scalar("SELECT id_ks_faz FROM se_korespondencja_poz WHERE id = :id", "id", letter));
            letters.MyForm.Dispose();
        }
            [Fact]
        public void Bsed01nwRefusesANoteWithNoAddresseeDiary()
        {
            LogIn("edensed01n", "WIOSNA");
            EdenHost.Scalar("INSERT INTO se_dziennik (numer, nazwa) VALUES ('00SED01N', 'Notatki') RETURNING id");
            var items = Open("MMA1SED01", "SED01");
            EdenPanels.Click(items, "BSED01N");
            // The note panel opens at the bottom of the items' form, so it is found there by name
            // rather than as a specification child.
            var note = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(items.MyForm, "SED01N");
            Assert.True(note != null, string.Join(" | ", EdenHost.Dialogs));
            Eden.Src.AlgorEngine.ControlPanelHelper.SetValue(note, "temat", "Narada");
            EdenHost.Dialogs.Clear();

            // With only the subject set and no addressee chosen, sending stops at the addressee
            // message before the send question is asked.
            EdenPanels.Click(note, "BSED01NW", "OK");

            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Brak  adresata"));
            Assert.DoesNotContain(EdenHost.Dialogs, d => d.Contains("Czy wysłać wiadomość ?"));
            items.MyForm.Dispose();
        }
    }
}
