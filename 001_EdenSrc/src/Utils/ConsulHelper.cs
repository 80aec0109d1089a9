using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Eden.Src.Utils
{
    /// <summary>A service of the catalogue: its address and its metadata (eden-name, auth-type, default-database).</summary>
    public class ConsulService
    {
        public IPEndPoint EndPoint { get; set; }
        public IDictionary<string, string> Metadata { get; set; }
    }

    /// <summary>
    /// The service catalogue's HTTP API (Consul): the database services a user may reach, the
    /// key/value store for errors and the workstation's version. The address is a setting.
    /// </summary>
    public static class ConsulHelper
    {
        public static string ConsulAddress => string.IsNullOrEmpty(Program.EdenConfig?.ConsulUri) ? "http://127.0.0.1:8500/v1" : Program.EdenConfig.ConsulUri;

        /// <summary>The client certificate sent to the secrets and catalogue servers; null for none.</summary>
        public static X509Certificate2 AuthCert { get; set; }

        private static string Request(string path, string method, string token, string body = null)
        {
            return HttpRequestHelper.Send(new Uri(ConsulAddress + path), method, body, AuthCert,
                token != null ? new Dictionary<string, string> { { "X-Consul-Token", token } } : null);
        }

        /// <summary>The names of the catalogue's services.</summary>
        public static string[] CatalogServices(string token)
        {
            var services = JObject.Parse(Request("/catalog/services", "GET", token));
            return services.Properties().Select(x => x.Name).Where(x => x != "consul").ToArray();
        }

        /// <summary>The first node of the named service.</summary>
        public static ConsulService CatalogService(string token, string name)
        {
            var nodes = JArray.Parse(Request("/catalog/service/" + Uri.EscapeDataString(name), "GET", token));
            var node = (JObject)nodes.First;
            var address = (string)node["ServiceAddress"];
            if (string.IsNullOrEmpty(address)) address = (string)node["Address"];
            IPAddress ip;
            if (!IPAddress.TryParse(address, out ip))
            {
                ip = Dns.GetHostAddresses(address).First();
            }
            return new ConsulService
            {
                EndPoint = new IPEndPoint(ip, (int)node["ServicePort"]),
                Metadata = node["ServiceMeta"] != null
                    ? node["ServiceMeta"].ToObject<Dictionary<string, string>>()
                    : new Dictionary<string, string>()
            };
        }

        /// <summary>Stores the error under errors/{source}/{firm}/{login} in the key/value store.</summary>
        public static void SendErrorToConsul(string source, string idFirm, string login, Exception exception)
        {
            var key = string.Format("/kv/errors/{0}/{1}/{2}", source, idFirm ?? "-", login ?? "-");
            Request(key, "PUT", null, JsonConvert.SerializeObject(new { Time = DateTime.Now, Error = exception.ToString() }));
        }

        /// <summary>Stores this workstation's Eden version under versions/{firm}/{machine}; errors are only logged.</summary>
        public static void Update()
        {
            try
            {
                var key = string.Format("/kv/versions/{0}/{1}", CompanyDataProvider.IdFirm ?? "-", Environment.MachineName);
                Request(key, "PUT", null, JsonConvert.SerializeObject(new { Version = LocalAppPathProvider.EdenFileVersion, Login = UserDataProvider.UserLogin, Time = DateTime.Now }));
            }
            catch (Exception ex)
            {
                LogHelper.LogException(ex);
            }
        }
    }
}
