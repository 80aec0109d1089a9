// Stand-in for EAGetMail (POP3/IMAP4 client component; paid licence, not served), written from
// the members Eden (001: MailEAGet, MailEASend) calls. Mailboxes are read with MailKit and
// messages parsed with MimeKit; the licence code is ignored.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Net.Pop3;
using MailKit.Security;
using MimeKit;

namespace EAGetMail
{
    /// <summary>
    /// Reads one mailbox over POP3 or IMAP4. MailServer holds the connection settings and picks the
    /// port from protocol and SSL (993 or 143 for IMAP4, 995 or 110 for POP3). MailClient.Connect
    /// signs in and, for IMAP4, opens the inbox read-write. After that, GetMailInfos, GetMail and
    /// Delete work on the same client, and Quit ends the session, expunging IMAP4 deletions first.
    /// Messages are numbered from 1: POP3 calls pass Index - 1, while IMAP4 calls use the kept
    /// unique id. GetMail writes the fetched message to bytes and loads them into a Mail. A handler
    /// that sets cancel makes the call throw OperationCanceledException.
    /// </summary>
    public enum ServerProtocol { POP3, IMAP4 }

    public enum ServerAuthType { AuthLogin, AuthCRAM5, AuthNTLM }

    public enum DeliveryReportType { DeliveryReceipt, ReadReceipt, FailureReport, DelayedReport }

    public class MailServer
    {
        public MailServer(string server, string user, string password, bool ssl, ServerAuthType authType, ServerProtocol protocol)
        {
            Server = server;
            User = user;
            Password = password;
            SSLConnection = ssl;
            AuthType = authType;
            Protocol = protocol;
            Port = protocol == ServerProtocol.IMAP4 ? (ssl ? 993 : 143) : (ssl ? 995 : 110);
        }

        public string Server { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public bool SSLConnection { get; set; }
        public ServerAuthType AuthType { get; set; }
        public ServerProtocol Protocol { get; set; }
        public int Port { get; set; }
    }

    /// <summary>A message on the server: its number (from 1), unique id and size.</summary>
    public class MailInfo
    {
        public int Index { get; internal set; }
        public string UIDL { get; internal set; }
        public long Size { get; internal set; }
        internal UniqueId ImapId { get; set; }
    }

    public class MailAddress
    {
        public MailAddress(string name, string address)
        {
            Name = name ?? string.Empty;
            Address = address ?? string.Empty;
        }

        public string Name { get; private set; }
        public string Address { get; private set; }

        public override string ToString() => string.IsNullOrEmpty(Name) ? Address : string.Format("\"{0}\" <{1}>", Name, Address);
    }

    public class Attachment
    {
        public string Name { get; internal set; }
        public string ContentID { get; internal set; }
        public byte[] Content { get; internal set; }

        public void SaveAs(string fileName, bool overwrite)
        {
            if (!overwrite && File.Exists(fileName)) throw new IOException("File exists: " + fileName);
            File.WriteAllBytes(fileName, Content);
        }
    }

    public class MailReport
    {
        public DeliveryReportType ReportType { get; internal set; }
    }

    /// <summary>A parsed message (.eml bytes).</summary>
    public class Mail
    {
        private MimeMessage message;

        public Mail(string licenseCode)
        {
            Clear();
        }

        public void Load(byte[] content)
        {
            using (var stream = new MemoryStream(content))
            {
                message = MimeMessage.Load(stream);
            }
            Content = content;
        }

        public void Clear()
        {
            message = new MimeMessage();
            Content = new byte[0];
        }

        /// <summary>The whole message as received.</summary>
        public byte[] Content { get; private set; }

        public MailAddress From => message.From.Mailboxes.Select(x => new MailAddress(x.Name, x.Address)).FirstOrDefault() ?? new MailAddress(string.Empty, string.Empty);
        public string Subject => message.Subject ?? string.Empty;
        public DateTime ReceivedDate => message.Date.LocalDateTime;
        public string HtmlBody => message.HtmlBody ?? System.Net.WebUtility.HtmlEncode(message.TextBody ?? string.Empty);
        public string TextBody => message.TextBody ?? string.Empty;

        public bool IsSigned => message.Body is MimeKit.Cryptography.MultipartSigned || message.BodyParts.OfType<MimeKit.Cryptography.ApplicationPkcs7Mime>().Any();

        /// <summary>A delivery status or read notification (multipart/report).</summary>
        public bool IsReport => message.Body is MultipartReport;

        public MailReport GetReport()
        {
            var report = message.Body as MultipartReport;
            var type = DeliveryReportType.FailureReport;
            if (report != null)
            {
                if (string.Equals(report.ReportType, "disposition-notification", StringComparison.OrdinalIgnoreCase))
                {
                    type = DeliveryReportType.ReadReceipt;
                }
                else
                {
                    var status = report.OfType<MessageDeliveryStatus>().FirstOrDefault();
                    var action = status?.StatusGroups.Skip(1).Select(g => g["Action"]).FirstOrDefault(a => a != null) ?? string.Empty;
                    if (action.StartsWith("delivered", StringComparison.OrdinalIgnoreCase) || action.StartsWith("relayed", StringComparison.OrdinalIgnoreCase)) type = DeliveryReportType.DeliveryReceipt;
                    else if (action.StartsWith("delayed", StringComparison.OrdinalIgnoreCase)) type = DeliveryReportType.DelayedReport;
                }
            }
            return new MailReport { ReportType = type };
        }

        public Attachment[] Attachments
        {
            get
            {
                return message.BodyParts.OfType<MimePart>()
                    .Where(x => x.IsAttachment || !string.IsNullOrEmpty(x.ContentId) && !(x is TextPart))
                    .Select(x =>
                    {
                        using (var stream = new MemoryStream())
                        {
                            x.Content.DecodeTo(stream);
                            return new Attachment { Name = x.FileName ?? x.ContentId ?? "attachment", ContentID = x.ContentId ?? string.Empty, Content = stream.ToArray() };
                        }
                    }).ToArray();
            }
        }

        public void SaveAs(string fileName, bool overwrite)
        {
            if (!overwrite && File.Exists(fileName)) throw new IOException("File exists: " + fileName);
            File.WriteAllBytes(fileName, Content);
        }
    }

    /// <summary>Reads and deletes messages of one mailbox (POP3 or the IMAP4 inbox).</summary>
    public class MailClient
    {
        public delegate void OnIdleEventHandler(object sender, ref bool cancel);
        public delegate void OnConnectedEventHandler(object sender, ref bool cancel);
        public delegate void OnAuthorizedEventHandler(object sender, ref bool cancel);
        public delegate void OnSecuringEventHandler(object sender, ref bool cancel);
        public delegate void OnReceivingDataStreamEventHandler(object sender, MailInfo info, int received, int total, ref bool cancel);

        public event OnIdleEventHandler OnIdle;
        public event OnConnectedEventHandler OnConnected;
        public event OnAuthorizedEventHandler OnAuthorized;
        public event OnSecuringEventHandler OnSecuring;
        public event OnReceivingDataStreamEventHandler OnReceivingDataStream;

        private Pop3Client pop3;
        private ImapClient imap;
        private IMailFolder inbox;

        public MailClient(string licenseCode)
        {
        }

        private void Check(bool cancel)
        {
            if (cancel) throw new OperationCanceledException("Operation was cancelled");
        }

        public void Connect(MailServer server)
        {
            var secure = server.SSLConnection ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTlsWhenAvailable;
            MailService service;
            if (server.Protocol == ServerProtocol.IMAP4)
            {
                service = imap = new ImapClient();
            }
            else
            {
                service = pop3 = new Pop3Client();
            }
            var cancel = false;
            if (server.SSLConnection && OnSecuring != null) { OnSecuring(this, ref cancel); Check(cancel); }
            service.Connect(server.Server, server.Port, secure);
            if (OnConnected != null) { OnConnected(this, ref cancel); Check(cancel); }
            // Only AuthLogin changes anything here. AuthCRAM5 and AuthNTLM leave MailKit to choose
            // from the mechanisms the server offers, whereas the library authenticates with the
            // named mechanism.
            if (server.AuthType == ServerAuthType.AuthLogin)
            {
                service.AuthenticationMechanisms.Remove("XOAUTH2");
            }
            service.Authenticate(server.User, server.Password);
            if (OnAuthorized != null) { OnAuthorized(this, ref cancel); Check(cancel); }
            if (imap != null)
            {
                inbox = imap.Inbox;
                inbox.Open(FolderAccess.ReadWrite);
            }
        }

        public MailInfo[] GetMailInfos()
        {
            var infos = new List<MailInfo>();
            if (pop3 != null)
            {
                var uids = pop3.GetMessageUids();
                var sizes = pop3.GetMessageSizes();
                for (var i = 0; i < uids.Count; i++)
                {
                    infos.Add(new MailInfo { Index = i + 1, UIDL = uids[i], Size = sizes[i] });
                }
            }
            else if (inbox != null)
            {
                var summaries = inbox.Fetch(0, -1, MessageSummaryItems.UniqueId | MessageSummaryItems.Size);
                foreach (var summary in summaries)
                {
                    infos.Add(new MailInfo { Index = summary.Index + 1, UIDL = summary.UniqueId.ToString(), Size = summary.Size ?? 0, ImapId = summary.UniqueId });
                }
            }
            var cancel = false;
            // OnIdle is raised once, after the whole list is read, so a handler cannot stop a slow
            // listing. The library raises it repeatedly while it waits on the network.
            if (OnIdle != null) { OnIdle(this, ref cancel); Check(cancel); }
            return infos.ToArray();
        }

        public Mail GetMail(MailInfo info)
        {
            var cancel = false;
            if (OnReceivingDataStream != null) { OnReceivingDataStream(this, info, 0, (int)info.Size, ref cancel); Check(cancel); }
            MimeMessage message = pop3 != null ? pop3.GetMessage(info.Index - 1) : inbox.GetMessage(info.ImapId);
            var mail = new Mail(null);
            using (var stream = new MemoryStream())
            {
                message.WriteTo(stream);
                mail.Load(stream.ToArray());
            }
            if (OnReceivingDataStream != null) { OnReceivingDataStream(this, info, (int)info.Size, (int)info.Size, ref cancel); Check(cancel); }
            return mail;
        }

        /// <summary>Marks the message deleted; it goes at Quit.</summary>
        public void Delete(MailInfo info)
        {
            if (pop3 != null) pop3.DeleteMessage(info.Index - 1);
            else if (inbox != null) inbox.AddFlags(info.ImapId, MessageFlags.Deleted, true);
        }

        public void Quit()
        {
            if (pop3 != null)
            {
                pop3.Disconnect(true);
                pop3.Dispose();
                pop3 = null;
            }
            if (imap != null)
            {
                inbox?.Expunge();
                imap.Disconnect(true);
                imap.Dispose();
                imap = null;
                inbox = null;
            }
        }
    }
}
