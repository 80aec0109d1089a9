/*
 * Represents a file attachment serialized to JSON as content, type and filename. The path
 * constructor reads the whole file into memory and encodes it as base64.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace QualaTro.Algor.Utils
{
    [JsonObject(IsReference = false)]
    public class Attachment
    {
        public Attachment()
        {
        }

        public Attachment(string fileName)
        {
            Filename = Path.GetFileName(fileName);
            // Base64 turns every 3 bytes into 4 characters, so a 3 MB file becomes about 4 MB of
            // text. A file that cannot be read throws here, and Type is left unset.
            Content = Convert.ToBase64String(File.ReadAllBytes(fileName));
        }

        [JsonProperty(PropertyName = "content")]
        public string Content { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "filename")]
        public string Filename { get; set; }
    }
}
