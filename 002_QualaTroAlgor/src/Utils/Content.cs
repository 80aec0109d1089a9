/*
 * Holds one JSON body part of an email message: a type string paired with its value text.
 */
using Newtonsoft.Json;

namespace QualaTro.Algor.Utils
{
    [JsonObject(IsReference = false)]
    public class Content
    {
        public Content()
        {

        }

        /// <summary>
        /// Sets both members at once; the parameterless constructor leaves them null so the JSON
        /// deserializer can fill them.
        /// </summary>
        public Content(string type, string value)
        {
            Type = type;
            Value = value;
        }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }
    }
}
