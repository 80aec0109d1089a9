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
            DbFactory.CloseConnection();

            main.Show();
            var servers = (ComboBox)main.Controls["servers"];
            Assert.Contains(servers.Items.Cast<object>(), s => s.ToString() == "eden");
            servers.SelectedIndex = servers.Items.Cast<object>().ToList().FindIndex(s => s.ToString() == "eden");
            main.Controls["login"].Text = "edenstart";
            main.Controls["password"].Text = "Start#2026x";
            EdenHost.Dialogs.Clear();
            EdenHost.WithDialogsClosed(() => { ((Button)main.Controls["loginButton"]).PerformClick(); return true; });

            var moduly = MyForm.OpenedForms.FirstOrDefault(f => f.ParForm != null && f.ParForm.EndsWith("|MMMODULY"));
            Assert.True(moduly != null, "No modules form; dialogs: " + string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("edenstart", Scalar("SELECT current_user"));
            Assert.Equal(
                new[]
                {
                    "A1 Administracja i sekretariat", "B1 Budżet", "Pliki bankowe", "F1 Finanse i księgowość", "Koszty",
                    "M1 Magazyn, sprzedaż, produkcja", "N1 Narzędziownia", "P1 Kadry i płace", "S1 Środki trwałe", "W1 Sprzęt", "Wyloguj",
                },
                moduly.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray());
            Assert.False(main.Visible);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));

            // Logged out as the menu's Wyloguj does: the forms close and the login window returns.
            EdenHost.WithDialogsClosed(() => { EdenControlsEventMethods.Wyloguj(moduly, ""); return true; });
            Assert.Empty(MyForm.OpenedForms);
            Assert.True(main.Visible);
            main.Hide();
        }

        private static object Scalar(string sql) => EdenHost.Scalar(sql);
    }
}
