/*
 * These tests take Eden from its login window to the modules form through the shared EdenHost,
 * against the local cluster. The first creates a user and a firm configuration row, logs in by the
 * login button and checks the modules form, then logs out through Wyloguj. The other two first
 * empty ka_statd and fill it with day statuses. They then log in a new user of a new firm and ask
 * MyCalendarDayStatus for the non-standard dates of a range while a MyCalendar exists.
 */
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Sql;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Eden's start: the login window, a login against the local cluster, the modules form.</summary>
    [Collection("Eden")]
    public class StartTests
    {
        [Fact]
        public void LoginOpensTheModulesFormBuiltFromTheShippedMenus()
        {
            var main = EdenHost.Start();
            EdenHost.Connect();
            EdenHost.AddUser("edenstart", "Jan Start", "Start#2026x");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES (:n1, :idfirm, :stanowiska)",
                "n1", "Firma Startowa", "idfirm", "DEM", "stanowiska", 1);
            // The setup connection is closed before the login, because the current_user check
            // below expects the user the login connected as.
            DbFactory.CloseConnection();

            main.Show();
            var servers = (ComboBox)main.Controls["servers"];
            Assert.Contains(servers.Items.Cast<object>(), s => s.ToString() == "eden");
            // The eden server is chosen by its index, found by comparing each item's text.
            servers.SelectedIndex = servers.Items.Cast<object>().ToList().FindIndex(s => s.ToString() == "eden");
            main.Controls["login"].Text = "edenstart";
            main.Controls["password"].Text = "Start#2026x";
            // Cleared so that the count of dialogs after the login covers only what the login and
            // the modules form raised.
            EdenHost.Dialogs.Clear();
            EdenHost.WithDialogsClosed(() => { ((Button)main.Controls["loginButton"]).PerformClick(); return true; });

            // The modules form is recognised by a ParForm ending in "|MMMODULY"; the dialogs are
            // put into the failure message to show why it did not open.
            var moduly = MyForm.OpenedForms.FirstOrDefault(f => f.ParForm != null && f.ParForm.EndsWith("|MMMODULY"));
            Assert.True(moduly != null, "No modules form; dialogs: " + string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("edenstart", Scalar("SELECT current_user"));
            Assert.Equal(
                new[]
                {
                    "A1 Administracja", "B1 Budżet", "Bank", "F1 Finanse", "Koszty",
                    "M1 Magazyn", "N1 Narzędziownia", "P1 Kadry i płace", "S1 Środki trwałe", "W1 Sprzęt", "Wyloguj",
                },
                moduly.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            // Every entry in view on the form as it opens.
            Assert.All(moduly.MainMenuStrip.Items.Cast<ToolStripItem>(), i => Assert.True(i.Placement == ToolStripItemPlacement.Main, i.Text));
            // The login window is hidden while the modules form is open.
            Assert.False(main.Visible);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));

            // Logged out as the menu's Wyloguj does: the forms close and the login window returns.
            EdenHost.WithDialogsClosed(() => { EdenControlsEventMethods.Wyloguj(moduly, ""); return true; });
            Assert.Empty(MyForm.OpenedForms);
            Assert.True(main.Visible);
            main.Hide();
        }

        [Fact]
        public void TheCalendarOfTheModulesFormMarksTheDaysStoredInKaStatd()
        {
            var today = System.DateTime.Today;
            // This is the last day of the current month: the 1st, one month on, one day back. For
            // example, 14 May 2026 gives 1 May, then 1 June, then 31 May.
            var holiday = new System.DateTime(today.Year, today.Month, 1).AddMonths(1).AddDays(-1);
            EdenHost.Connect();
            // Emptied so that only the rows inserted next are read as day statuses.
            EdenHost.Execute("DELETE FROM ka_statd");
            // This year's last day of the month a holiday; the 1st of every year's month a free day.
            EdenHost.Execute("INSERT INTO ka_statd (rok, mc, dzien, status) VALUES (:rok, :mc, :dzien, 3), (NULL, :mc, 1, 2)",
                "rok", (short)holiday.Year, "mc", (short)holiday.Month, "dzien", (short)holiday.Day);
            // A firm of its own, so the calendar reads its day statuses anew.
            EdenHost.LogInNewUser("edenkalend", "Kalina Kalendarz", "Kal#2026x", "Firma Kalendarzowa", null, "KAL", 1);

            using (new Eden.Src.Gui.Controls.Calendar.MyCalendar())
            {
                // The range runs from the 1st to the last day of the month. Sorted by status, the
                // dated holiday (3) comes before the yearly free 1st (2).
                Assert.Equal(new[] { System.Tuple.Create(holiday, 3), System.Tuple.Create(holiday.AddDays(1 - holiday.Day), 2) },
                    Eden.Src.Gui.Controls.Calendar.MyCalendarDayStatus.GetNonStandardDates(holiday.AddDays(1 - holiday.Day), holiday).OrderByDescending(d => d.Item2).ToArray());
            }
            // A holiday status, 3, is painted light pink.
            Assert.Equal(System.Drawing.Brushes.LightPink, Eden.Src.Gui.Controls.Calendar.MyCalendarDayStatus.GetBrushFromStatus(3));
        }

        [Fact]
        public void ARecurringLeapDayLeavesTheCalendarOfAYearWithoutOneShowingItsOtherDays()
        {
            EdenHost.Connect();
            // Emptied so that only the two yearly rows below are read.
            EdenHost.Execute("DELETE FROM ka_statd");
            // 29 February of every year a free day, 1 March of every year a holiday.
            EdenHost.Execute("INSERT INTO ka_statd (rok, mc, dzien, status) VALUES (NULL, 2, 29, 2), (NULL, 3, 1, 3)");
            EdenHost.LogInNewUser("edenluty", "Luiza Luty", "Lut#2026x", "Firma Lutowa", null, "LUT", 1);

            using (new Eden.Src.Gui.Controls.Calendar.MyCalendar())
            {
                // The month views of March 2027 (no 29 February) and of March 2028 (from the Monday before the 1st).
                Assert.Equal(new[] { System.Tuple.Create(new System.DateTime(2027, 3, 1), 3) },
                    Eden.Src.Gui.Controls.Calendar.MyCalendarDayStatus.GetNonStandardDates(new System.DateTime(2027, 2, 22), new System.DateTime(2027, 4, 4)).OrderBy(d => d.Item1).ToArray());
                // 2028 is a leap year, so the yearly 29 February appears there as well as 1 March.
                Assert.Equal(new[] { System.Tuple.Create(new System.DateTime(2028, 2, 29), 2), System.Tuple.Create(new System.DateTime(2028, 3, 1), 3) },
                    Eden.Src.Gui.Controls.Calendar.MyCalendarDayStatus.GetNonStandardDates(new System.DateTime(2028, 2, 28), new System.DateTime(2028, 4, 9)).OrderBy(d => d.Item1).ToArray());
            }
        }

        private static object Scalar(string sql) => EdenHost.Scalar(sql);
    }
}
