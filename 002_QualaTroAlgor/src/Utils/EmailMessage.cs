/*
 * Defines the top-level JSON email payload: sender, subject, per-recipient personalizations, body
 * contents, attachments, custom headers and reply-to address. Each collection is null until
 * assigned, and the JSON property names, such as reply_to, set the field names in the output.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QualaTro.Algor.Utils
{
    [JsonObject(IsReference = false)]
    public class EmailMessage
    {
        [JsonProperty(PropertyName = "from")]
        public EmailAddress From { get; set; }
        [JsonProperty(PropertyName = "subject")]
        public string Subject { get; set; }
        /// <summary>
        /// Each Personalization carries its own recipient lists and can set its own sender and
        /// subject.
        /// </summary>
        [JsonProperty(PropertyName = "personalizations", IsReference = false)]
        public List<Personalization> Personalizations { get; set; }
        [JsonProperty(PropertyName = "content", IsReference = false)]
        public List<Content> Contents { get; set; }
        [JsonProperty(PropertyName = "attachments", IsReference = false)]
        public List<Attachment> Attachments { get; set; }
        [JsonProperty(PropertyName = "headers", IsReference = false)]
        public Dictionary<string, string> Headers { get; set; }
        [JsonProperty(PropertyName = "reply_to")]
        public EmailAddress ReplyTo { get; set; }
    }
}
