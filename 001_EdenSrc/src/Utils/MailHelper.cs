using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using EASendMail;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;
using QualaTro.Algor.Utils;

namespace Eden.Src
{
    /// <summary>
    /// Mail of the program: the mailbox panels (MailEAGet reads and shows the mail, MailEASend edits
    /// and sends a message) that the scripts open in their control panel, and the sending of
    /// messages built by the program (reports as PDF, payslips, script e-mails). The namespace is
    /// Eden.Src, beside MailEASend and MailEAGet, so that every caller sees it.
    /// </summary>
    public static class MailHelper
    {
        private const string LicenseCode = "";

        private static MailEAGet mailGet;
        private static MailEASend mailSend;

        #region Mailbox panels

        /// <summary>Opens the received mail view (browser and attachment list) in the panel.</summary>
        public static void GetMailInit(MyControlPanel controlPanel)
        {
            mailGet = new MailEAGet(controlPanel);
        }

        /// <summary>Fetches the mail of the user's accounts into the mailbox.</summary>
        public static void GetMailRun(MyControlPanel controlPanel)
        {
            Get(controlPanel).GetMailRun();
        }

        /// <summary>Shows the body of the message poczta.id = id in the open mail view.</summary>
        public static void ShowBody(long id)
        {
            mailGet?.ShowBody(id);
        }

        /// <summary>Opens the editor of a new message in the panel.</summary>
        public static void SendMailInit(MyControlPanel controlPanel)
        {
            mailSend = new MailEASend(controlPanel);
        }

        /// <summary>Fills the editor for a new message.</summary>
        public static void SendMailNew(MyControlPanel controlPanel)
        {
            Send(controlPanel).SendMailNew(0);
        }

        /// <summary>Opens the editor for forwarding the current message.</summary>
        public static void SendMailDalInit(MyControlPanel controlPanel)
        {
            mailSend = new MailEASend(controlPanel);
        }

        /// <summary>Fills the editor with the current message to forward.</summary>
        public static void SendMailDalNew(MyControlPanel controlPanel)
        {
            Send(controlPanel).SendMailDal();
        }

        /// <summary>Opens the editor for a reply to the current message.</summary>
        public static void SendMailOdpInit(MyControlPanel controlPanel)
        {
            mailSend = new MailEASend(controlPanel);
        }

        /// <summary>Fills the editor with the reply to the current message.</summary>
        public static void SendMailOdpNew(MyControlPanel controlPanel)
        {
            Send(controlPanel).SendMailOdp();
        }

        /// <summary>Saves the edited message to the outgoing folder and sends it.</summary>
        public static void SendMailRun()
        {
            mailSend?.SendMailRun();
        }

        /// <summary>Empties the editor.</summary>
        public static void ClearMail()
        {
            mailSend?.ClearMail();
        }

        /// <summary>Works on the edited message through the account's server (MailEASend.WorkMail).</summary>
        public static void WorkMail()
        {
            mailSend?.WorkMail();
        }

        /// <summary>Opens the HTML editor in the panel (the same editor as for a message).</summary>
        public static void WebHtml(MyControlPanel controlPanel)
        {
            mailSend = new MailEASend(controlPanel);
        }

        /// <summary>Loads the stored HTML text of the current row into the editor.</summary>
        public static void WebHtmlRead()
        {
            mailSend?.WebHtmlRead();
        }

        /// <summary>Stores the editor's HTML text for the current row.</summary>
        public static void WebHtmlWrite()
        {
            mailSend?.WebHtmlWrite();
        }

        private static MailEAGet Get(MyControlPanel controlPanel)
        {
            return mailGet ?? (mailGet = new MailEAGet(controlPanel));
        }

        private static MailEASend Send(MyControlPanel controlPanel)
        {
            return mailSend ?? (mailSend = new MailEASend(controlPanel));
        }

        #endregion

        #region Sending

        /// <summary>
        /// Mail of documents made by the program. With sendNow false the message (recipients,
        /// subject, body, attachments) is opened as an unsent draft in the user's mail program, where
        /// the user completes and sends it. With sendNow true it is sent at once through the
        /// user's own account (iksys.email) and this returns when the send has ended, so the
        /// caller may delete the attached files afterwards.
        /// </summary>
        public static void SendMail(string[] to, string subject, string body, IEnumerable<string> attachments, bool sendNow = false)
        {
            SmtpMail mail = new SmtpMail(LicenseCode);
            mail.To = string.Join(";", (to ?? new string[0]).Where(x => !string.IsNullOrWhiteSpace(x)));
            mail.Subject = subject ?? "";
            mail.TextBody = body ?? "";
            foreach (string file in attachments ?? Enumerable.Empty<string>())
            {
                if (!string.IsNullOrEmpty(file))
                    mail.AddAttachment(file);
            }
            try
            {
                if (sendNow)
                {
                    SendThroughUserAccount(mail);
                    return;
                }
                // X-Unsent marks the .eml as a draft, so the mail program opens it for editing.
                mail.Headers.Add(new HeaderItem("X-Unsent", "1"));
                string file = Eden.Src.AlgorEngine.IOHelper.GetTempFileName("eml");
                File.WriteAllBytes(file, mail.EncodedContent);
                Process.Start(new ProcessStartInfo(file) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Messages.ShowError(ex.Message, "Błąd przy wysyłaniu maila", true);
            }
        }

        /// <summary>A script's message, sent through the user's own account (iksys.email).</summary>
        public static void SendMail(EmailMessage email)
        {
            SendThroughUserAccount(ToSmtpMail(email));
        }

        /// <summary>
        /// A script's message, sent through the given SMTP server with the given login. When an
        /// IMAP server is given, a copy is then stored in that mailbox's Sent folder.
        /// </summary>
        public static void SendMail(EmailMessage email, string smtpServer, int smtpPort, string userName, string password,
            string imapServer)
        {
            SmtpMail mail = ToSmtpMail(email);
            SmtpServer server = new SmtpServer(smtpServer);
            if (smtpPort > 0)
                server.Port = smtpPort;
            server.User = userName ?? "";
            server.Password = password ?? "";
            server.ConnectType = SmtpConnectType.ConnectTryTLS;
            new SmtpClient().SendMail(server, mail);

            if (string.IsNullOrEmpty(imapServer))
                return;
            using (var imap = new MailKit.Net.Imap.ImapClient())
            {
                imap.Connect(imapServer, 0, MailKit.Security.SecureSocketOptions.Auto);
                imap.Authenticate(userName, password);
                MailKit.IMailFolder sent = (imap.Capabilities & (MailKit.Net.Imap.ImapCapabilities.SpecialUse | MailKit.Net.Imap.ImapCapabilities.XList)) != 0
                    ? imap.GetFolder(MailKit.SpecialFolder.Sent)
                    : imap.GetFolder(imap.PersonalNamespaces[0]).GetSubfolder("Sent");
                using (var stream = new MemoryStream(mail.EncodedContent))
                {
                    sent.Append(new MailKit.AppendRequest(MimeKit.MimeMessage.Load(stream), MailKit.MessageFlags.Seen));
                }
                imap.Disconnect(true);
            }
        }

        private static SmtpMail ToSmtpMail(EmailMessage email)
        {
            SmtpMail mail = new SmtpMail(LicenseCode);
            Personalization p = email.Personalizations?.FirstOrDefault();
            EmailAddress from = email.From ?? p?.From;
            if (from != null)
                mail.From = new EASendMail.MailAddress(from.Name ?? "", from.Email);
            mail.Subject = email.Subject ?? p?.Subject ?? "";
            foreach (Personalization each in email.Personalizations ?? new List<Personalization>())
            {
                AddAll(mail.To, each.Tos);
                AddAll(mail.Cc, each.Ccs);
                AddAll(mail.Bcc, each.Bccs);
            }
            foreach (Content content in email.Contents ?? new List<Content>())
            {
                if (string.Equals(content.Type, "text/html", StringComparison.OrdinalIgnoreCase))
                    mail.HtmlBody = content.Value;
                else
                    mail.TextBody = content.Value;
            }
            if (email.ReplyTo != null)
                mail.Headers.Add(new HeaderItem("Reply-To", new EASendMail.MailAddress(email.ReplyTo.Name ?? "", email.ReplyTo.Email).ToString()));
            foreach (KeyValuePair<string, string> header in email.Headers ?? new Dictionary<string, string>())
                mail.Headers.Add(new HeaderItem(header.Key, header.Value));
            // Attachments come as base64 content with a file name; they are attached from a
            // temporary folder under that name.
            foreach (QualaTro.Algor.Utils.Attachment attachment in email.Attachments ?? new List<QualaTro.Algor.Utils.Attachment>())
            {
                string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string file = Path.Combine(dir, string.IsNullOrEmpty(attachment.Filename) ? "attachment" : attachment.Filename);
                File.WriteAllBytes(file, Convert.FromBase64String(attachment.Content ?? ""));
                mail.AddAttachment(file);
            }
            return mail;
        }

        private static void AddAll(AddressCollection target, List<EmailAddress> addresses)
        {
            foreach (EmailAddress a in addresses ?? new List<EmailAddress>())
                target.Add(new EASendMail.MailAddress(a.Name ?? "", a.Email));
        }

        /// <summary>
        /// Sends through the first mail account (iksys.email) of the logged-in user, read as SendM
        /// reads an account: serwer_w, email, paswd, ssl_w, authtype_w, port_w.
        /// </summary>
        private static void SendThroughUserAccount(SmtpMail mail)
        {
            string serwer = null, email = "", paswd = "";
            bool ssl = false, auth = true;
            int port = 0;
            using (IDbCommand cmd = DbFactory.GetCommand(
                "SELECT e.serwer_w, e.email, e.paswd, e.ssl_w, e.authtype_w, e.port_w FROM iksys.email e " +
                " JOIN iksys.users u ON u.id = e.id_users WHERE u.user_name = :user_name ORDER BY e.id LIMIT 1"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("user_name", UserDataProvider.UserLogin));
                using (IDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        serwer = dr[0].ToString();
                        email = dr[1].ToString();
                        paswd = dr[2].ToString();
                        bool.TryParse(dr[3].ToString(), out ssl);
                        bool.TryParse(dr[4].ToString(), out auth);
                        int.TryParse(dr[5].ToString(), out port);
                    }
                }
            }
            if (serwer == null)
            {
                Messages.ShowMessage("Brak konta email użytkownika " + UserDataProvider.UserLogin + ".", "Komunikat");
                return;
            }
            if (mail.From == null || string.IsNullOrEmpty(mail.From.Address))
                mail.From = email;
            SmtpServer server = new SmtpServer(serwer);
            if (port > 0)
                server.Port = port;
            if (auth)
            {
                server.User = email;
                server.Password = paswd;
            }
            if (ssl)
                server.ConnectType = SmtpConnectType.ConnectSSLAuto;
            new SmtpClient().SendMail(server, mail);
        }

        #endregion
    }
}
