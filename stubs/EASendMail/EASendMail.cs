// Stand-in for EASendMail (SMTP client component; paid licence, not served), written from the
// members Eden (001: SendM, MailEASend) calls. Messages are built with MimeKit and sent with
// MailKit's SMTP client; the licence code given to SmtpMail is ignored.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using MailKit;
using MailKit.Security;
using MimeKit;

namespace EASendMail
{
    /// <summary>
    /// Builds and sends mail over SMTP. SmtpMail gathers addresses, subject, headers, an HTML body
    /// with embedded local pictures, and file attachments, or it takes over a loaded message. Build
    /// turns it into a fresh MIME message on every call. SmtpClient.SendMail builds once and
    /// measures the size for progress. It then runs the SMTP conversation on a background thread
    /// while the calling thread raises the queued events every 20 ms and calls OnIdle; any cancel
    /// cancels the token. Worker errors come back as SmtpTerminatedException on cancel, as
    /// SmtpServerException for command, protocol or login failures, and are otherwise rethrown
    /// unchanged.
    /// </summary>
    [Flags]
    public enum DeliveryNotificationOptions { None = 0, OnSuccess = 1, OnFailure = 2, Delay = 4, Never = 8 }

    [Flags]
    public enum ImportHtmlBodyOptions { NoOptions = 0, ImportLocalPictures = 1, ImportHttpPictures = 2, ImportCss = 4, ErrorThrowException = 8 }

    public enum ServerProtocol { SMTP, ExchangeEWS, ExchangeWebDav }

    public enum SmtpConnectType { ConnectNormal, ConnectSSLAuto, ConnectSTARTTLS, ConnectDirectSSL, ConnectTryTLS }

    /// <summary>One address, "Name &lt;user@host&gt;" or "user@host".</summary>
    public class MailAddress
    {
        public MailAddress(string address)
        {
            var parsed = MailboxAddress.Parse(address.Trim());
            Name = parsed.Name ?? string.Empty;
            Address = parsed.Address;
        }

        public MailAddress(string name, string address)
        {
            Name = name ?? string.Empty;
            Address = address;
        }

        public string Name { get; set; }
        public string Address { get; set; }

        public static implicit operator MailAddress(string address) => new MailAddress(address);

        internal MailboxAddress ToMailbox() => new MailboxAddress(Name, Address);

        public override string ToString() => string.IsNullOrEmpty(Name) ? Address : string.Format("\"{0}\" <{1}>", Name, Address);
    }

    /// <summary>Addresses; a string converts to it, split at ',' or ';'.</summary>
    public class AddressCollection : List<MailAddress>
    {
        public AddressCollection()
        {
        }

        public AddressCollection(IEnumerable<MailAddress> addresses) : base(addresses)
        {
        }

        public static implicit operator AddressCollection(string addresses)
        {
            var collection = new AddressCollection();
            if (!string.IsNullOrWhiteSpace(addresses))
            {
                foreach (var address in addresses.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!string.IsNullOrWhiteSpace(address)) collection.Add(new MailAddress(address));
                }
            }
            return collection;
        }

        public AddressCollection Copy() => new AddressCollection(this.Select(x => new MailAddress(x.Name, x.Address)));

        public override string ToString() => string.Join(", ", this.Select(x => x.ToString()));
    }

    public class HeaderItem
    {
        public HeaderItem(string headerKey, string headerValue)
        {
            HeaderKey = headerKey;
            HeaderValue = headerValue;
        }

        public string HeaderKey { get; set; }
        public string HeaderValue { get; set; }
    }

    public class HeaderCollection : List<HeaderItem>
    {
    }

    /// <summary>The message: addresses, subject, HTML body with pictures, attachments.</summary>
    public class SmtpMail
    {
        private MimeMessage loaded;
        private string htmlBody;
        private readonly List<MimePart> linked = new List<MimePart>();
        private readonly List<string> attachments = new List<string>();

        public SmtpMail(string licenseCode)
        {
            Reset();
        }

        public MailAddress From { get; set; }
        public AddressCollection To { get; set; }
        public AddressCollection Cc { get; set; }
        public AddressCollection Bcc { get; set; }
        public string Subject { get; set; }
        public string Charset { get; set; }
        public DateTime Date { get; set; }
        public bool ReadReceipt { get; set; }
        /// <summary>
        /// Build never reads this value, so no delivery status notification is requested, unlike
        /// the library, which passes these options to the server.
        /// </summary>
        public DeliveryNotificationOptions DeliveryNotification { get; set; }
        public HeaderCollection Headers { get; private set; }
        public string HtmlBody { get => htmlBody; set => htmlBody = value; }
        public string TextBody { get; set; }

        /// <summary>To, Cc and Bcc together.</summary>
        public AddressCollection Recipients => new AddressCollection(To.Concat(Cc).Concat(Bcc));

        public void Reset()
        {
            loaded = null;
            htmlBody = null;
            TextBody = null;
            linked.Clear();
            attachments.Clear();
            From = null;
            To = new AddressCollection();
            Cc = new AddressCollection();
            Bcc = new AddressCollection();
            Subject = string.Empty;
            Charset = "utf-8";
            Date = DateTime.Now;
            ReadReceipt = false;
            DeliveryNotification = DeliveryNotificationOptions.None;
            Headers = new HeaderCollection();
        }

        /// <summary>Takes over a whole stored message (.eml bytes).</summary>
        public void LoadMessage(byte[] content)
        {
            Reset();
            using (var stream = new MemoryStream(content))
            {
                loaded = MimeMessage.Load(stream);
            }
            From = loaded.From.Mailboxes.Select(x => new MailAddress(x.Name, x.Address)).FirstOrDefault();
            To = new AddressCollection(loaded.To.Mailboxes.Select(x => new MailAddress(x.Name, x.Address)));
            Cc = new AddressCollection(loaded.Cc.Mailboxes.Select(x => new MailAddress(x.Name, x.Address)));
            Bcc = new AddressCollection(loaded.Bcc.Mailboxes.Select(x => new MailAddress(x.Name, x.Address)));
            Subject = loaded.Subject ?? string.Empty;
            Date = loaded.Date.LocalDateTime;
        }

        /// <summary>
        /// The HTML body; with ImportLocalPictures, pictures named by a local path (absolute or
        /// under basePath) go into the message and are referred to by content id.
        /// </summary>
        public void ImportHtml(string html, string basePath, ImportHtmlBodyOptions options)
        {
            linked.Clear();
            // Only ImportLocalPictures is acted on. ImportHttpPictures and ImportCss are ignored,
            // so remote pictures and style sheets stay as links, whereas the library embeds them.
            if ((options & ImportHtmlBodyOptions.ImportLocalPictures) != 0)
            {
                html = Regex.Replace(html, "(<img[^>]*?src\\s*=\\s*[\"'])([^\"']+)([\"'])", m =>
                {
                    var source = m.Groups[2].Value;
                    if (source.StartsWith("cid:", StringComparison.OrdinalIgnoreCase) || source.Contains("://") && !source.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                    {
                        return m.Value;
                    }
                    var path = source.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? new Uri(source).LocalPath : source;
                    if (!Path.IsPathRooted(path) && !string.IsNullOrEmpty(basePath)) path = Path.Combine(basePath, path);
                    if (!File.Exists(path))
                    {
                        if ((options & ImportHtmlBodyOptions.ErrorThrowException) != 0) throw new FileNotFoundException(path);
                        return m.Value;
                    }
                    var part = new MimePart(MimeTypes.GetMimeType(path))
                    {
                        Content = new MimeContent(new MemoryStream(File.ReadAllBytes(path))),
                        ContentId = MimeKit.Utils.MimeUtils.GenerateMessageId(),
                        ContentTransferEncoding = ContentEncoding.Base64,
                        FileName = Path.GetFileName(path)
                    };
                    linked.Add(part);
                    return m.Groups[1].Value + "cid:" + part.ContentId + m.Groups[3].Value;
                }, RegexOptions.IgnoreCase);
            }
            htmlBody = html;
        }

        public void AddAttachment(string fileName)
        {
            attachments.Add(fileName);
        }

        internal MimeMessage Build()
        {
            MimeMessage message;
            if (loaded != null)
            {
                using (var copy = new MemoryStream())
                {
                    loaded.WriteTo(copy);
                    copy.Position = 0;
                    message = MimeMessage.Load(copy);
                }
            }
            else
            {
                message = new MimeMessage();
                var builder = new BodyBuilder { HtmlBody = htmlBody, TextBody = TextBody };
                foreach (var part in linked) builder.LinkedResources.Add(part);
                foreach (var file in attachments) builder.Attachments.Add(file);
                message.Body = builder.ToMessageBody();
            }

            message.From.Clear();
            if (From != null) message.From.Add(From.ToMailbox());
            message.To.Clear();
            message.To.AddRange(To.Select(x => x.ToMailbox()));
            message.Cc.Clear();
            message.Cc.AddRange(Cc.Select(x => x.ToMailbox()));
            message.Bcc.Clear();
            message.Bcc.AddRange(Bcc.Select(x => x.ToMailbox()));
            message.Subject = Subject ?? string.Empty;
            message.Date = Date;
            if (ReadReceipt && From != null)
            {
                message.Headers[HeaderId.DispositionNotificationTo] = From.ToMailbox().ToString();
            }
            for (var i = Headers.Count - 1; i >= 0; i--)
            {
                message.Headers.Insert(0, new Header(Headers[i].HeaderKey, Headers[i].HeaderValue));
            }
            if (!string.IsNullOrEmpty(Charset))
            {
                foreach (var part in message.BodyParts.OfType<TextPart>())
                {
                    part.ContentType.Charset = Charset;
                }
            }
            return message;
        }

        /// <summary>The whole message as sent (MIME), e.g. to store it.</summary>
        public byte[] EncodedContent
        {
            get
            {
                using (var stream = new MemoryStream())
                {
                    Build().WriteTo(stream);
                    return stream.ToArray();
                }
            }
        }
    }

    public class SmtpServer
    {
        public SmtpServer(string server)
        {
            Server = server ?? string.Empty;
            Port = 25;
            Protocol = ServerProtocol.SMTP;
            ConnectType = SmtpConnectType.ConnectSSLAuto;
            HeloDomain = Dns.GetHostName();
        }

        public string Server { get; set; }
        public int Port { get; set; }
        public string User { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        /// <summary>
        /// Protocol is never read, so ExchangeEWS and ExchangeWebDav still send by SMTP. The
        /// library talks to Exchange through those protocols instead.
        /// </summary>
        public ServerProtocol Protocol { get; set; }
        public SmtpConnectType ConnectType { get; set; }
        public string HeloDomain { get; set; }
    }

    public class SmtpTerminatedException : Exception
    {
        public SmtpTerminatedException(string message) : base(message) { }
    }

    public class SmtpServerException : Exception
    {
        public SmtpServerException(string message, Exception inner = null) : base(message, inner)
        {
            ErrorMessage = message;
        }

        public string ErrorMessage { get; private set; }
    }

    /// <summary>
    /// Sends a message. The conversation runs on a worker thread; meanwhile the calling thread
    /// raises the events (OnIdle keeps the window alive) and a handler's cancel stops the send.
    /// With no server name, each recipient's domain is connected to directly on port 25.
    /// </summary>
    public class SmtpClient
    {
        public delegate void OnIdleEventHandler(object sender, ref bool cancel);
        public delegate void OnConnectedEventHandler(object sender, ref bool cancel);
        public delegate void OnAuthorizedEventHandler(object sender, ref bool cancel);
        public delegate void OnSecuringEventHandler(object sender, ref bool cancel);
        public delegate void OnSendingDataStreamEventHandler(object sender, int sent, int total, ref bool cancel);

        public event OnIdleEventHandler OnIdle;
        public event OnConnectedEventHandler OnConnected;
        public event OnAuthorizedEventHandler OnAuthorized;
        public event OnSecuringEventHandler OnSecuring;
        public event OnSendingDataStreamEventHandler OnSendingDataStream;

        /// <summary>The server of the last send.</summary>
        public SmtpServer CurrentSmtpServer { get; private set; }

        private delegate bool Raise();

        private class Progress : ITransferProgress
        {
            private readonly Action<long, long> report;
            private readonly long total;
            public Progress(long total, Action<long, long> report) { this.total = total; this.report = report; }
            public void Report(long bytesTransferred, long totalSize) => report(bytesTransferred, totalSize);
            public void Report(long bytesTransferred) => report(bytesTransferred, total);
        }

        private static SecureSocketOptions Secure(SmtpConnectType type)
        {
            switch (type)
            {
                case SmtpConnectType.ConnectNormal: return SecureSocketOptions.None;
                case SmtpConnectType.ConnectSTARTTLS: return SecureSocketOptions.StartTls;
                case SmtpConnectType.ConnectDirectSSL: return SecureSocketOptions.SslOnConnect;
                case SmtpConnectType.ConnectTryTLS: return SecureSocketOptions.StartTlsWhenAvailable;
                default: return SecureSocketOptions.Auto;
            }
        }

        private void Run(Action<ConcurrentQueue<Raise>, CancellationToken> work)
        {
            var events = new ConcurrentQueue<Raise>();
            var cancellation = new CancellationTokenSource();
            Exception error = null;
            var worker = new Thread(() =>
            {
                try { work(events, cancellation.Token); }
                catch (Exception ex) { error = ex; }
            }) { IsBackground = true };
            worker.Start();
            while (!worker.Join(20))
            {
                var cancel = false;
                Raise raise;
                while (events.TryDequeue(out raise))
                {
                    cancel |= raise();
                }
                if (OnIdle != null)
                {
                    OnIdle(this, ref cancel);
                }
                if (cancel)
                {
                    cancellation.Cancel();
                }
            }
            Raise rest;
            while (events.TryDequeue(out rest))
            {
                rest();
            }
            if (error is OperationCanceledException)
            {
                throw new SmtpTerminatedException("Operation was cancelled");
            }
            if (error is MailKit.Net.Smtp.SmtpCommandException command)
            {
                throw new SmtpServerException(command.Message, command);
            }
            if (error is MailKit.Net.Smtp.SmtpProtocolException || error is AuthenticationException)
            {
                throw new SmtpServerException(error.Message, error);
            }
            if (error != null)
            {
                throw error;
            }
        }

        private Raise Simple(Delegate handler)
        {
            return () =>
            {
                var cancel = false;
                if (handler is OnConnectedEventHandler connected) connected(this, ref cancel);
                else if (handler is OnAuthorizedEventHandler authorized) authorized(this, ref cancel);
                else if (handler is OnSecuringEventHandler securing) securing(this, ref cancel);
                return cancel;
            };
        }

        private void Converse(SmtpServer server, string host, ConcurrentQueue<Raise> events, CancellationToken token, Action<MailKit.Net.Smtp.SmtpClient> action)
        {
            using (var client = new MailKit.Net.Smtp.SmtpClient())
            {
                client.LocalDomain = server.HeloDomain;
                var secure = Secure(server.ConnectType);
                if (secure != SecureSocketOptions.None && OnSecuring != null) events.Enqueue(Simple(OnSecuring));
                client.Connect(host, server.Port, secure, token);
                if (OnConnected != null) events.Enqueue(Simple(OnConnected));
                if (!string.IsNullOrEmpty(server.User))
                {
                    client.Authenticate(server.User, server.Password ?? string.Empty, token);
                    if (OnAuthorized != null) events.Enqueue(Simple(OnAuthorized));
                }
                action(client);
                client.Disconnect(true, token);
            }
        }

        private static IEnumerable<string> Hosts(SmtpServer server, SmtpMail mail)
        {
            if (server != null && server.Server.Length > 0)
            {
                return new[] { server.Server };
            }
            // With no server name, the client connects to the recipient's domain name itself on
            // the configured port. It does no MX lookup, unlike the library, which sends to the
            // domain's mail exchanger.
            return mail.Recipients.Select(x => x.Address.Substring(x.Address.IndexOf('@') + 1)).Distinct();
        }

        public void SendMail(SmtpServer server, SmtpMail mail)
        {
            CurrentSmtpServer = server;
            var message = mail.Build();
            long size;
            using (var measure = new MemoryStream())
            {
                message.WriteTo(measure);
                size = measure.Length;
            }
            Run((events, token) =>
            {
                foreach (var host in Hosts(server, mail))
                {
                    if (server.Server.Length == 0) CurrentSmtpServer = new SmtpServer(host) { HeloDomain = server.HeloDomain };
                    Converse(server, host, events, token, client =>
                    {
                        var progress = new Progress(size, (sent, total) =>
                        {
                            var handler = OnSendingDataStream;
                            if (handler != null)
                            {
                                events.Enqueue(() =>
                                {
                                    var cancel = false;
                                    handler(this, (int)sent, (int)total, ref cancel);
                                    return cancel;
                                });
                            }
                        });
                        client.Send(message, token, progress);
                    });
                }
            });
        }

        /// <summary>
        /// Checks the recipients: each address must be well formed and its domain must resolve;
        /// with a server, the server must accept the connection and login.
        /// </summary>
        public void TestRecipients(SmtpServer server, SmtpMail mail)
        {
            foreach (var recipient in mail.Recipients)
            {
                MailboxAddress parsed;
                if (!MailboxAddress.TryParse(recipient.Address, out parsed) || !recipient.Address.Contains("@"))
                {
                    throw new SmtpServerException("Invalid address: " + recipient.Address);
                }
                var domain = recipient.Address.Substring(recipient.Address.IndexOf('@') + 1);
                try
                {
                    Dns.GetHostAddresses(domain);
                }
                catch (Exception ex)
                {
                    throw new SmtpServerException("Unknown domain: " + domain, ex);
                }
            }
            if (server != null && server.Server.Length > 0)
            {
                CurrentSmtpServer = server;
                // The test only connects and logs in; no recipient is offered to the server. The
                // library's recipient test asks the server about each address.
                Run((events, token) => Converse(server, server.Server, events, token, client => { }));
            }
        }
    }
}
