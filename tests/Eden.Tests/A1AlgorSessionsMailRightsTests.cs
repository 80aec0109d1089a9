/*
 * Drives the module form MMMODA1's shipped items end to end: each test logs in a new user, seeds
 * rows through EdenHost, opens a panel with OpenPanel, clears EdenHost.Dialogs, clicks an item
 * with scripted answers, then checks the collected dialog texts and the database and disposes the
 * form. EdenHost.Dialogs is the shared state, cleared just before each click so the assertions see
 * only what that click raised. Pop3Mailbox plays a one-message mail server on the loopback address
 * for the mail test, and Opening answers the open-file dialog for the attachment test from a timer
 * running beside the blocked call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 003's ending of sessions, scheduled backup, month export, mail receiving, rights and attachments, started by their shipped items on the module form MMA1.</summary>
    [Collection("Eden")]
    public class A1AlgorSessionsMailRightsTests
    {
        /// <summary>The panel on the tab that the module form MMA1's shipped menu item opens.</summary>
        private static MyControlPanel OpenPanel(string menuItem, string name)
        {
            // On null the assertion message joins every dialog collected so far, so a failed open
            // shows what the program reported.
            var panel = EdenPanels.OpenModuleTab("MMMODA1", menuItem, name);
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            return panel;
        }

        /// <summary>
        /// A second database session is started from psql and ended through the sessions panel's
        /// BMUUSERKILL item.
        /// </summary>
        [Fact]
        public void MmuserkillEndsTheChosenSessionOnceAnsweredOk()
        {
            EdenHost.LogInNewUser("edenkilla1", "Adam Rozłącz", "Kil#2026lerA1", "Firma Sesji", null, "DEM", 1);
            // Another user's session: psql waiting in the database.
            var other = Process.Start(new ProcessStartInfo("psql", "-h " + EdenHost.Host + " -p " + EdenHost.Port + " -U postgres -d eden -c \"SELECT pg_sleep(30)\"")
            {
                UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true, EnvironmentVariables = { ["PGAPPNAME"] = "edenkill_other" },
            });
            // The finally block kills psql even when an assertion throws, so no session is left
            // behind.
            try
            {
                object pid = null;
                // psql connects some time after Process.Start, so pg_stat_activity is polled every
                // 100 ms for up to 10 seconds; pid stays null if the session never appears, and
                // the next assertion fails.
                for (var waited = DateTime.Now; pid == null && DateTime.Now - waited < TimeSpan.FromSeconds(10); System.Threading.Thread.Sleep(100))
                {
                    pid = EdenHost.Scalar("SELECT pid FROM pg_stat_activity WHERE application_name = 'edenkill_other'");
                }
                Assert.NotNull(pid);
                var panel = OpenPanel("MMA1SESJE", "MMUSERS");
                // The sessions grid is keyed by the backend pid read from pg_stat_activity.
                EdenPanels.SelectRow(panel, "id", pid);
                EdenHost.Dialogs.Clear();

                // The trailing "OK" answers the confirmation question the item asks before ending
                // the session.
                EdenPanels.Click(panel, "BMUUSERKILL", "OK");

                var dialogs = string.Join(" | ", EdenHost.Dialogs);
                Assert.True(dialogs.Contains("Czy rozłączyć użytkownika edenkill_other"), dialogs);
                Assert.True(dialogs.Contains("Użytkownik edenkill_other został rozłączony"), dialogs);
                // pg_sleep(30) would keep psql alive for 30 seconds, so an exit within 10 seconds
                // with a nonzero code shows its backend was ended.
                Assert.True(other.WaitForExit(10000));
                Assert.NotEqual(0, other.ExitCode);
                Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM pg_stat_activity WHERE application_name = 'edenkill_other'")));
                panel.MyForm.Dispose();
            }
            finally
            {
                // A session the test left would count against the licence of later logins.
                if (!other.HasExited) other.Kill();
            }
        }

        [Fact]
        public void MmuserkillRefusesToEndTheProgramsOwnSession()
        {
            EdenHost.LogInNewUser("edenkilla1", "Adam Rozłącz", "Kil#2026lerA1", "Firma Sesji", null, "DEM", 1);
            // The pid of the connection EdenHost queries through; the last assertion reads it
            // again, and an equal value shows that connection was not ended.
            var own = EdenHost.Scalar("SELECT pg_backend_pid()");
            var panel = OpenPanel("MMA1SESJE", "MMUSERS");
            EdenPanels.SelectRow(panel, "id", own);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "BMUUSERKILL", "OK");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Tego procesu nie można kasować"), dialogs);
            Assert.Equal(own, EdenHost.Scalar("SELECT pg_backend_pid()"));
            panel.MyForm.Dispose();
        }

        /// <summary>A POP3 mailbox of one message on 127.0.0.1 (the port EAGetMail's POP3 takes), answering one connection; the commands it got are kept.</summary>
        private static System.Threading.Tasks.Task<string> Pop3Mailbox(string uid, string message)
        {
            // The listener starts before Task.Run, so the port is already bound when the method
            // returns and the program's connect cannot come before it.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 110);
            listener.Start();
            return System.Threading.Tasks.Task.Run(() =>
            {
                // Every received line, each followed by "\n", is appended here and becomes the
                // task's result, which the test searches for USER and RETR.
                var commands = "";
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, System.Text.Encoding.ASCII);
                    var writer = new StreamWriter(stream, System.Text.Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                    writer.WriteLine("+OK ready");
                    for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
                    {
                        // The keyword is the first space-separated token, uppercased, so "retr 1"
                        // and "RETR 1" are handled alike.
                        var command = line.Split(' ')[0].ToUpperInvariant();
                        commands += line + "\n";
                        // Multi-line replies end with a line holding a single dot, as POP3
                        // requires; STAT and LIST give the size as the character count, equal to
                        // the byte count for the ASCII message used here.
                        if (command == "CAPA") writer.Write("+OK\r\nUSER\r\nUIDL\r\n.\r\n");
                        else if (command == "STAT") writer.WriteLine("+OK 1 " + message.Length);
                        else if (command == "UIDL") writer.Write("+OK\r\n1 " + uid + "\r\n.\r\n");
                        else if (command == "LIST") writer.Write("+OK\r\n1 " + message.Length + "\r\n.\r\n");
                        else if (command == "RETR") writer.Write("+OK\r\n" + message + "\r\n.\r\n");
                        else writer.WriteLine("+OK");
                        // QUIT is answered with "+OK" first; leaving the using blocks then closes
                        // the connection, and a client that disconnects ends the loop through a
                        // null ReadLine.
                        if (command == "QUIT") break;
                    }
                }
                // Only one connection is ever accepted; stopping frees the port for the next
                // mailbox.
                listener.Stop();
                return commands;
            });
        }

        /// <summary>
        /// Mail for a POP3 account is fetched through the accounts panel's BAE28GETMAIL item into
        /// the selected category.
        /// </summary>
        [Fact]
        public void GetmailStoresTheNewMessageAndItsAttachmentInTheAccountsInbox()
        {
            EdenHost.LogInNewUser("edenmaila1", "Marta Poczta", "Mai#2026lA1", "Firma Pocztowa", null, "DEM", 1);
            var account = EdenHost.Scalar("INSERT INTO iksys.email (id_users, email, paswd, serwer_p, authtype_p, protocol_p) " +
                "SELECT id, 'archiwum@firma.example', 'tajne', '127.0.0.1', 'USER/LOGIN', 'POP3' FROM iksys.users WHERE user_name = 'edenmaila1' RETURNING id");
            EdenHost.Execute("INSERT INTO iksys.email_kat (id_email, nazwa) VALUES (:e, 'Wysłane')", "e", account);
            // Two categories exist, and the later check on id_email_kat shows the message lands in
            // the selected one rather than the other.
            var inbox = EdenHost.Scalar("INSERT INTO iksys.email_kat (id_email, nazwa) VALUES (:e, 'Odebrane') RETURNING id", "e", account);
            // The bytes include 0 and 255, so the base64 round trip is checked on bytes that are
            // not text.
            var pdf = new byte[] { 37, 80, 68, 70, 45, 49, 46, 52, 10, 0, 255 };
            // The attachment's filename holds two dots; the expected filename "umowa.najmu" and
            // extension "pdf" show the split is made at the last dot.
            var message = "From: Jan Kowal <jan@kowal.example>\r\nTo: archiwum@firma.example\r\nSubject: Umowa najmu\r\nDate: Fri, 11 Dec 2026 10:00:00 +0100\r\n" +
                "MIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"b1\"\r\n\r\n--b1\r\nContent-Type: text/plain\r\n\r\nW zalaczeniu umowa.\r\n" +
                "--b1\r\nContent-Type: application/pdf\r\nContent-Disposition: attachment; filename=\"umowa.najmu.pdf\"\r\nContent-Transfer-Encoding: base64\r\n\r\n" +
                Convert.ToBase64String(pdf) + "\r\n--b1--";
            // Started before the click, so the mailbox is listening when the program connects.
            var server = Pop3Mailbox(Guid.NewGuid().ToString("N"), message);
            var panel = OpenPanel("MMA1KONTA", "AE28");
            EdenPanels.SelectRow(panel, "id", inbox);
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(panel, "BAE28GETMAIL");

            // The server task ends after QUIT or a dropped connection; 10 seconds bounds the wait
            // if the program never connects.
            Assert.True(server.Wait(10000), string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("USER archiwum@firma.example", server.Result);
            Assert.Contains("RETR 1", server.Result);
            // Each stored message is joined to its attachment through file_annex_spec, whose
            // name_table is 'poczta' and whose id_table is the message id.
            using (var cmd = EdenHost.Command("SELECT p.od, p.temat, p.zalaczniki, p.icolor, p.id_email_kat, p.zalacznik, f.filename, f.extension, f.dane " +
                "FROM poczta p JOIN file_annex_spec s ON s.name_table = 'poczta' AND s.id_table = p.id JOIN file_annex f ON f.id = s.id_file_annex WHERE p.id_email = :e", "e", account))
            using (var row = cmd.ExecuteReader())
            {
                Assert.True(row.Read(), string.Join(" | ", EdenHost.Dialogs));
                // The From header is stored with the display name put in double quotes.
                Assert.Equal("\"Jan Kowal\" <jan@kowal.example>", row[0]);
                Assert.Equal("Umowa najmu", row[1]);
                Assert.Equal("umowa.najmu.pdf", row[2]);
                Assert.Equal(8, Convert.ToInt32(row[3]));
                Assert.Equal(inbox, row[4]);
                Assert.Equal(true, row[5]);
                Assert.Equal("umowa.najmu", row[6]);
                Assert.Equal("pdf", row[7]);
                Assert.Equal(pdf, (byte[])row[8]);
                // No second row means exactly one message with exactly one attachment was stored.
                Assert.False(row.Read());
            }
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Rights rows of one group are copied to another group chosen in the item's dialog.
        /// </summary>
        [Fact]
        public void Bae09speckCopiesTheSelectedRightsToTheChosenGroup()
        {
            EdenHost.LogInNewUser("edenupra1", "Ula Prawa", "Upr#2026A1", "Firma Uprawnień", null, "DEM", 1);
            var from = EdenHost.Scalar("INSERT INTO firma_grupy_upr (nazwa) VALUES ('Księgowe') RETURNING id");
            var to = EdenHost.Scalar("INSERT INTO firma_grupy_upr (nazwa) VALUES ('Kadry') RETURNING id");
            // Three rights rows in the source group; only the first two get selected, so the third
            // must stay out of the copy.
            EdenHost.Execute("INSERT INTO firma_grupy_upr_spec (id_firma_grupy_upr, lporz, object_name, button, readonly) VALUES " +
                "(:g, 1, 'KS01', 'Usuń', true), (:g, 2, 'KS02', NULL, false), (:g, 3, 'KS03', 'Dodaj', true)", "g", from);
            var panel = OpenPanel("MMA1UPRAWNIENIA", "AE09SPEC");
            var first = EdenHost.Scalar("SELECT id FROM firma_grupy_upr_spec WHERE id_firma_grupy_upr = :g AND lporz = 1", "g", from);
            EdenPanels.SelectRow(panel, "id", first);
            var row = panel.ControlPanelController.Find("id", first);
            // Two grid rows starting one past the index Find returns are selected; the expected
            // copy below holds only KS01 and KS02, so these are the first two rights and KS03 is
            // left out.
            panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Rows(row + 1, row + 2), true);
            EdenHost.Dialogs.Clear();

            // "Yes" confirms the copy, "Kadry" picks the target group and "OK" closes the closing
            // message.
            EdenPanels.Click(panel, "BAE09SPECK", "Yes", "Kadry", "OK");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Przekopiowanie uprawnień zakończone."), dialogs);
            // coalesce turns KS02's NULL button into an empty string, which gives the two spaces
            // in "KS02  False", and initcap turns true into True.
            Assert.Equal("KS01 Usuń True|KS02  False", EdenHost.Scalar("SELECT string_agg(object_name || ' ' || coalesce(button, '') || ' ' || initcap(readonly::text), '|' ORDER BY lporz) " +
                "FROM firma_grupy_upr_spec WHERE id_firma_grupy_upr = :g", "g", to));
            // The source group still has all three rows, so the rights were copied, not moved.
            Assert.Equal(3L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM firma_grupy_upr_spec WHERE id_firma_grupy_upr = :g", "g", from)));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// A chosen file is stored in the database as an attachment of a letter row.
        /// </summary>
        [Fact]
        public void ZalacznikiStoresTheChosenFileWithItsNameAsTheRowsAttachment()
        {
            EdenHost.LogInNewUser("edenzala1", "Zenon Załącznik", "Zal#2026A1", "Firma Załączników", null, "DEM", 1);
            // Attachments of the letters' table are kept in the database (iksys.parametry ANNEXBAZA).
            EdenHost.Execute("INSERT INTO iksys.parametry (kod, wartosc) VALUES ('ANNEXBAZA', 'se_korespondencja_poz|ks_faz') ON CONFLICT (kod) DO UPDATE SET wartosc = EXCLUDED.wartosc");
            var letter = EdenHost.Scalar("INSERT INTO se_korespondencja_poz (lporz, rodzaj, znak) VALUES (1, 'W', 'ZA/1') RETURNING id");
            // An 8-character random suffix keeps the name unique in a temp folder shared by many
            // runs.
            var file = Path.Combine(Path.GetTempPath(), "pismo_" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt");
            File.WriteAllText(file, "Treść pisma przewodniego");
            // The letter's attachments, opened by its grid's "Załączniki" (which keeps the table and the row on the form).
            var letters = OpenPanel("MMA1WYCHODZACA", "SEK01W");
            EdenPanels.SelectRow(letters, "id", letter);
            // The menu item is found by its text; Single throws if none or several items carry it.
            EdenPanels.WithAnswers(() => { letters.Grid.ContextMenuStrip.Items.Cast<System.Windows.Forms.ToolStripItem>().Single(i => i.Text == "Załączniki").PerformClick(); return true; });
            var panel = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(letters.MyForm.TabControl.SelectedTab, "GETANNEX");
            Assert.True(panel != null, string.Join(" | ", EdenHost.Dialogs));
            var choose = (Eden.Src.Gui.IEdenClickable)EdenPanels.FindItem(panel, "BGETANNEXPLIK");
            EdenHost.Dialogs.Clear();

            // The file chosen in the open-file dialog that the item's RunAlgor starts.
            Opening(file, () => { Eden.Src.Gui.EdenControlsEventMethods.RunAlgor(choose, choose.ClickPar); return true; });
            // The name and read-only boxes are filled before saving and come back as the nazwa and
            // readonly columns.
            Eden.Src.AlgorEngine.ControlPanelHelper.SetToolStripValue(panel, "GETANNEX_nazwa2", "Pismo przewodnie");
            Eden.Src.AlgorEngine.ControlPanelHelper.SetToolStripValue(panel, "GETANNEX_readonly2", true);
            EdenPanels.Click(panel, "BGETANNEXZAPISZ");

            // Only the file dialog windows recorded by Opening's timer may appear; any error
            // message would fail here.
            Assert.True(EdenHost.Dialogs.All(d => d.StartsWith("Wybierz plik")), string.Join(" | ", EdenHost.Dialogs));
            using (var cmd = EdenHost.Command("SELECT f.filename, f.extension, f.nazwa, f.readonly, f.path, f.dane, f.id_users = u.id FROM file_annex f " +
                "JOIN file_annex_spec s ON s.id_file_annex = f.id JOIN iksys.users u ON u.user_name = 'edenzala1' WHERE s.name_table = 'se_korespondencja_poz' AND s.id_table = :id", "id", letter))
            using (var row = cmd.ExecuteReader())
            {
                Assert.True(row.Read());
                Assert.Equal(Path.GetFileNameWithoutExtension(file), row[0]);
                // The extension is stored without its dot and in upper case, the filename without
                // its extension, and path holds the file's folder.
                Assert.Equal("TXT", row[1]);
                Assert.Equal("Pismo przewodnie", row[2]);
                Assert.Equal(true, row[3]);
                Assert.Equal(Path.GetDirectoryName(file), row[4]);
                Assert.Equal(File.ReadAllBytes(file), (byte[])row[5]);
                // id_users is compared with the logged-in user's id in the query, so true means
                // the file is owned by that user.
                Assert.Equal(true, row[6]);
                Assert.False(row.Read());
            }
            File.Delete(file);
            letters.MyForm.Dispose();
        }

        /// <summary>
        /// Runs the action answering Mono's open-file dialog with the path as its Open button does
        /// (the dialog's FileName set, its closing taken as no cancel, the window closed with OK),
        /// without the click, which waits for the dialog to finish reading its folder (here a
        /// /tmp of thousands of entries that other runs left).
        /// </summary>
        private static T Opening<T>(string path, Func<T> action)
        {
            // Flags for reading and writing the non-public instance fields of Mono's dialog
            // classes.
            const System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            // A Windows Forms timer ticks through the message loop that the modal dialog runs, so
            // the handler fires while action() is blocked showing the dialog; disposing it after
            // action returns stops the ticks.
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the open forms first, because closing one changes
                    // Application.OpenForms while it is enumerated.
                    foreach (var dialog in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        EdenHost.Dialogs.Add(dialog.Text);
                        // Mono's dialog form keeps its FileDialog in the private field "owner";
                        // modal forms without it are closed instead.
                        var files = dialog.GetType().GetField("owner", hidden)?.GetValue(dialog) as System.Windows.Forms.FileDialog;
                        if (files != null)
                        {
                            files.FileName = path;
                            typeof(System.Windows.Forms.FileDialog).GetField("disable_form_closed_event", hidden).SetValue(files, true);
                            // Setting DialogResult on a modal form closes it, and the waiting
                            // ShowDialog returns OK.
                            dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        else
                        {
                            // Any other modal window is closed, its title already recorded above.
                            dialog.Close();
                        }
                    }
                };
                timer.Start();
                return action();
            }
        }

        /// <summary>
        /// A month outside the form RRRR-MM must stop the export before its packing program starts.
        /// </summary>
        [Fact]
        public void BmuexpWithAMonthNotInTheFormRrrrMmExportsNothing()
        {
            EdenHost.LogInNewUser("edenexpa1", "Edek Eksport", "Exp#2026A1", "Firma Eksportu", null, "DEM", 1);
            // The second password is the first answer given to the click.
            EdenHost.Execute("UPDATE iksys.users SET drugie_haslo = 'Drugie#1' WHERE user_name = 'edenexpa1'");
            // The packing program eksport.bat in EdPrimoPath: it would leave a mark.
            var mark = Path.Combine(Path.GetTempPath(), "edeneksport_a1.mark");
            // Removing a mark left by an earlier run means a mark found later can only come from
            // this run.
            File.Delete(mark);
            var bat = EdenHost.LoadConfig().EdPrimoPath + "eksport.bat";
            // A shell script that only creates the mark, so the mark's presence shows the export
            // program ran.
            File.WriteAllText(bat, "#!/bin/sh\ntouch " + mark + "\n");
            // Without the execute bit the script could not be started, and the missing mark would
            // prove nothing.
            Process.Start("chmod", "+x \"" + bat + "\"").WaitForExit();
            // Started on the sessions panel (its input boxes need a form shown).
            var panel = OpenPanel("MMA1SESJE", "MMUSERS");
            EdenHost.Dialogs.Clear();

            // The answers are the second password, a month numbered 13 and "OK" for the closing
            // message.
            EdenPanels.Click(panel, "BMUEXP", "Drugie#1", "2026-13", "OK");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.True(dialogs.Contains("Podaj rok,mc eksportu danych w formacie RRRR-MM"), dialogs);
            Assert.True(dialogs.Contains("Eksport nie został wykonany. Błędny format daty."), dialogs);
            // No mark means eksport.bat was never started.
            Assert.False(File.Exists(mark));
            File.Delete(bat);
            panel.MyForm.Dispose();
        }
    }
}
