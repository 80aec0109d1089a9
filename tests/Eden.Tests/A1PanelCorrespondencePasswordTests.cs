/*
 * Covers the correspondence register report, the letters' invoice-date algorithm and the password
 * change item, each started from its shipped item on MMA1. OpenLetters opens SEK01, selects a
 * register and opens its letters as the specification. Select waits up to ten seconds, pumping
 * messages, for the panel's rows to be read before selecting. The tests insert their users,
 * registers, letters and invoice, then check report lines, stored dates or the role's password in
 * pg_authid.
 */
using System;
using System.Linq;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 013's correspondence register report and part 003's register and password jobs, started by their shipped items on the module form MMA1.</summary>
    [Collection("Eden")]
    public class A1PanelCorrespondencePasswordTests
    {
        /// <summary>The shipped register panel SEK01 on the module form MMA1, the chosen register's letters SEK01P opened by its item as its specification.</summary>
        private static MyControlPanel OpenLetters(long register)
        {
            // The register panel comes from the module form's shipped tab.
            var master = EdenPanels.OpenModuleTab("MMMODA1", "MMA1KORESPONDENCJA", "SEK01");
            Assert.True(master != null, string.Join(" | ", EdenHost.Dialogs));
            Select(master, "id", register);
            // The letters open as the register's specification (its item's OpenSpec), SEK01 their master.
            EdenPanels.Click(master, "BSEK01P");
            // Exactly one SEK01P must be among the specification panels.
            return master.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "SEK01P");
        }

        /// <summary>EdenPanels.SelectRow once the panel's rows (and so its fields) are read.</summary>
        private static void Select(MyControlPanel panel, string field, object value)
        {
            // Each pass ends by pumping Windows messages, so the panel's rows keep loading while
            // the loop waits.
            for (var waited = DateTime.Now; DateTime.Now - waited < TimeSpan.FromSeconds(10); System.Windows.Forms.Application.DoEvents())
            {
                try
                {
                    // Find throws ArgumentException while the field is not yet known, and that
                    // case simply waits for the next pass.
                    if (panel.ControlPanelController.Find(field, value) >= 0) break;
                }
                catch (ArgumentException)
                {
                }
            }
            // Having no rows after the wait is reported with the panel's select and the recorded
            // messages; with rows but no match, SelectRow handles it.
            if (panel.ControlPanelController.Count == 0)
            {
                throw new InvalidOperationException("Panel " + panel.Name + " read no rows from " + panel.ControlPanelController.GetGridSelect() + ": " + string.Join(" | ", EdenHost.Dialogs));
            }
            EdenPanels.SelectRow(panel, field, value);
        }

        [Fact]
        public void Bsek01prapListsTheChosenRegistersLettersInOrderUnderTheIncomingTitle()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edensekrap", "Ola Sekretarz", "Sek#2026Rap");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES (:nazwa, :idfirm, :stanowiska)",
                "nazwa", "Spółdzielnia Testowa", "idfirm", "DEM", "stanowiska", 1);
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn("edensekrap", "Sek#2026Rap"), string.Join(" | ", EdenHost.Dialogs));
            var register = Convert.ToInt64(EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa) VALUES ('RP/1', 'Przychodząca') RETURNING id"));
            // A second register whose letter must not appear in the report of the first.
            var other = Convert.ToInt64(EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa) VALUES ('RW/1', 'Wychodząca') RETURNING id"));
            // One statement inserts a counterparty with its tax number and a person row, returning
            // the person id for letter 1.
            var party = EdenHost.Scalar("WITH k AS (INSERT INTO kontr (nip, skrot) VALUES ('5550000055', 'GAMMA') RETURNING id) " +
                "INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id");
            // Letter 2 is inserted before letter 1, so the report's order comes from lporz and not
            // from insertion.
            EdenHost.Execute(
                "INSERT INTO se_korespondencja_poz (id_se_korespondencja, lporz, rodzaj, data_wplywu, znak, adresat, temat, id_kontr_perso) VALUES " +
                "(:reg, 2, 'P', '2026-03-04', 'ZN/2', 'Urząd Gminy', 'Podatek', NULL), " +
                "(:reg, 1, 'P', '2026-03-02', 'ZN/1', 'Gamma sp. z o.o.', 'Oferta na rok', :party), " +
                "(:other, 1, 'W', '2026-03-03', 'ZN/9', 'Obcy', 'Inny rejestr', NULL)",
                "reg", register, "other", other, "party", party);

            var letters = OpenLetters(register);
            Select(letters, "lporz", 1);
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(letters, "BSEK01PRAP", false);

            // The page at index 1 of the printer's spooled output.
            var page = printer.myImage.Spooler[1];
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(page, line => line.Contains("Rejestr korespondencji przychodzącej"));
            // Only lines starting with BSEK01PRAP;p03; are compared: letter 1 with GAMMA's tax
            // number, then letter 2 with an empty tax field.
            Assert.Equal(new[]
            {
                "BSEK01PRAP;p03;1;2026-03-02;ZN/1;5550000055;Gamma sp. z o.o.;Oferta na rok;",
                "BSEK01PRAP;p03;2;2026-03-04;ZN/2;;Urząd Gminy;Podatek;",
            }, page.Where(line => line.StartsWith("BSEK01PRAP;p03;")));
            printer.MyForm.Dispose();
        }
    
        [Fact]
        public void Sek01pSetsTheLinkedInvoicesDateReceivedToTheLettersWhenAnsweredYes()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edensekfaz", "Iza Faktura", "Sek#2026Faz");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES (:nazwa, :idfirm, :stanowiska)",
                "nazwa", "Spółdzielnia Testowa", "idfirm", "DEM", "stanowiska", 1);
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn("edensekfaz", "Sek#2026Faz"), string.Join(" | ", EdenHost.Dialogs));
            var register = Convert.ToInt64(EdenHost.Scalar("INSERT INTO se_korespondencja (numer, nazwa) VALUES ('RF/1', 'Faktury') RETURNING id"));
            // The invoice's received date deliberately differs from the letter's, so the algorithm
            // has a mismatch to report.
            var invoice = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_faz (d_wplywu) VALUES ('2026-04-09') RETURNING id"));
            EdenHost.Execute("INSERT INTO se_korespondencja_poz (id_se_korespondencja, lporz, rodzaj, data_wplywu, znak, id_ks_faz) VALUES " +
                "(:reg, 1, 'P', '2026-04-07', 'FV/7', :faz)", "reg", register, "faz", invoice);

            var letters = OpenLetters(register);
            Select(letters, "lporz", 1);
            EdenHost.Dialogs.Clear();
            // Algorithm 10 of SEK01P on the selected letter, whose question is answered Yes.
            EdenPanels.RunAlgor(letters, "SEK01P", 10, "Yes");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Data wpływu faktury różna od daty wpływu korespondencji"), dialogs);
            // After Yes, the invoice's received date must equal the letter's.
            Assert.Equal(new DateTime(2026, 4, 7), EdenHost.Scalar("SELECT d_wplywu FROM ks_faz WHERE id = :id", "id", invoice));
            letters.MyForm.Dispose();
        }

        [Fact]
        public void HasloSetsTheChosenUsersNewPasswordAnsweredSoTheyLogInWithIt()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edenhasjan", "Jan Nowy", "Has#2026Stare");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES (:nazwa, :idfirm, :stanowiska)",
                "nazwa", "Spółdzielnia Testowa", "idfirm", "DEM", "stanowiska", 3);
            // The role's stored password before the change, compared afterwards.
            var oldPassword = EdenHost.Scalar("SELECT rolpassword FROM pg_authid WHERE rolname = 'edenhasjan'");
            EdenHost.Dialogs.Clear();
            // The shipped administrator (the service login ./start.sh leaves), who may manage users.
            Assert.True(EdenHost.LogIn("postgres", "postgres"), string.Join(" | ", EdenHost.Dialogs));
            var panel = EdenPanels.OpenModuleTab("MMMODA1", "MMA1UZYTKOWNICY", "AE03");
            EdenPanels.SelectRow(panel, "id", EdenHost.Scalar("SELECT id FROM iksys.users WHERE user_name = 'edenhasjan'"));
            EdenHost.Dialogs.Clear();

            // "Yes" confirms the change, and the next answer is the new password typed.
            EdenPanels.Click(panel, "BAE03HASLO", "Yes", "Nowe#2026Haslo");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy zmienić hasło użytkownikowi Jan Nowy"), dialogs);
            // The new password must appear among the messages shown.
            Assert.True(dialogs.Contains("Nowe#2026Haslo"), dialogs);
            panel.MyForm.Dispose();
            // The role's password is the new one (ALTER ROLE ... PASSWORD), which the program's login then accepts.
            EdenHost.Connect();
            var newPassword = EdenHost.Scalar("SELECT rolpassword FROM pg_authid WHERE rolname = 'edenhasjan'");
            // A role without a password would give no string here.
            Assert.NotNull(newPassword as string);
            Assert.NotEqual(oldPassword, newPassword);
            EdenHost.Dialogs.Clear();
            // The final proof is that the program's login accepts the new password.
            Assert.True(EdenHost.LogIn("edenhasjan", "Nowe#2026Haslo"), string.Join(" | ", EdenHost.Dialogs));
        }
}
}
