/*
 * Runs jobs of the users tab AE03 on MMA1 as the shipped administrator and checks their effect on
 * PostgreSQL roles. BAE03BLOKADA locks the selected user's role from the server's current date,
 * stores the answered reason, and leaves another user's role unchanged. AddNewUser is fed a
 * mixed-case login through its modal dialog by a timer and must create one lower-case user and
 * role that can log in.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 003's panel-bound jobs, run on a panel of an opened form (EdenPanels).</summary>
    [Collection("Eden")]
    public class A1PanelTests
    {
        [Fact]
        public void BlokadaKontaLocksTheChosenRowsLoginFromTheServersDateWithTheReasonAnswered()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edenblkjan", "Jan Zamek", "Blk#2026Jan");
            EdenHost.AddUser("edenblkewa", "Ewa Obok", "Blk#2026Ewa");
            // Roles outlive the database's reload: both start unlocked, as BLOKADAKONTA unlocks.
            EdenHost.Execute("ALTER ROLE edenblkjan VALID UNTIL 'infinity'; ALTER ROLE edenblkewa VALID UNTIL 'infinity'");
            // The shipped administrator (the service login ./start.sh leaves), who may manage users.
            EdenHost.Dialogs.Clear();
            // User management is done under the shipped administrator's login.
            Assert.True(EdenHost.LogIn("postgres", "postgres"), string.Join(" | ", EdenHost.Dialogs));
            var panel = EdenPanels.OpenModuleTab("MMMODA1", "MMA1UZYTKOWNICY", "AE03");
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            // Only Jan's row is selected; Ewa's role is the control that must stay unlocked.
            EdenPanels.SelectRow(panel, "id", EdenHost.Scalar("SELECT id FROM iksys.users WHERE user_name = 'edenblkjan'"));
            EdenHost.Dialogs.Clear();

            // "Yes" confirms the lock, and the second answer carries the reason checked in
            // haslo_blokada_powod.
            EdenPanels.Click(panel, "BAE03BLOKADA", "Yes", "|@|Urlop bezpłatny");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy chcesz zablokować konto użytkownikowi Jan Zamek"), dialogs);
            Assert.True(dialogs.Contains("Konto użytkownika Jan Zamek zostało zablokowane z dniem"), dialogs);
            // The lock counts as applied when the role's VALID UNTIL falls on the server's
            // current_date.
            Assert.Equal(true, EdenHost.Scalar("SELECT rolvaliduntil::date = current_date FROM pg_roles WHERE rolname = 'edenblkjan'"));
            Assert.Equal("Urlop bezpłatny", EdenHost.Scalar("SELECT haslo_blokada_powod FROM iksys.users WHERE user_name = 'edenblkjan'"));
            // The other user's role must keep infinity.
            Assert.Equal("infinity", EdenHost.Scalar("SELECT rolvaliduntil::text FROM pg_roles WHERE rolname = 'edenblkewa'"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void AddNewUserMakesTheTypedLoginOneLowerCaseNameForItsRoleAndItsUserSoItLogsIn()
        {
            EdenHost.Connect();
            // Removes any leftover user row and role with this name, so the count checks below see
            // only what the job made.
            EdenHost.Execute("DELETE FROM iksys.users WHERE user_name = 'edennowaola'; DROP ROLE IF EXISTS edennowaola");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Firma Nowych', 'DEM', 5)");
            // The shipped administrator (the service login ./start.sh leaves) adds the user.
            Assert.True(EdenHost.LogIn("postgres", "postgres"), string.Join(" | ", EdenHost.Dialogs));
            var panel = EdenPanels.OpenModuleTab("MMMODA1", "MMA1UZYTKOWNICY", "AE03");
            var item = EdenPanels.FindItem(panel, "BAE03ADDUSER");

            // The dialog of the users panel's item filled as typed ("EdenNowaOla") and confirmed.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // AddNewUser's dialog is modal and blocks the call, so a timer on the UI thread
                // fills it: every 100 ms, each visible modal form gets its text boxes filled and
                // its OK clicked.
                timer.Tick += (sender, e) =>
                {
                    foreach (var dialog in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        var boxes = dialog.Controls.OfType<System.Windows.Forms.TextBox>().ToList();
                        // The first four text boxes, in their Controls order, get login, name and
                        // the password twice; ToList forces the assignments to run.
                        new[] { "EdenNowaOla", "Ola Nowa", "Nowa#2026x", "Nowa#2026x" }.Select((text, i) => boxes[i].Text = text).ToList();
                        dialog.Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text == "OK").PerformClick();
                    }
                };
                timer.Start();
                // The job is called directly with the item's own click parameter.
                Eden.Src.Gui.EdenControlsEventMethods.AddNewUser(item, ((Eden.Src.Gui.IEdenClickable)item).ClickPar);
            }
            panel.MyForm.Dispose();

            // string_agg over a case-insensitive match gives exactly edennowaola only if there is
            // one row and it is stored lower case; two rows would show a comma.
            Assert.Equal("edennowaola", EdenHost.Scalar("SELECT string_agg(user_name, ',') FROM iksys.users WHERE lower(user_name) = 'edennowaola'"));
            // count(*) returns bigint, hence the long 1L.
            Assert.Equal(1L, EdenHost.Scalar("SELECT count(*) FROM pg_roles WHERE rolname = 'edennowaola'"));
            // Logging in with the lower-case name and the typed password proves the role works.
            Assert.True(EdenHost.LogIn("edennowaola", "Nowa#2026x"), string.Join(" | ", EdenHost.Dialogs));
        }
    }
}
