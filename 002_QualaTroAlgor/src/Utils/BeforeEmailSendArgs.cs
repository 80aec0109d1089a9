/*
 * Carries the recipient, subject, body and attachment list of an email before it is sent.
 */
using System.Collections.Generic;

namespace QualaTro.Algor.Utils
{
    public class BeforeEmailSendArgs
    {
        public string Email { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public System.Collections.Generic.IEnumerable<string> Attachments { get; set; }
    }
}
