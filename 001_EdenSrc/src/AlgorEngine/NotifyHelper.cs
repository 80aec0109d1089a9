/*
 * Passes user-to-user messages through PostgreSQL, using Npgsql for the live notifications.
 * SendMessage stores a row in iksys.messages and calls pg_notify on a channel named after the
 * recipient's lowercased login. ListenToAsyncMsgs subscribes to the current user's channel, and
 * MessagesNotification shows each notification that arrives. ShowNotifications shows the stored
 * unread rows and then marks them read. Both sides lowercase the login, so the quoted LISTEN
 * identifier and the pg_notify channel string are the same text.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

namespace Eden.Src.AlgorEngine {
    public static class NotifyHelper {
        public static void ListenToAsyncMsgs() {
            try {
                // LISTEN takes no bind parameters, so the login is built into a double-quoted
                // identifier, with any embedded double quote doubled so it stays inside the
                // quotes. Lowercasing it matches the channel string that SendMessage passes to
                // pg_notify.
                using (var cmd = DbFactory.GetCommand("LISTEN \"" + UserDataProvider.UserLogin.ToLowerInvariant().Replace("\"", "\"\"") + "\"")) {
                    cmd.ExecuteNonQuery();
                }
            } catch (Exception exc) {
                // The error is shown and not rethrown, so the program goes on running without live
                // notifications for this user.
                Messages.ShowError("Błąd przy rejestracji powiadomienia użytkownika: " + UserDataProvider.UserLogin, exc);
            }
        }

        public static void MessagesNotification(object sender, NpgsqlNotificationEventArgs e) {
            // The split count of 2 cuts only at the first '|', so a message body that contains '|'
            // stays whole. For example, "Jan Kowalski|a|b" gives "Jan Kowalski" and "a|b".
            var par = e.AdditionalInformation.Split(new[] { '|' }, 2);
            Messages.ShowMessage("Nowe powiadomienie od " + par[0] + ":\n" + par[1]);
        }

        public static void ShowNotifications() {
            List<String> ids = new List<String>();
            // Selects only the unread rows addressed to the current login, oldest first. The LEFT
            // JOIN keeps messages whose sender has no iksys.users row.
            String cmdTemplate = @"
                SELECT msg.id, msg.message, msg.data, u.real_name
                FROM iksys.messages  msg
                LEFT JOIN iksys.users u ON msg._from = u.user_name
                WHERE _to = :_to AND already_read = false
                ORDER BY data";
            try {
                using (var cmd = DbFactory.GetCommand(cmdTemplate)) {
                    cmd.Parameters.Add(DbFactory.GetDataParameter(":_to", UserDataProvider.UserLogin));
                    using (var r = cmd.ExecuteReader()) {
                        while (r.Read()) {
                            String msgId = r[0].ToString();
                            String message = r[1].ToString();
                            DateTime data = (DateTime)r[2];
                            String user = r[3].ToString();
                            // The sender name and the message text are HTML-encoded before they go
                            // into the page. The date is formatted by the program itself.
                            String html = @"
                                <!DOCTYPE html>
                                <html>
                                <body style='background-color: Beige; margin: 10px;'>
                                    <div style = 'text-align: center;font-family:verdana'>
                                        <p>Użytkownik " + WebUtility.HtmlEncode(user) + @" przesyła wiadomość:
                                            <nobr>" + data.ToShortDateString() + " " + data.ToShortTimeString() + @"</nobr>
                                        </p>
                                        <p>" + WebUtility.HtmlEncode(message) + @"</p>
                                    </div>
                                </body>
                                </html>";
                            MessageHtml.ShowHtml(500, 200, "Komunikat", "", html);
                            // An id is recorded only after its message has been shown. If reading
                            // fails partway, the catch falls through and only the messages already
                            // shown are marked read.
                            ids.Add(msgId);
                        }
                    }
                }
            } catch (Exception exc) {
                Messages.ShowError("Błąd podczas odczytu komunikatu", exc);
            }
            // When nothing was shown, no UPDATE is sent.
            if (ids.Count == 0) {
                return;
            }
            // The collected ids are joined into the IN list. For example, ids 5 and 9 give "WHERE
            // id IN (5,9)".
            cmdTemplate = @"
                    UPDATE iksys.messages
                    SET already_read = true
                    WHERE id IN (" + String.Join(",", ids.ToArray()) + @")";
            try {
                using (var cmd = DbFactory.GetCommand(cmdTemplate)) {
                    cmd.ExecuteNonQuery();
                }
            } catch (Exception exc) {
                Messages.ShowError("Błąd podczas odczytu komunikatu", exc);
            }
        }

        public static void SendMessage(object sender, String par) {
            try {
                // The sender must implement IEdenClickable. The recipient login comes from the
                // panel's "usename" cell.
                MyControlPanel controlPanel = ((sender as IEdenClickable)).MyControlPanel;
                var user = controlPanel.ControlPanelController.GetCellValue("usename").ToString();
                if (user == UserDataProvider.UserLogin) {
                    Messages.ShowMessage("Nie można wysyłać komunikatów do siebie");
                    return;
                }
                // The input box is created on first use and kept on the form, so later calls reuse
                // it.
                if (controlPanel.MyForm.MyIB == null) {
                    controlPanel.MyForm.MyIB = new MyInputBox(controlPanel.MyForm);
                }
                var msg = controlPanel.MyForm.MyIB.MyIB(sender, "TextBox", "Wysyłanie wiadomości do użytkownika " + controlPanel.ControlPanelController.GetCellValue("full_name"), "", "");
                // An empty result and the "Cancel" result both abort the send with the same
                // message.
                if (string.IsNullOrEmpty(msg) || msg == "Cancel") {
                    Messages.ShowMessage("Komunikat jest pusty. Wysyłanie zostało anulowane.");
                    return;
                }
                // Single quotes are replaced by double quotes, so the stored and notified text
                // differs from what was typed. For example, it's becomes it"s.
                msg = msg.Replace("'", "\"");
                // The row is written before the notify. A recipient who is not listening still
                // gets the message later through ShowNotifications.
                using (var cmd = DbFactory.GetCommand()) {
                    cmd.CommandText = @"INSERT INTO iksys.messages(_from, _to, message, data) VALUES (:_from, :_to, :msg, :data);";
                    cmd.Parameters.Add(DbFactory.GetDataParameter(":_from", UserDataProvider.UserLogin));
                    cmd.Parameters.Add(DbFactory.GetDataParameter(":_to", user));
                    cmd.Parameters.Add(DbFactory.GetDataParameter(":msg", msg));
                    cmd.Parameters.Add(DbFactory.GetDataParameter(":data", DateTime.Now));
                    cmd.ExecuteNonQuery();
                }
                // The pg_notify function form lets both the channel and the payload be bound
                // parameters. The payload is "real name|message", the shape that
                // MessagesNotification splits.
                using (var cmd = DbFactory.GetCommand("SELECT pg_notify(:channel, :payload)")) {
                    cmd.Parameters.Add(DbFactory.GetDataParameter(":channel", user.ToLowerInvariant()));
                    cmd.Parameters.Add(DbFactory.GetDataParameter(":payload", UserDataProvider.UserRealName + "|" + msg));
                    cmd.ExecuteNonQuery();
                }

                Messages.ShowMessage("Komunikat został wysłany");
            } catch (Exception exc) {
                Messages.ShowError("Wysyłanie komunikatu nie powiodło się", exc);
            }
        }
    }
}
