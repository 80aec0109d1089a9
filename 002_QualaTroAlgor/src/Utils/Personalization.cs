/*
 * Groups the to, cc and bcc recipients of one email, along with an optional sender and subject for
 * that group, serialized to JSON under short lowercase names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace QualaTro.Algor.Utils
{
    [JsonObject(IsReference = false)]
    public class Personalization
    {
        [JsonProperty(PropertyName = "to", IsReference = false)]
        public List<EmailAddress> Tos { get; set; }
        [JsonProperty(PropertyName = "cc", IsReference = false)]
        public List<EmailAddress> Ccs { get; set; }
        [JsonProperty(PropertyName = "bcc", IsReference = false)]
        public List<EmailAddress> Bccs { get; set; }
        [JsonProperty(PropertyName = "from")]
        public EmailAddress From { get; set; }
        [JsonProperty(PropertyName = "subject")]
        public string Subject { get; set; }
    }
}
