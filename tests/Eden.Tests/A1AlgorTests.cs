/*
 * Checks that the sessions panel's BMUCLEAR item deletes panel and row locks held by users with no
 * open session and keeps those of the connected user.
 */
using System;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 003's administration and secretariat scripts, started by their shipped items on the module form MMA1.</summary>
    [Collection("Eden")]
    public class A1AlgorTests
    {
        private static void LogIn() => EdenHost.LogInNewUser("edenadma1", "Adam Admin", "Adm#2026inA1", "Firma Administracyjna", null, "DEM", 1);

        [Fact]
        public void BmuclearDropsThePanelAndRowLocksOfUsersNoLongerConnected()
        {
            LogIn();
            // session_user is the role of the open connection, so locks under this name belong to
            // a live session and must survive.
            var connected = (string)EdenHost.Scalar("SELECT session_user::text");
            // Each user gets one panel lock and one row lock, so both lock tables are tested for
            // both cases.
            EdenHost.Execute(
                "INSERT INTO iksys.locked_panel (user_name, panel_name) VALUES (:gone, 'AE03'), (:here, 'SEK01'); " +
                "INSERT INTO iksys.locked_row (user_name, from_name, row_id) VALUES (:gone, 'AE03', 7), (:here, 'SEK01', 8)",
                "gone", "rozlaczony", "here", connected);
            var panel = EdenPanels.OpenModuleTab("MMMODA1", "MMA1SESJE", "MMUSERS");
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "BMUCLEAR");

            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM iksys.locked_panel WHERE user_name = 'rozlaczony'")));
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM iksys.locked_row WHERE user_name = 'rozlaczony'")));
            // Exactly one lock of each kind remains for the connected user.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM iksys.locked_panel WHERE user_name = :u AND panel_name = 'SEK01'", "u", connected)));
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM iksys.locked_row WHERE user_name = :u AND row_id = 8", "u", connected)));
            panel.MyForm.Dispose();
        }
    }
}
