/*
 * Serializes an email address and an optional display name to the JSON fields email and name.
 */
using Newtonsoft.Json;

namespace QualaTro.Algor.Utils
{
    [JsonObject(IsReference = false)]
    public class EmailAddress
    {
        public EmailAddress()
        {

        }

        /// <summary>
        /// The name defaults to null, so one argument gives an address without a display name.
        /// </summary>
        public EmailAddress(string email, string name = null)
        {
            Email = email;
            Name = name;
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }
    }
}
