/*
 * Drives the module form MMA1's upkeep and manual items and the users' tab through the running
 * Eden host, then checks the dialogs they show and the database state they leave. RunMenu opens
 * the form afresh for each click, clears the recorded dialogs, clicks with a queue of answers and
 * returns the dialogs joined by " | ". That way each assertion sees only that click's messages.
 * The tests arrange their own tables, rows or logins first.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 003's database upkeep (PORZS, PORZT) and modules' manuals (BMMODDOKUM) from the module form MMA1's menu, and the users' tab's own rule (AE03).</summary>
    [Collection("Eden")]
    public class A1UpkeepTests
    {
        /// <summary>Clicks the module form MMA1's menu item, answering its dialogs in turn; the dialogs shown.</summary>
        private static string RunMenu(string item, params string[] answers)
        {
            EdenPanels.ReloadDefinitions();
            // The form to open is the click_par of the iksys.a7 row whose object_name is MMMODA1.
            var form = EdenPanels.OpenForm((string)EdenHost.Scalar("SELECT click_par FROM iksys.a7 WHERE object_name = 'MMMODA1'"));
            // Cleared after the form opens, so the returned text holds only the dialogs of this
            // click.
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(form, item, answers);
            form.Dispose();
            return string.Join(" | ", EdenHost.Dialogs);
        }

        [Fact]
        public void PorztListsTheTablesWithTriggersOffAndTurnsThemOnWhenAnsweredYes()
        {
            EdenHost.LogInNewUser("edenporzt", "Piotr Porządek", "Por#2026T", "Firma Porządku", null, "DEM", 1);
            // The IF NOT EXISTS and IF EXISTS clauses and CREATE OR REPLACE let this setup run
            // again where it already ran. The trigger always ends disabled, ready for PORZT to
            // report it.
            EdenHost.Execute("CREATE TABLE IF NOT EXISTS porzt_test (id bigserial PRIMARY KEY, n integer); " +
                "CREATE OR REPLACE FUNCTION porzt_test_t() RETURNS trigger LANGUAGE plpgsql AS 'BEGIN RETURN NEW; END'; " +
                "DROP TRIGGER IF EXISTS porzt_test_t ON porzt_test; CREATE TRIGGER porzt_test_t BEFORE INSERT ON porzt_test FOR EACH ROW EXECUTE FUNCTION porzt_test_t(); " +
                "ALTER TABLE porzt_test DISABLE TRIGGER porzt_test_t");

            // Answering No lists the table but leaves the trigger disabled, so pg_trigger still
            // reads 'D'.
            var dialogs = RunMenu("MMA1PORZT", "No");
            Assert.True(dialogs.Contains("Na następujących tabelach są wyłączone triggery") && dialogs.Contains("porzt_test"), dialogs);
            Assert.Equal("D", EdenHost.Scalar("SELECT tgenabled::text FROM pg_trigger WHERE tgname = 'porzt_test_t'"));

            // Yes turns the triggers on and OK closes the confirmation; PostgreSQL's tgenabled 'O'
            // is the enabled state.
            dialogs = RunMenu("MMA1PORZT", "Yes", "OK");
            Assert.Contains("Triggery zostały włączone", dialogs);
            Assert.Equal("O", EdenHost.Scalar("SELECT tgenabled::text FROM pg_trigger WHERE tgname = 'porzt_test_t'"));
            // With no disabled trigger left, a third run shows only the all-enabled message,
            // closed with OK.
            Assert.Contains("Wszytkie triggery są włączone", RunMenu("MMA1PORZT", "OK"));
        }

        [Fact]
        public void PorzsSetsEachSequenceToItsColumnsHighestValue()
        {
            EdenHost.LogInNewUser("edenporzs", "Piotr Sekwencja", "Por#2026S", "Firma Porządku", null, "DEM", 1);
            EdenHost.Execute("INSERT INTO renumeracja (id, pole_old, pole_new) VALUES (9000, 'S1', 'S2')");

            var dialogs = RunMenu("MMA1PORZS", "Yes", "OK");

            Assert.Contains("SET SEQUENCE bazy zakończono.", dialogs);
            // An id of 9000 set by hand leaves the sequence behind; after PORZS it stands at 9000,
            // so the next id drawn is 9001.
            Assert.Equal(9001L, Convert.ToInt64(EdenHost.Scalar("INSERT INTO renumeracja (pole_old) VALUES ('S3') RETURNING id")));
        }

        [Fact]
        public void Ae03HidesTheNewUserButtonFromAUserWhoMayNotAddUsers()
        {
            EdenHost.LogInNewUser("edenae03", "Adam Bez Prawa", "Ae0#2026Bez", "Firma Użytkowników", null, "DEM", 1);
            var users = EdenPanels.OpenModuleTab("MMMODA1", "MMA1UZYTKOWNICY", "AE03");
            // For a user without the right to add users, the new-user button BAE03N2X is not
            // Available.
            Assert.False(((System.Windows.Forms.ToolStripItem)EdenPanels.FindItem(users, "BAE03N2X")).Available);
            users.MyForm.Dispose();

            // The shipped administrator may add users.
            Assert.True(EdenHost.LogIn("postgres", "postgres"), string.Join(" | ", EdenHost.Dialogs));
            users = EdenPanels.OpenModuleTab("MMMODA1", "MMA1UZYTKOWNICY", "AE03");
            Assert.True(((System.Windows.Forms.ToolStripItem)EdenPanels.FindItem(users, "BAE03N2X")).Available);
            users.MyForm.Dispose();
        }
            [Fact]
        public void BmmoddokumNamesTheManualItLooksForWhenTheInstallationHasNone()
        {
            EdenHost.LogInNewUser("edendokum", "Dorota Dokument", "Dok#2026A1", "Firma Dokumentów", null, "DEM", 1);
            // The manual for item MMA1DOKUM13 is looked for in the installation's dokumentacja
            // folder, and the dialog must name that full path.
            var manual = EdenHost.LoadConfig().EdPrimoPath + "dokumentacja\\13.SEKRETARIAT.pdf";

            var dialogs = RunMenu("MMA1DOKUM13", "OK");

            Assert.Contains("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.", dialogs);
            Assert.Contains(manual, dialogs);
        }
    }
}
