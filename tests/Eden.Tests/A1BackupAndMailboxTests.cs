/*
 * Drives the module form's shipped items end to end against the database, and every test logs in a
 * new user first. Each test prepares the firm's backup columns, the mail tables or files on disk,
 * then clicks an item through Run or EdenPanels and checks the collected dialog texts, the
 * database rows and the mark files. For backup and help items, the program the item starts is a
 * shell script written by Program; the script touches a mark file that Started polls for. The mail
 * sending tests point the account's port at an in-process SMTP listener from SmtpServer and read
 * back what it received. The tests in the "Eden" collection run one at a time against the same
 * database and EdPrimoPath folder, so backup and help tests undo their changes in finally blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 003's backups at the session's end and start, mail sending, scans and help manuals, started by their shipped items on the module form MMA1 (mail sending as its editor starts it).</summary>
    [Collection("Eden")]
    public class A1BackupAndMailboxTests
    {
        /// <summary>An executable shell script at path (Eden's RunExe/OpenFile start it) that leaves the mark file.</summary>
        private static void Program(string path, string mark)
        {
            // The mark is removed first, so one left by an earlier run cannot make Started report
            // a start that never happened.
            File.Delete(mark);
            // Creates the folder, such as dokumentacja, when it is not there yet; an existing
            // folder is left as it is.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The shebang line lets the platform start the file directly even though its name ends
            // in .lnk or .pdf.
            File.WriteAllText(path, "#!/bin/sh\ntouch " + mark + "\n");
            // chmod is awaited so the execute bit is set before any item tries to start the file.
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
        }

        /// <summary>Whether the started program wrote its mark: the shortcut is started and not waited for, so it is given a few seconds.</summary>
        private static bool Started(string mark)
        {
            // Polls every 100 ms until the mark appears or 10 seconds have passed since the first
            // check; the condition and the sleep in the loop header do all the waiting.
            for (var waited = DateTime.Now; !File.Exists(mark) && DateTime.Now - waited < TimeSpan.FromSeconds(10); System.Threading.Thread.Sleep(100))
            {
            }
            // Checked once more after the loop, so a mark written just as time runs out still
            // counts; false means the script did not run within the wait.
            return File.Exists(mark);
        }

        /// <summary>
        /// Read from the config on each use; callers append file names straight onto it, so the
        /// value must end with a path separator.
        /// </summary>
        private static string EdPrimoPath => EdenHost.LoadConfig().EdPrimoPath;

        /// <summary>Clicks the shipped item on the module form MMA1 (found on its menu or, given the menu item, on the panel of its tab), the form's session values given, answering its dialogs in turn.</summary>
        private static string Run(string item, object[] session, params string[] answers) => Run(null, null, item, session, answers);

        /// <summary>
        /// Runs one shipped item on a new form and returns every dialog text it raised, joined with
        /// " | ", which the tests then search with Contains.
        /// </summary>
        private static string Run(string menuItem, string panelName, string item, object[] session, params string[] answers)
        {
            // Reloaded so the form is built from the current definitions, including the rows the
            // test changed.
            EdenPanels.ReloadDefinitions();
            // The form's name comes from the click_par column of the MMMODA1 row in iksys.a7.
            var form = EdenPanels.OpenForm((string)EdenHost.Scalar("SELECT click_par FROM iksys.a7 WHERE object_name = 'MMMODA1'"));
            // session holds name/value pairs: elements 0 and 1 are the first pair, 2 and 3 the
            // next. For example, { ":nazFormatki", "Kasa" } saves one view value; a lone trailing
            // element is skipped because i + 1 must be in range.
            for (var i = 0; i + 1 < session.Length; i += 2) form.SaveView((string)session[i], session[i + 1]);
            // Without a menu item the item is looked for on the form itself; otherwise the tab is
            // opened and its panel named panelName becomes the root.
            System.Windows.Forms.Control root = menuItem == null ? form : EdenPanels.OpenTab(form, menuItem, panelName);
            // Cleared only after the form and tab are open, so the result holds just the dialogs
            // raised by the click.
            EdenHost.Dialogs.Clear();
            // The answers are given to the item's dialogs in the order they appear.
            EdenPanels.Click(root, item, answers);
            // The dialog list lives on EdenHost, so it is still readable after the form is
            // disposed.
            form.Dispose();
            return string.Join(" | ", EdenHost.Dialogs);
        }

        /// <summary>
        /// The latest backup date over all firma rows; it is DBNull.Value when every d_dump_ost is
        /// NULL, which the tests use to show nothing was recorded.
        /// </summary>
        private static object LastBackup() => EdenHost.Scalar("SELECT max(d_dump_ost) FROM firma");

        /// <summary>
        /// Ten days since the last backup against a 7-day interval makes it due; Yes accepts the
        /// offer, so the shortcut runs, the date becomes today and the session end is stamped in
        /// parametry[15].
        /// </summary>
        [Fact]
        public void FinishOffersTheDueBackupAndRunsTheBackupShortcutWhenAnsweredYes()
        {
            EdenHost.LogInNewUser("edenkopa1", "Kamil Kopia", "Kop#2026A1", "Firma Kopii", null, "DEM", 1);
            // With current_date - 10 and dump_powt '7 days', more time has passed than the
            // interval allows; the offer reports it as "10 dni temu".
            EdenHost.Execute("UPDATE firma SET d_dump_ost = current_date - 10, dump_powt = '7 days', dump_user = NULL");
            var mark = Path.Combine(Path.GetTempPath(), "edenkopia_a1.mark");
            // kopia.lnk in EdPrimoPath is the shortcut the backup starts; here it is the
            // mark-writing script.
            Program(EdPrimoPath + "kopia.lnk", mark);
            try
            {
                // MMA1KONIEC is clicked on the form itself, and the one Yes answers the backup
                // offer.
                var dialogs = Run("MMA1KONIEC", new object[0], "Yes");

                // The offer's two parts are checked separately because the date sits between them.
                Assert.True(dialogs.Contains("Ostatnia kopia była wykonana w") && dialogs.Contains("10 dni temu"), dialogs);
                Assert.True(Started(mark), dialogs);
                Assert.Contains("Wykonanie kopii bazy zakończone.", dialogs);
                // Compared with the host's DateTime.Today, so the database and the host must agree
                // on the date.
                Assert.Equal(DateTime.Today, LastBackup());
                Assert.NotNull(EdenHost.Scalar("SELECT parametry[15] FROM iksys.users WHERE user_name = 'edenkopa1'"));
            }
            finally
            {
                File.Delete(EdPrimoPath + "kopia.lnk");
                // Reset so a later test starting from these columns sees no previous backup and no
                // interval.
                EdenHost.Execute("UPDATE firma SET d_dump_ost = NULL, dump_powt = NULL");
            }
        }

        /// <summary>
        /// Two days since the last backup is under the 7-day interval: no offer, no script run, and
        /// the date stays; the Yes answer goes unused.
        /// </summary>
        [Fact]
        public void FinishOffersNoBackupBeforeTheIntervalHasPassed()
        {
            EdenHost.LogInNewUser("edenkopa2", "Karol Kopia", "Kop#2026A2", "Firma Kopii", null, "DEM", 1);
            EdenHost.Execute("UPDATE firma SET d_dump_ost = current_date - 2, dump_powt = '7 days', dump_user = NULL");
            var mark = Path.Combine(Path.GetTempPath(), "edenkopia_a2.mark");
            Program(EdPrimoPath + "kopia.lnk", mark);
            try
            {
                var dialogs = Run("MMA1KONIEC", new object[0], "Yes");

                Assert.DoesNotContain("kopię bazy", dialogs);
                // Checked without Started's wait, since the absence of the offer in the dialogs
                // already shows the shortcut was not asked for.
                Assert.False(File.Exists(mark));
                // AddDays(-2) matches the setup's current_date - 2, showing the date was left
                // untouched.
                Assert.Equal(DateTime.Today.AddDays(-2), LastBackup());
                // The session's end was still stamped on the user.
                Assert.NotNull(EdenHost.Scalar("SELECT parametry[15] FROM iksys.users WHERE user_name = 'edenkopa2'"));
            }
            finally
            {
                File.Delete(EdPrimoPath + "kopia.lnk");
                EdenHost.Execute("UPDATE firma SET d_dump_ost = NULL, dump_powt = NULL");
            }
        }

        /// <summary>
        /// Firm code DME with the user's name among dump_user: the start-of-session item
        /// MMA1KOPIATERM runs the backup without a "Czy wykonać" question.
        /// </summary>
        [Fact]
        public void DumpMakesTheBackupOfItsUserAtTheStartWithoutAskingForFirmDme()
        {
            EdenHost.LogInNewUser("edenkopa3", "Dorota Kopia", "Kop#2026A3", "Firma Demo", null, "DME", 1);
            // osoba is set to the second of the comma-separated names in dump_user; the next test
            // uses a name absent from that list.
            EdenHost.Execute("UPDATE iksys.users SET osoba = 'Dorota Kopia' WHERE user_name = 'edenkopa3'");
            EdenHost.Execute("UPDATE firma SET d_dump_ost = NULL, dump_powt = NULL, dump_user = 'Jan Inny,Dorota Kopia'");
            var mark = Path.Combine(Path.GetTempPath(), "edenkopia_a3.mark");
            Program(EdPrimoPath + "kopia.lnk", mark);
            try
            {
                // No answers are passed, so a question would only show up in the collected
                // dialogs, which the assert below looks for.
                var dialogs = Run("MMA1KOPIATERM", new object[0]);

                Assert.True(Started(mark), dialogs);
                Assert.DoesNotContain("Czy wykonać", dialogs);
                Assert.Contains("Wykonanie kopii bazy zakończone.", dialogs);
                Assert.Equal(DateTime.Today, LastBackup());
            }
            finally
            {
                File.Delete(EdPrimoPath + "kopia.lnk");
                // dump_powt needs no reset here because the setup already left it NULL.
                EdenHost.Execute("UPDATE firma SET d_dump_ost = NULL, dump_user = NULL");
                // FINISH takes the first licence row's firm: this test's DME must not turn its backup offer off.
                EdenHost.Execute("UPDATE iksys.nf_cnf SET idfirm = 'DEM' WHERE idfirm = 'DME'");
            }
        }

        /// <summary>
        /// Same setup as the DME test above, but the user's osoba is not in dump_user, so no backup
        /// runs: no mark, and LastBackup stays DBNull.
        /// </summary>
        [Fact]
        public void DumpMakesNoBackupForAUserNotAmongTheBackupMakers()
        {
            EdenHost.LogInNewUser("edenkopa5", "Zofia Obca", "Kop#2026A5", "Firma Demo", null, "DME", 1);
            EdenHost.Execute("UPDATE iksys.users SET osoba = 'Zofia Obca' WHERE user_name = 'edenkopa5'");
            EdenHost.Execute("UPDATE firma SET d_dump_ost = NULL, dump_powt = NULL, dump_user = 'Jan Inny,Dorota Kopia'");
            var mark = Path.Combine(Path.GetTempPath(), "edenkopia_a5.mark");
            Program(EdPrimoPath + "kopia.lnk", mark);
            try
            {
                var dialogs = Run("MMA1KOPIATERM", new object[0]);

                Assert.False(File.Exists(mark), dialogs);
                Assert.Equal(DBNull.Value, LastBackup());
            }
            finally
            {
                File.Delete(EdPrimoPath + "kopia.lnk");
                EdenHost.Execute("UPDATE firma SET dump_user = NULL");
                // Same licence-row reset as in the test above.
                EdenHost.Execute("UPDATE iksys.nf_cnf SET idfirm = 'DEM' WHERE idfirm = 'DME'");
            }
        }

        /// <summary>
        /// The shortcut exits with status 3, so BMUCOPY reports an error and d_dump_ost stays NULL.
        /// </summary>
        [Fact]
        public void BmucopyWhoseBackupProgramFailsRecordsNoBackup()
        {
            EdenHost.LogInNewUser("edenkopa6", "Kuba Kopia", "Kop#2026A6", "Firma Kopii", null, "DEM", 1);
            EdenHost.Execute("UPDATE firma SET d_dump_ost = NULL");
            // Written directly instead of through Program because this script must fail rather
            // than leave a mark.
            File.WriteAllText(EdPrimoPath + "kopia.lnk", "#!/bin/sh\nexit 3\n");
            Process.Start("chmod", "+x \"" + EdPrimoPath + "kopia.lnk\"").WaitForExit();
            try
            {
                // BMUCOPY sits on the MMUSERS panel of the MMA1SESJE tab.
                var dialogs = Run("MMA1SESJE", "MMUSERS", "BMUCOPY", new object[0]);

                Assert.Contains("Wystąpił błąd w działaniu", dialogs);
                Assert.DoesNotContain("Wykonanie kopii bazy zakończone.", dialogs);
                Assert.Equal(DBNull.Value, LastBackup());
            }
            finally
            {
                File.Delete(EdPrimoPath + "kopia.lnk");
            }
        }

        /// <summary>
        /// Without kopia.lnk, BMUCOPY tells the user to contact service, names the missing file,
        /// and records no backup.
        /// </summary>
        [Fact]
        public void BmucopyWithoutTheBackupShortcutSendsToServiceAndRecordsNoBackup()
        {
            EdenHost.LogInNewUser("edenkopa4", "Kinga Kopia", "Kop#2026A4", "Firma Kopii", null, "DEM", 1);
            EdenHost.Execute("UPDATE firma SET d_dump_ost = NULL");
            // File.Delete does nothing when the file is absent, so the state is the same whatever
            // an earlier test left.
            File.Delete(EdPrimoPath + "kopia.lnk");

            var dialogs = Run("MMA1SESJE", "MMUSERS", "BMUCOPY", new object[0]);

            Assert.Contains("Brak konfiguracji kopii zapasowej. Skontaktuj się z serwisem.", dialogs);
            Assert.Contains("kopia.lnk", dialogs);
            Assert.Equal(DBNull.Value, LastBackup());
        }

        /// <summary>An SMTP server on a free port of 127.0.0.1, the account's port, answering one connection (RCPT TO with rcpt); the commands and the message it got are kept.</summary>
        private static System.Threading.Tasks.Task<string> SmtpServer(object account, string rcpt = "250 OK")
        {
            // Port 0 lets the OS pick a free loopback port, which is read back from LocalEndpoint.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            // port_w is set before the task starts, so a sender created afterwards connects to
            // this listener.
            EdenHost.Execute("UPDATE iksys.email SET port_w = :p WHERE id = :id", "p", ((System.Net.IPEndPoint)listener.LocalEndpoint).Port, "id", account);
            // The single-connection exchange runs on a pool thread; the task completes with the
            // transcript at QUIT or when the client closes the stream.
            return System.Threading.Tasks.Task.Run(() =>
            {
                var got = "";
                // Only one client is accepted; the listener is stopped after it.
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, System.Text.Encoding.ASCII);
                    var writer = new StreamWriter(stream, System.Text.Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                    // The 220 greeting goes out first, since SMTP clients wait for it before EHLO.
                    writer.WriteLine("220 smtp.test ESMTP");
                    // Every command line is recorded, and the loop also ends if the client closes
                    // without QUIT.
                    for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
                    {
                        got += line + "\n";
                        // The verb is the text before the first space, upper-cased, so "MAIL
                        // FROM:<...>" becomes MAIL and gets the default 250 OK.
                        var command = line.Split(' ')[0].ToUpperInvariant();
                        // RCPT gets the caller's reply; for example, "550 No such user here" makes
                        // the recipient refused.
                        if (command == "EHLO") writer.WriteLine("250 smtp.test");
                        else if (command == "RCPT") writer.WriteLine(rcpt);
                        else if (command == "DATA")
                        {
                            writer.WriteLine("354 go on");
                            // Message lines up to the lone "." terminator are recorded too, which
                            // is how the Subject and body reach the result.
                            for (line = reader.ReadLine(); line != null && line != "."; line = reader.ReadLine()) got += line + "\n";
                            writer.WriteLine("250 queued");
                        }
                        else if (command == "QUIT") { writer.WriteLine("221 bye"); break; }
                        else writer.WriteLine("250 OK");
                    }
                }
                // Stopped after the connection closes so the port is released.
                listener.Stop();
                return got;
            });
        }

        /// <summary>A new user's account biuro@firma.example sending through 127.0.0.1, its folders, and one message in Wychodzące as the editor saves it (its whole text in dane).</summary>
        private static object Outgoing(string login, out object account, out object outgoing, out object sent)
        {
            EdenHost.LogInNewUser(login, "Wiktor Wysyłka", "Wys#2026A1", "Firma Pocztowa", null, "DEM", 1);
            account = EdenHost.Scalar("INSERT INTO iksys.email (id_users, email, paswd, serwer_w, ssl_w, authtype_w, protocol_w) " +
                "SELECT id, 'biuro@firma.example', 'tajne', '127.0.0.1', false, false, 'SMTP' FROM iksys.users WHERE user_name = :l RETURNING id", "l", login);
            // Wychodzące holds the messages to send; after a successful send the tests expect the
            // message under Wysłane.
            outgoing = EdenHost.Scalar("INSERT INTO iksys.email_kat (id_email, nazwa) VALUES (:e, 'Wychodzące') RETURNING id", "e", account);
            sent = EdenHost.Scalar("INSERT INTO iksys.email_kat (id_email, nazwa) VALUES (:e, 'Wysłane') RETURNING id", "e", account);
            // A complete message with CRLF line endings; its To header supplies the RCPT address
            // the tests check.
            var message = "To: jan@kowal.example\r\nSubject: Oferta na grudzien\r\nMIME-Version: 1.0\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nW zalaczeniu oferta.\r\n";
            // dane holds the message as ASCII bytes; the text has no accented letters, so nothing
            // is lost in the encoding.
            return EdenHost.Scalar("INSERT INTO poczta (id_email, id_email_kat, od, temat, dane) VALUES (:e, :k, 'biuro@firma.example', 'Oferta na grudzien', :d) RETURNING id",
                "e", account, "k", outgoing, "d", System.Text.Encoding.ASCII.GetBytes(message));
        }

        /// <summary>
        /// SendM is called directly, as SENDMAILRUN would, with dialogs closed; the message ends
        /// under Wysłane and the status strip reports completion.
        /// </summary>
        [Fact]
        public void SendmSendsTheOutgoingMessageThroughTheAccountsServerAndFilesItAsSent()
        {
            var mail = Outgoing("edenwysa1", out var account, out var outgoing, out var sent);
            var server = SmtpServer(account);
            // A bare form named MMAE28 gives SendM a status strip to write to.
            var form = new MyForm("Poczta", null, "MMAE28");
            EdenHost.Dialogs.Clear();

            // What SENDMAILRUN starts once the editor has saved the message (MailEASend.SendMailRun).
            EdenHost.WithDialogsClosed(() => { new Eden.Src.SendM((long)account, form).SendMailRunW(); return true; });

            // Wait returns false after 10 seconds if the exchange never finishes, and the dialog
            // texts then show why.
            Assert.True(server.Wait(10000), string.Join(" | ", EdenHost.Dialogs));
            // Result is read only after Wait has returned true, so it does not block.
            Assert.Contains("MAIL FROM:<biuro@firma.example>", server.Result);
            Assert.Contains("RCPT TO:<jan@kowal.example>", server.Result);
            Assert.Contains("Subject: Oferta na grudzien", server.Result);
            Assert.Contains("W zalaczeniu oferta.", server.Result);
            // The message's id_email_kat moved from the outgoing folder to the sent one.
            Assert.Equal(sent, EdenHost.Scalar("SELECT id_email_kat FROM poczta WHERE id = :id", "id", mail));
            Assert.Equal("Wysyłanie maili zostało zakonczone.", form.StatusStip.HeaderText.Text);
            form.Dispose();
        }

        [Fact]
        public void SendmLeavesTheMessageTheServerRefusedInTheOutgoingFolder()
        {
            var mail = Outgoing("edenwysa3", out var account, out var outgoing, out var sent);
            // The recipient is refused with 550, so the message must stay in the outgoing folder.
            var server = SmtpServer(account, "550 No such user here");
            var form = new MyForm("Poczta", null, "MMAE28");
            EdenHost.Dialogs.Clear();

            EdenHost.WithDialogsClosed(() => { new Eden.Src.SendM((long)account, form).SendMailRunW(); return true; });

            Assert.True(server.Wait(10000), string.Join(" | ", EdenHost.Dialogs));
            // The body's absence from the transcript shows no message data followed the refusal.
            Assert.DoesNotContain("W zalaczeniu oferta.", server.Result);
            // The server's text after the 550 code appears in the error dialog.
            Assert.Contains("Exception: Server Respond: No such user here", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(outgoing, EdenHost.Scalar("SELECT id_email_kat FROM poczta WHERE id = :id", "id", mail));
            form.Dispose();
        }

        [Fact]
        public void SendmLeavesAMessageWithoutContentInTheOutgoingFolder()
        {
            // No listener is started here; the message has no dane, and sending ends with the
            // content-unavailable dialog.
            EdenHost.LogInNewUser("edenwysa2", "Wanda Wysyłka", "Wys#2026A2", "Firma Pocztowa", null, "DEM", 1);
            var account = EdenHost.Scalar("INSERT INTO iksys.email (id_users, email, serwer_w, ssl_w, authtype_w, protocol_w) " +
                "SELECT id, 'kadry@firma.example', '127.0.0.1', false, false, 'SMTP' FROM iksys.users WHERE user_name = 'edenwysa2' RETURNING id");
            var outgoing = EdenHost.Scalar("INSERT INTO iksys.email_kat (id_email, nazwa) VALUES (:e, 'Wychodzące') RETURNING id", "e", account);
            EdenHost.Execute("INSERT INTO iksys.email_kat (id_email, nazwa) VALUES (:e, 'Wysłane')", "e", account);
            // dane is left NULL, giving a message without content.
            var mail = EdenHost.Scalar("INSERT INTO poczta (id_email, id_email_kat, od, temat) VALUES (:e, :k, 'kadry@firma.example', 'Pusta') RETURNING id",
                "e", account, "k", outgoing);
            var form = new MyForm("Poczta", null, "MMAE28");
            EdenHost.Dialogs.Clear();

            EdenHost.WithDialogsClosed(() => { new Eden.Src.SendM((long)account, form).SendMailRunW(); return true; });

            // The dialog line reads sender, two spaces, subject, two spaces, then the reason.
            Assert.Contains("kadry@firma.example  Pusta  : -->> Treść wiadomości jest niedostępna.", string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(outgoing, EdenHost.Scalar("SELECT id_email_kat FROM poczta WHERE id = :id", "id", mail));
            form.Dispose();
        }

        /// <summary>
        /// The shipped mailbox panel AE28P on the module form MMA1, showing the user's new account with its folders;
        /// returns the panel and the folders' ids by name.
        /// </summary>
        private static MyControlPanel Mailbox(string login, out object account, out System.Collections.Generic.Dictionary<string, object> folders)
        {
            EdenHost.LogInNewUser(login, "Marek Skrzynka", "Skr#2026A1", "Firma Pocztowa", null, "DEM", 1);
            // The address is the login followed by a domain; no server columns are set, since
            // these tests only move messages between folders.
            account = EdenHost.Scalar("INSERT INTO iksys.email (id_users, email) SELECT id, :l || '@firma.example' FROM iksys.users WHERE user_name = :l RETURNING id", "l", login);
            folders = new System.Collections.Generic.Dictionary<string, object>();
            // sort runs 1 to 4 in the list's order.
            var sort = 0;
            foreach (var name in new[] { "Odebrane", "Archiwum", "Spam", "Usunięte" })
            {
                folders[name] = EdenHost.Scalar("INSERT INTO iksys.email_kat (id_email, nazwa, sort) VALUES (:e, :n, :s) RETURNING id", "e", account, "n", name, "s", ++sort);
            }
            // AE28P on the MMA1POCZTA tab of MMMODA1 shows this user's account, its folders and
            // its mail.
            return EdenPanels.OpenModuleTab("MMMODA1", "MMA1POCZTA", "AE28P");
        }

        /// <summary>
        /// Inserts a message with only its account, folder, subject and icolor set, enough for it
        /// to show in the panel's grid.
        /// </summary>
        private static object Mail(object account, object folder, string subject) =>
            EdenHost.Scalar("INSERT INTO poczta (id_email, id_email_kat, temat, icolor) VALUES (:e, :k, :t, 8) RETURNING id", "e", account, "k", folder, "t", subject);

        private static object Folder(object mail) => EdenHost.Scalar("SELECT id_email_kat FROM poczta WHERE id = :id", "id", mail);

        /// <summary>
        /// The first BAE28DEL moves the message from Odebrane to Usunięte; a second one, from
        /// Usunięte, deletes the row.
        /// </summary>
        [Fact]
        public void Bae28delMovesTheMessageToTheDeletedFolderAndFromThereRemovesIt()
        {
            var panel = Mailbox("edenkosz1", out var account, out var folders);
            var mail = Mail(account, folders["Odebrane"], "Reklama");
            // Reloaded so the grid holds the newly inserted row before it is selected.
            panel.ControlPanelController.ReloadData(true);
            EdenPanels.SelectRow(panel, "id", mail);

            EdenPanels.Click(panel, "BAE28DEL");

            Assert.True(folders["Usunięte"].Equals(Folder(mail)), string.Join(" | ", EdenHost.Dialogs));
            // Reloaded again because the row's folder changed in the database since the grid was
            // filled.
            panel.ControlPanelController.ReloadData(true);
            EdenPanels.SelectRow(panel, "id", mail);

            EdenPanels.Click(panel, "BAE28DEL");

            // count(*) is converted to Int64 for comparison with 0L.
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM poczta WHERE id = :id", "id", mail)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bae28spamMovesTheMessageToTheSpamFolder()
        {
            var panel = Mailbox("edenspam1", out var account, out var folders);
            var mail = Mail(account, folders["Odebrane"], "Wygrana");
            panel.ControlPanelController.ReloadData(true);
            EdenPanels.SelectRow(panel, "id", mail);

            EdenPanels.Click(panel, "BAE28SPAM");

            Assert.True(folders["Spam"].Equals(Folder(mail)), string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Three messages: the first is selected, the range adds more rows, and the chosen Archiwum
        /// folder must take the first two while the third stays in Odebrane.
        /// </summary>
        [Fact]
        public void Bae28przMovesTheSelectedMessagesToTheChosenFolder()
        {
            var panel = Mailbox("edenprze1", out var account, out var folders);
            var first = Mail(account, folders["Odebrane"], "Umowa");
            var second = Mail(account, folders["Odebrane"], "Aneks");
            var third = Mail(account, folders["Odebrane"], "Faktura");
            panel.ControlPanelController.ReloadData(true);
            EdenPanels.SelectRow(panel, "id", first);
            var row = panel.ControlPanelController.Find("id", first);
            // The asserts below expect this range, Rows(row + 1, row + 2), to cover the first and
            // second messages' grid rows.
            panel.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Rows(row + 1, row + 2), true);
            EdenHost.Dialogs.Clear();

            // "Archiwum" answers the folder choice dialog.
            EdenPanels.Click(panel, "BAE28PRZ", "Archiwum");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.Contains("Wybierz katalog do którego chcesz przenieść zaznaczoną pocztę", dialogs);
            Assert.True(folders["Archiwum"].Equals(Folder(first)), dialogs);
            Assert.Equal(folders["Archiwum"], Folder(second));
            Assert.Equal(folders["Odebrane"], Folder(third));
            panel.MyForm.Dispose();
        }

        /// <summary>
        /// Scanning from the letter's attachments panel GETANNEX with no scanner chosen reports it
        /// and adds no file_annex row.
        /// </summary>
        [Fact]
        public void ZalacznikiScanWithNoScannerSaysSoAndStoresNothing()
        {
            EdenHost.LogInNewUser("edenskan1", "Sebastian Skan", "Ska#2026A1", "Firma Skanów", null, "DEM", 1);
            // The count is taken before the test so any row added by the scan would show.
            var before = EdenHost.Scalar("SELECT count(*) FROM file_annex");
            var letter = EdenHost.Scalar("INSERT INTO se_korespondencja_poz (lporz, rodzaj, znak) VALUES (1, 'W', 'SK/1') RETURNING id");
            // The letter's attachments, opened by its grid's "Załączniki".
            var letters = EdenPanels.OpenModuleTab("MMMODA1", "MMA1WYCHODZACA", "SEK01W");
            EdenPanels.SelectRow(letters, "id", letter);
            // Single requires exactly one context menu item with the text Załączniki, and throws
            // otherwise.
            EdenPanels.WithAnswers(() => { letters.Grid.ContextMenuStrip.Items.Cast<System.Windows.Forms.ToolStripItem>().Single(i => i.Text == "Załączniki").PerformClick(); return true; });
            // The attachments panel opens at the bottom of the selected tab and is found there by
            // its name, GETANNEX.
            var annexes = (MyControlPanel)Eden.Src.Gui.DalvofenBuilder.FindBottomControl(letters.MyForm.TabControl.SelectedTab, "GETANNEX");
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(annexes, "BGETANNEXSKAN");
            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            // Disposed before the asserts, so a failing assert does not leave the form open.
            letters.MyForm.Dispose();

            Assert.Contains("Skaner nie został wybrany", dialogs);
            Assert.Equal(before, EdenHost.Scalar("SELECT count(*) FROM file_annex"));
        }

        /// <summary>
        /// Two manuals exist for Księgowość; the name without accents, 2.KSIEGOWOSC.pdf, is the one
        /// opened, and the accented one is not.
        /// </summary>
        [Fact]
        public void BstdhelpOpensTheModulesManualPreferringTheNameWithoutAccents()
        {
            EdenHost.LogInNewUser("edenpomo1", "Paweł Pomoc", "Pom#2026A1", "Firma Pomocy", null, "DEM", 1);
            // The manuals folder under EdPrimoPath; finally removes it with its contents.
            var folder = EdPrimoPath + "dokumentacja";
            var plain = Path.Combine(Path.GetTempPath(), "edenpomoc_plain.mark");
            var accented = Path.Combine(Path.GetTempPath(), "edenpomoc_accented.mark");
            Program(Path.Combine(folder, "2.KSIEGOWOSC.pdf"), plain);
            Program(Path.Combine(folder, "2.KSIĘGOWOŚĆ.pdf"), accented);
            try
            {
                // ":nazFormatki" set to Księgowość gives the module name the help item looks up.
                var dialogs = Run("MMA1UZYTKOWNICY", "AE03", "BAE03POMOC", new object[] { ":nazFormatki", "Księgowość" });

                // Same polling as Started, but with a 5-second limit and only on the plain mark.
                for (var waited = DateTime.Now; !File.Exists(plain) && DateTime.Now - waited < TimeSpan.FromSeconds(5); System.Threading.Thread.Sleep(100)) { }
                Assert.True(File.Exists(plain), dialogs);
                // The accented mark is checked straight after, without a wait of its own.
                Assert.False(File.Exists(accented));
                Assert.DoesNotContain("Nie znaleziono pliku", dialogs);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void BstdhelpWithoutTheModulesManualSendsToService()
        {
            EdenHost.LogInNewUser("edenpomo2", "Paula Pomoc", "Pom#2026A2", "Firma Pomocy", null, "DEM", 1);
            // The folder is removed if an earlier test left it, so no manual can be found.
            if (Directory.Exists(EdPrimoPath + "dokumentacja")) Directory.Delete(EdPrimoPath + "dokumentacja", true);

            var dialogs = Run("MMA1UZYTKOWNICY", "AE03", "BAE03POMOC", new object[] { ":nazFormatki", "Kasa" });

            Assert.Contains("Nie znaleziono pliku z dokumentacją. Skontaktuj się z serwisem.", dialogs);
        }
    }
}
