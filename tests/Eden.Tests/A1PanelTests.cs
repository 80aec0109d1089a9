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
            // The users panel AE03 on a tab that the form's menu item opens.
            EdenHost.Execute(
                "INSERT INTO iksys.a1 (object_name, tekst, _select, _from, _order_by) VALUES ('AE03', 'Użytkownicy', " +
                "'u.id, u.user_name, u.real_name, nullif(r.rolvaliduntil, ''infinity'') AS f_d_end', " +
                "'iksys.users u LEFT JOIN pg_roles r ON r.rolname = u.user_name', 'u.user_name') ON CONFLICT (object_name) DO NOTHING");
            EdenHost.Execute(
                "INSERT INTO iksys.a2 (id_a1, lp, mapping_name, tekst, class_name) SELECT a.id, c.lp, c.name, c.name, 'TextBox' " +
                "FROM iksys.a1 a, (VALUES (1, 'id'), (2, 'user_name'), (3, 'real_name'), (4, 'f_d_end')) c (lp, name) " +
                "WHERE a.object_name = 'AE03' AND NOT EXISTS (SELECT 1 FROM iksys.a2 WHERE id_a1 = a.id)");
            EdenHost.Execute("INSERT INTO iksys.a7 (object_name, class_name, tekst, click, click_par) VALUES " +
                "('MMAE03', 'MenuItem', 'Użytkownicy', 'OpenTab', 'TABAE03|') ON CONFLICT (object_name) DO NOTHING");
            EdenHost.Execute("INSERT INTO iksys.a6 (dalvofen, parent, object_name, lpfor) VALUES ('MMADMUZYT', NULL, 'MMAE03', 1), ('TABAE03', NULL, 'AE03', 1)");
            EdenHost.Dialogs.Clear();
            Assert.True(EdenHost.LogIn("edenblkadm", "Blk#2026Admin"), string.Join(" | ", EdenHost.Dialogs));
            EdenPanels.ReloadDefinitions();
            var form = EdenPanels.OpenForm("Administracja||1|MMADMUZYT");
            var panel = EdenPanels.OpenTab(form, "MMAE03", "AE03");
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            EdenPanels.SelectRow(panel, "id", EdenHost.Scalar("SELECT id FROM iksys.users WHERE user_name = 'edenblkjan'"));
            EdenHost.Dialogs.Clear();

            EdenPanels.RunAlgor(panel, "BLOKADAKONTA", 0, "Yes", "|@|Urlop bezpłatny");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Czy chcesz zablokować konto użytkownikowi Jan Zamek"), dialogs);
            Assert.True(dialogs.Contains("Konto użytkownika Jan Zamek zostało zablokowane z dniem"), dialogs);
            Assert.Equal(true, EdenHost.Scalar("SELECT rolvaliduntil::date = current_date FROM pg_roles WHERE rolname = 'edenblkjan'"));
            Assert.Equal("Urlop bezpłatny", EdenHost.Scalar("SELECT haslo_blokada_powod FROM iksys.users WHERE user_name = 'edenblkjan'"));
            Assert.Equal("infinity", EdenHost.Scalar("SELECT rolvaliduntil::text FROM pg_roles WHERE rolname = 'edenblkewa'"));
            form.Dispose();
        }
    }
}
