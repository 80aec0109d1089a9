/*
 * Talks to a vault service over HTTP to log a user in, read identity metadata and token policies,
 * issue client certificates and fetch credentials for roles. Every call goes through GetResponse,
 * which sends an optional JSON body from AsJson, the ConsulHelper.AuthCert client certificate and,
 * when given, a token header. The JSON reply is then parsed by the caller. UserPassLogin supplies
 * the token that Entity, TokenRoles, PkiIssue and ConsulCreds take as input.
 */
using Eden.Src.Crypto;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Eden.Src.Utils
{
    /// <summary>
    /// The root CA, issuing CA and leaf certificate built by PkiIssue; only Cert carries a private
    /// key.
    /// </summary>
    public class VaultCertificate
    {
        public X509Certificate2 RootCaCert { get; set; }
        public X509Certificate2 CaCert { get; set; }
        public X509Certificate2 Cert { get; set; }
    }
    /// <summary>
    /// Result of UserPassLogin: the client token, the policies granted to it and the entity's
    /// metadata.
    /// </summary>
    public class VaultToken
    {
        public string Token { get; set; }
        public VaultEntity Entity { get; set; }
        public IList<string> Policies { get; set; }
    }
    public class VaultEntity
    {
        public IDictionary<string, string> Metadata { get; set; }
    }

    public static class VaultHelper
    {
        /// <summary>
        /// Falls back to a built-in address when the configuration or its VaultUri is null or
        /// empty. Paths are appended unchanged, so a trailing slash here would double the slash
        /// each path starts with.
        /// </summary>
        private static string VaultAddress => string.IsNullOrEmpty(Program.EdenConfig?.VaultUri) ? "https://vault.example/v1" : Program.EdenConfig.VaultUri;
        private static string GetResponse(string path, string method, string token = null, object postData = null)
        {
            return HttpRequestHelper.Send(
                new Uri(VaultAddress + path),
                method,
                AsJson(postData),
                ConsulHelper.AuthCert,
                token != null ? new Dictionary<string, string> { { "X-Vault-Token", token } } : null
            );
        }

        public static VaultToken UserPassLogin(string user, string password)
        {
            // The login sends the password as JSON and reads auth.client_token, auth.policies and
            // auth.entity_id; a reply without one of them throws. A second request then fetches
            // the entity with the new token.
            JObject authResult = JObject.Parse(GetResponse("/auth/userpass/login/" + user, "POST", null, postData: new
            {
                password = password
            }));
            string token = ((JValue)authResult["auth"]["client_token"]).Value.ToString();
            IList<string> policies = ((JArray)authResult["auth"]["policies"]).ToObject<List<string>>();
            VaultEntity entity = Entity(((JValue)authResult["auth"]["entity_id"]).Value.ToString(), token);
            return new VaultToken() { Token = token, Policies = policies, Entity = entity };
        }

        public static VaultEntity Entity(string entityId, string token)
        {
            JObject metadata = JObject.Parse(GetResponse("/identity/entity/id/" + entityId, "GET", token))["data"]["metadata"] as JObject;
            IDictionary<string, string> properties = null;
            // Absent or empty metadata yields an empty dictionary, so Metadata is never null;
            // values are taken as their JSON text.
            if ((metadata != null) && metadata.Properties().Any())
            {
                properties = metadata.Properties().ToDictionary(x => x.Name, x => x.Value.ToString());
            }

            return new VaultEntity() { Metadata = properties ?? new Dictionary<string, string>() };
        }

        public static IList<string> TokenRoles(string token)
        {
            JObject result = JObject.Parse(GetResponse("/auth/token/lookup-self", "GET", token));
            return ((JArray)result["data"]["policies"]).ToObject<List<string>>();
        }

        public static VaultCertificate PkiIssue(string role, string user, string token)
        {
            // The role picks the endpoint eden-<role>. The common name joins user and role with
            // dots ahead of a fixed suffix, so user u1 and role r give u1.r followed by that
            // suffix. The der format makes each returned field base64-encoded DER.
            JObject postList = JObject.Parse(GetResponse("/pki/issue/eden-" + role, "POST", token, postData: new
            {
                format = "der",
                common_name = user + "." + role + ".eden.example"
            }));
            var postListData = postList["data"];

            string certificate = ((JValue)postListData["certificate"]).Value.ToString();
            string issuingCa = ((JValue)postListData["issuing_ca"]).Value.ToString();
            // Element 1 of ca_chain is taken as the root CA, so the chain must hold at least two
            // entries or this line throws.
            string caChain = ((JValue)((JArray)postListData["ca_chain"])[1]).Value.ToString();
            string privateKey = ((JValue)postListData["private_key"]).Value.ToString();
            
            X509Certificate2 rootCaCert = new X509Certificate2(Convert.FromBase64String(caChain));
            X509Certificate2 caCert = new X509Certificate2(Convert.FromBase64String(issuingCa));
            // The private key arrives as base64 DER and is joined to the leaf certificate (a copy
            // holding it; Mono cannot set PrivateKey) so it can be used for client authentication.
            X509Certificate2 cert = new X509Certificate2(Convert.FromBase64String(certificate))
                .CopyWithPrivateKey(Cryptograph.DecodeRsaPrivateKey(Convert.FromBase64String(privateKey)));

            return new VaultCertificate()
            {
                RootCaCert = rootCaCert,
                CaCert = caCert,
                Cert = cert
            };
        }

        public static string ConsulCreds(string token, string role)
        {
            JObject postList = JObject.Parse(GetResponse("/consul/creds/" + role, "GET", token));
            // Returns only data.token from the credentials response for the role; a reply without
            // it throws.
            return ((JValue)postList["data"]["token"]).Value.ToString();
        }

        public static string AsJson(object value)
        {
            // A null value returns null, which GetResponse passes on as no request body; any other
            // object is serialized as indented JSON.
            if (value == null) return null;
            var serializer = new JsonSerializer { Formatting = Formatting.Indented };
            var sb = new StringBuilder();
            using (var writer = new StringWriter(sb))
                serializer.Serialize(writer, value);
            return sb.ToString();
        }

        private static T AsObject<T>(string json)
        {
            var serializer = new JsonSerializer();
            using (var reader = new StringReader(json))
            using (var jsonReader = new JsonTextReader(reader))
                return serializer.Deserialize<T>(jsonReader);
        }
    }
}
