using System;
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
            EdenHost.AddUser("edenblkadm", "Adam Kowal", "Blk#2026Admin");
            EdenHost.AddUser("edenblkjan", "Jan Zamek", "Blk#2026Jan");
            EdenHost.AddUser("edenblkewa", "Ewa Obok", "Blk#2026Ewa");
            // Roles outlive the database's reload: both start unlocked, as BLOKADAKONTA unlocks.
            EdenHost.Execute("ALTER ROLE edenblkjan VALID UNTIL 'infinity'; ALTER ROLE edenblkewa VALID UNTIL 'infinity'");
            EdenHost.Execute("UPDATE iksys.users SET can_add_users = true WHERE user_name = :login", "login", "edenblkadm");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES (:nazwa, :idfirm, :stanowiska)",
                "nazwa", "Spółdzielnia Testowa", "idfirm", "DEM", "stanowiska", 1);
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn("edenblkadm", "Blk#2026Admin"), string.Join(" | ", EdenHost.Dialogs));
            var panel = EdenPanels.OpenModuleTab("MMMODA1", "MMA1UZYTKOWNICY", "AE03");
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            EdenPanels.SelectRow(panel, "id", EdenHost.Scalar("SELECT id FROM iksys.users WHERE user_name = 'edenblkjan'"));
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "BAE03BLOKADA", "Yes", "|@|Urlop bezpłatny");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy chcesz zablokować konto użytkownikowi Jan Zamek"), dialogs);
            Assert.True(dialogs.Contains("Konto użytkownika Jan Zamek zostało zablokowane z dniem"), dialogs);
            Assert.Equal(true, EdenHost.Scalar("SELECT rolvaliduntil::date = current_date FROM pg_roles WHERE rolname = 'edenblkjan'"));
            Assert.Equal("Urlop bezpłatny", EdenHost.Scalar("SELECT haslo_blokada_powod FROM iksys.users WHERE user_name = 'edenblkjan'"));
            Assert.Equal("infinity", EdenHost.Scalar("SELECT rolvaliduntil::text FROM pg_roles WHERE rolname = 'edenblkewa'"));
            panel.MyForm.Dispose();
        }
    }
}
