/*
 * Tests the vault login and the web update against a local SignIn.exe process. The process runs
 * under mono on a fresh temp data folder and is given the test database's host, port and database
 * name. The login test seeds a user and a firm row, registers the user with the process and moves
 * the connection files beside the executable aside. It then swaps a new login manager into the
 * login window by reflection and tries a refused and an accepted password. Each reflected field
 * and moved file is put back in finally, in reverse order of the changes. The update test serves a
 * version file and package from a firm's folder and checks what WebUpdater downloads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Sql;
using Eden.Src.Utils;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The vault login and the web update against the sign-in stand-in (bin/SignIn.exe, stubs/SignIn).</summary>
    [Collection("Eden")]
    public class SignInTests
    {
        /// <summary>
        /// SignIn.exe is started from this directory.
        /// </summary>
        private static readonly string Bin = LocalAppPathProvider.GetExecutableDirectory();

        /// <summary>The stand-in serving from its data folder, naming the local database; its request lines gathered.</summary>
        private static Process StartStandIn(string data, List<string> requests)
        {
            // The third argument is host:port/eden, built from the test's own connection settings;
            // the process uses it to name the database.
            var process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "SignIn.exe") + "\" \"" + data + "\" " + EdenHost.Host + ":" + EdenHost.Port + "/eden")
            {
                UseShellExecute = false, RedirectStandardOutput = true,
            });
            process.OutputDataReceived += (s, e) => { lock (requests) requests.Add(e.Data); };
            process.BeginOutputReadLine();
            // Polls every 50 ms for up to 10 seconds for the "listening" line; on timeout the
            // process is killed and its output goes into the error.
            for (var waited = DateTime.Now; !requests.Contains("listening") && DateTime.Now - waited < TimeSpan.FromSeconds(10); Thread.Sleep(50))
            {
            }
            if (!requests.Contains("listening"))
            {
                process.Kill();
                throw new InvalidOperationException("The sign-in stand-in did not start: " + string.Join(" | ", requests));
            }
            return process;
        }

        private static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "edensignin-" + Guid.NewGuid());
            // A GUID-named folder keeps each test's data apart.
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void AVaultLoginThroughTheLoginWindowReachesTheModulesFormAndARefusedPasswordDoesNot()
        {
            EdenHost.Connect();
            EdenHost.AddUser("edenvault", "Wiktor Sejf", "Sejf#2026v");
            EdenHost.Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES ('Firma Sejfowa', 'VLT', 1)");
            // Closes the connection used for seeding before the login window opens its own.
            DbFactory.CloseConnection();
            var data = NewFolder();
            // Registers the user with the process's data folder through its adduser command.
            // WaitForExit makes sure the registration is written before the server starts on that
            // folder.
            Process.Start("mono", "\"" + Path.Combine(Bin, "SignIn.exe") + "\" \"" + data + "\" adduser edenvault Sejf#2026v dem").WaitForExit();
            var requests = new List<string>();
            var standIn = StartStandIn(data, requests);
            // No connection file beside Eden.exe: the login window takes the vault login.
            var files = Directory.GetFiles(Bin, "ikcr*.cfg");
            // Each connection file is moved to a .aside name. Any leftover .aside file is deleted
            // first so the move does not fail; finally moves them back.
            files.ToList().ForEach(f => { File.Delete(f + ".aside"); File.Move(f, f + ".aside"); });
            // The factory's cached manager is saved, then cleared so that Create below builds a
            // manager for the state with no connection files.
            var factory = typeof(LoginManagerFactory).GetField("current", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var saved = factory.GetValue(null);
            factory.SetValue(null, null);
            // The login window as it stands without them: the login manager that LoginManagerFactory
            // then gives, joined as MainForm joins its own, and no database offered before the login.
            var window = EdenHost.Start();
            // The window's own manager is kept for restoring. The new one has its three events
            // bound to the window's private handlers by name, then replaces it.
            var field = typeof(MainForm).GetField("loginManager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            var windowManager = field.GetValue(window);
            var manager = LoginManagerFactory.Create();
            manager.OnServersChanged += (Action<Connection[]>)Delegate.CreateDelegate(typeof(Action<Connection[]>), window, "ServersChanged");
            manager.OnLoginStarted += (Action)Delegate.CreateDelegate(typeof(Action), window, "LoginStarted");
            manager.OnLoginCompleted += (Action<string>)Delegate.CreateDelegate(typeof(Action<string>), window, "LoginCompleted");
            field.SetValue(window, manager);
            ((ComboBox)window.Controls["servers"]).Items.Clear();
            try
            {
                window.Show();
                window.Controls["login"].Text = "edenvault";
                window.Controls["password"].Text = "Zle#haslo1";
                EdenHost.Dialogs.Clear();
                EdenHost.WithDialogsClosed(() => { ((Button)window.Controls["loginButton"]).PerformClick(); return true; });
                // The wrong password must bring the refusal message and open no modules form.
                Assert.Contains(EdenHost.Dialogs, d => d.Contains("Błędna nazwa użytkownika lub hasło"));
                Assert.DoesNotContain(MyForm.OpenedForms, f => f.ParForm != null && f.ParForm.EndsWith("|MMMODULY"));

                window.Controls["password"].Text = "Sejf#2026v";
                EdenHost.Dialogs.Clear();
                EdenHost.WithDialogsClosed(() => { ((Button)window.Controls["loginButton"]).PerformClick(); return true; });

                // The modules form is recognised among open forms by a ParForm ending in
                // "|MMMODULY".
                var moduly = MyForm.OpenedForms.FirstOrDefault(f => f.ParForm != null && f.ParForm.EndsWith("|MMMODULY"));
                Assert.True(moduly != null, "No modules form; dialogs: " + string.Join(" | ", EdenHost.Dialogs) + "; requests: " + string.Join(" | ", requests));
                // current_user shows that the session now runs as the vault user rather than the
                // seeding login.
                Assert.Equal("edenvault", EdenHost.Scalar("SELECT current_user"));
                // The database the catalogue named, and the certificate the secrets server issued to the login.
                Assert.Equal("eden", ((ComboBox)window.Controls["servers"]).SelectedItem.ToString());
                // The certificate is read from DbFactory's private static field.
                var certificate = (System.Security.Cryptography.X509Certificates.X509Certificate2)typeof(DbFactory)
                    .GetField("cert", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                Assert.Equal("CN=edenvault.dem.eden.example", certificate.Subject);
                Assert.Equal("CN=Telbetix Vault CA", certificate.Issuer);
                // The workstation's version kept in the catalogue, and the login checked again after it.
                var version = Path.Combine(data, "kv", "versions", "VLT", Environment.MachineName);
                // Waits up to 20 seconds, every 100 ms, until the record exists and the catalogue
                // has been queried at least twice.
                for (var waited = DateTime.Now; DateTime.Now - waited < TimeSpan.FromSeconds(20) &&
                     (!File.Exists(version) || requests.Count(r => r == "GET /v1/catalog/service/eden 200") < 2); Thread.Sleep(100))
                {
                }
                Assert.Contains("\"Login\":\"edenvault\"", File.ReadAllText(version));
                // Exactly two password logins answered 200: the button's and the check after the
                // version write.
                Assert.Equal(2, requests.Count(r => r == "POST /v1/auth/userpass/login/edenvault 200"));
                Thread.Sleep(1000);
                EdenHost.WithDialogsClosed(() => { EdenControlsEventMethods.Wyloguj(moduly, ""); return true; });
            }
            finally
            {
                window.Hide();
                field.SetValue(window, windowManager);
                factory.SetValue(null, saved);
                // Initialize is called on the restored manager by reflection.
                windowManager.GetType().GetMethod("Initialize").Invoke(windowManager, null);
                files.ToList().ForEach(f => File.Move(f + ".aside", f));
                standIn.Kill();
                DbFactory.CloseConnection();
            }
        }

        [Fact]
        public void TheWebUpdateFetchesANewerPackageOnlyFromTheFirmsFolderOfTheUpdateServer()
        {
            EdenHost.LoadConfig();
            var data = NewFolder();
            // The package sits in the upd folder, the firm name passed to WebUpdater below.
            var firm = Path.Combine(data, "updates", "upd");
            Directory.CreateDirectory(firm);
            // A version far above the running one, so the updater has to treat the package as
            // newer.
            File.WriteAllText(Path.Combine(firm, "eden.version"), "99.1.2.3\n");
            // The package bytes are compared in full after the download.
            File.WriteAllBytes(Path.Combine(firm, "eden.msi"), new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 1, 2, 3 });
            var updates = Path.Combine(Bin, "updates");
            // Removes earlier downloads, so the file checked below can only come from this run.
            if (Directory.Exists(updates)) Directory.Delete(updates, true);
            var standIn = StartStandIn(data, new List<string>());
            try
            {
                new WebUpdater("upd", false).Run();
                Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 1, 2, 3 }, File.ReadAllBytes(Path.Combine(updates, "eden.msi")));
                // The version written locally lacks the served trailing newline.
                Assert.Equal("99.1.2.3", File.ReadAllText(WebUpdater.GetVersionFileName()));

                // The running version itself is not fetched again.
                Directory.Delete(updates, true);
                // With the served version equal to the running one, the updater must download
                // nothing.
                File.WriteAllText(Path.Combine(firm, "eden.version"), LocalAppPathProvider.EdenFileVersion);
                new WebUpdater("upd", false).Run();
                Assert.False(File.Exists(Path.Combine(updates, "eden.msi")));
            }
            finally
            {
                standIn.Kill();
            }
        }
    }
}
